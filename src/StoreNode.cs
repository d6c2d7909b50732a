/*
 * Runs the shop page. Init wires the currency labels to user-data events, registers handlers for
 * the shop list and buy replies, binds the tab and help buttons and shows the VIP or non-VIP tip.
 * Switching to the gold or diamond tab sets _baseType and requests that page's list only while the
 * page is still empty; the server reply sets _baseType again from its itemType and fills the
 * matching page. PayPanl reads _baseType to pick its layout and sends purchases through
 * SendMessageGameInsideBuyShopItem, and RuleTips shows the result of each purchase.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 商店界面
/// </summary>
[Hotfix]
public class StoreNode : Node
{
    /// <summary>
    /// 购买结果提示界面
    /// </summary>
    public RuleTips RuleTips;

    /// <summary>
    /// 金币按钮
    /// </summary>
    public GameObject ToggleGold;
    /// <summary>
    /// 钻石按钮
    /// </summary>
    public GameObject ToggleGem;
    /// <summary>
    /// 道具切换按钮
    /// </summary>
    public GameObject ToggleProp;
    /// <summary>
    /// 金币UI容器
    /// </summary>
    public GoodsPage GoldPage;
    /// <summary>
    /// 钻石UI容器
    /// </summary>
    public GoodsPage GemPage;
    /// <summary>
    /// 道具UI容器
    /// </summary>
    public GoodsPage PropPage;
    /// <summary>
    /// 持有金币数量
    /// </summary>
    public Text goldNumTxt;
    /// <summary>
    /// 持有钻石数量
    /// </summary>
    public Text gemNumTxt;
    /// <summary>
    /// 持有勋章
    /// </summary>
    public Text medalNumTxt;

    /// <summary>
    /// Vip充值返利提示界面
    /// </summary>
    public GameObject vipTips;
    /// <summary>
    /// 非Vip提示界面
    /// </summary>
    public GameObject notVipTips;
    /// <summary>
    /// 帮助按钮
    /// </summary>
    public GameObject helpBtn;

    //默认展示道具商城
    public BaseType _baseType = BaseType.PROP;

    /// <summary>
    /// 当前金币数量
    /// </summary>
    [HideInInspector]
    public int curGoldNum;

    /// <summary>
    /// 当前钻石数量
    /// </summary>
    [HideInInspector]
    public int curGemNum;

    public override void Init()
    {
        base.Init();
        BindListener();
        BindMsgEvent();
        InitData();
        ShowTopTips();
    }

    /// <summary>
    /// 根据传过来的参数来打开对应的商品界面
    /// </summary>
    /// <param name="baseType"></param>
    public void JudgePageStatus(BaseType baseType)
    {
        // The tab is switched on, and for gold and diamond the list is requested.
        // SendMessageToGetShopList sends the _baseType field rather than baseType, so the request
        // carries whatever type _baseType holds at this moment.
        if(baseType == BaseType.GOLD_PACKAGE_TYPE)
        {
            ToggleGold.GetComponent<Tab>().isOn = true;
            SendMessageToGetShopList(GoldPage);
        }
        else if (baseType == BaseType.DIAMOND_PACKAGE_TYPE)
        {
            ToggleGem.GetComponent<Tab>().isOn = true;
            SendMessageToGetShopList(GemPage);
        }
        else
        {
            // The prop tab sends no list request here.
            ToggleProp.GetComponent<Tab>().isOn = true;
        }
    }

    private void InitData()
    {
        // The labels start from the cached user totals, and BindListener keeps them current
        // afterwards.
        goldNumTxt.text = UserInfoModel.Instance.goldNum.ToString();
        gemNumTxt.text = UserInfoModel.Instance.diamondNum.ToString();
        medalNumTxt.text = UserInfoModel.Instance.badgeNum.ToString();
        UGUIEventListener.Get(ToggleGold, "BtnClick").onClick = (GameObject go) =>
        {
            ToggleGoldClick();
        };

        UGUIEventListener.Get(ToggleGem, "BtnClick").onClick = (GameObject go) =>
        {
            ToggleGemClick();
        };

        UGUIEventListener.Get(ToggleProp, "BtnClick").onClick = (GameObject go) =>
        {
            TogglePropClick();
        };

        UGUIEventListener.Get(helpBtn, "BtnClick").onClick = (GameObject go) =>
        {
            HelpBtnClick();
        };
    }

    /// <summary>
    /// 帮助按钮
    /// </summary>
    private void HelpBtnClick()
    {
        HelpTipsNode.LoadHelpContent("450500003", "150400008");
    }

    /// <summary>
    /// 绑定监听
    /// </summary>
    private void BindListener()
    {

        UserInfoModel.Instance.goldChange += goldNum =>
        {
            // Unity's bool conversion on this is false once the node is destroyed, so a change
            // raised after that skips the label instead of touching a destroyed object.
            if (this)
            {
                goldNumTxt.text = goldNum.ToString();
            }
        };

        UserInfoModel.Instance.diamondChange += diamondNum =>
        {
            if (this)
            {
                gemNumTxt.text = diamondNum.ToString();
            }
        };

        UserInfoModel.Instance.badgeChange += badgeNum =>
        {
            if (this)
            {
                medalNumTxt.text = badgeNum.ToString();
            }
        };
    }

    /// <summary>
    /// 绑定消息事件
    /// </summary>
    private void BindMsgEvent()
    {
        // Both replies are registered against this gameObject. The list reply fills the pages and
        // the buy reply drives RuleTips.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SHOP_ITEM_LIST_S2C, ShowShopItemList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GAME_INSIDE_BUY_SHOP_ITEM_S2C, ShowGameInsideBuyShopItem);
    }

    /// <summary>
    /// 展示底部提示
    /// </summary>
    private void ShowTopTips()
    {
        if (UserInfoModel.Instance.vipLevel != 0)
        {
            string describeText = MultilingualManager.Instance.GetTextDescribeFromId("150400005");
            // The localized text is used as a format string, with the VIP level and a fixed text
            // passed as its two arguments.
            vipTips.transform.Find("VipTipText").GetComponent<Text>().text = string.Format(describeText, UserInfoModel.Instance.vipLevel, "7.5");
            vipTips.SetActive(true);
            notVipTips.SetActive(false);
        }
        else
        {
            vipTips.SetActive(false);
            notVipTips.SetActive(true);
        }

    }

    /// <summary>
    /// 金币商品类型
    /// </summary>
    private void ToggleGoldClick()
    {
        // This acts only when switching type, so pressing the active tab again sends nothing.
        // _baseType is set before the request because SendMessageToGetShopList reads it.
        if (_baseType != BaseType.GOLD_PACKAGE_TYPE)
        {
            _baseType = BaseType.GOLD_PACKAGE_TYPE;
            SendMessageToGetShopList(GoldPage);
            // The scroll content is put back at its origin each time the tab is entered.
            GoldPage.ItemParent.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
    }

    /// <summary>
    /// 钻石商品类型
    /// </summary>
    private void ToggleGemClick()
    {
        if (_baseType != BaseType.DIAMOND_PACKAGE_TYPE)
        {
            _baseType = BaseType.DIAMOND_PACKAGE_TYPE;
            SendMessageToGetShopList(GemPage);
            GemPage.ItemParent.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }
    }

    /// <summary>
    /// 道具商品类型
    /// </summary>
    private void TogglePropClick()
    {

    }

    /// <summary>
    /// 给服务器发送消息请求显示商城列表
    /// </summary>
    private void SendMessageToGetShopList(GoodsPage goodsPage)
    {
        // A page that already holds items is not requested again, so each page is fetched once and
        // its items stay in place.
        if (goodsPage.ItemParent.transform.childCount == 0)
        {
            SendMessageShopItemList(_baseType);
        }
    }

    /// <summary>
    /// 请求商城列表
    /// </summary>
    /// <param name="baseType">商品类型</param>
    public void SendMessageShopItemList(BaseType baseType)
    {
        MessageProcessor.SendMessage(new Msg_C2S()
        {
            protoId = ProtoId.SHOP_ITEM_LIST_C2S,
            shopItemList_C2S = new ShopItemList_C2S()
            {
                itemType = baseType
            }
        }, false);
    }

    /// <summary>
    /// 购买商品
    /// </summary>
    /// <param name="shopItemId"></param>
    /// <param name="num"></param>
    /// <param name="payTypeId"></param>
    public void SendMessageGameInsideBuyShopItem(int shopItemId, int num, int payTypeId)
    {
        // payTypeId comes from PayPanl, which routes id 0 to PayNode instead of calling this
        // method.
        MessageProcessor.SendMessage(new Msg_C2S()
        {
            protoId = ProtoId.GAME_INSIDE_BUY_SHOP_ITEM_C2S,
            gameInsideBuyShopItem_C2S = new GameInsideBuyShopItem_C2S()
            {
                shopItemId = shopItemId,
                buyNum = num,
                payId = payTypeId
            }
        }, false);
    }

    /// <summary>
    /// 服务器返回数据时显示商城列表
    /// </summary>
    public void ShowShopItemList(Msg_S2C msg)
    {
        ShopItemList_S2C shopItemList_S2C = msg.shopItemList_S2C;
        // _baseType is overwritten from the reply, so it follows the last list the server
        // returned. Types other than gold and diamond update no page.
        _baseType = shopItemList_S2C.itemType;
        if (_baseType == BaseType.GOLD_PACKAGE_TYPE)
        {
            GoldPage.RefershShopItemList(shopItemList_S2C.shopItems);
        }
        else if (_baseType == BaseType.DIAMOND_PACKAGE_TYPE)
        {
            GemPage.RefershShopItemList(shopItemList_S2C.shopItems);
        }
    }

    /// <summary>
    /// 显示游戏内购买返回结果
    /// </summary>
    /// <param name="msg"></param>
    private void ShowGameInsideBuyShopItem(Msg_S2C msg)
    {
        GameInsideBuyShopItem_S2C gameInsideBuyShopItem_S2C = msg.gameInsideBuyShopItem_S2C;
        // Only the reply's success flag is used.
        RuleTips.Result(gameInsideBuyShopItem_S2C.isSuccess);
    }
}
