/*
 * Drives a purchase dialog for one shop item. InitPanlData fills the icon, name and purchase limit
 * and picks a button layout from StoreNode._baseType, and ShowPayTypeInfo builds one toggle per
 * payment option with the first one selected. Quantity buttons and option clicks all go through
 * ValueChange, which rewrites the name line and the total on the selected option. ShowPayTypeInfo
 * must run before any quantity change, because only it assigns payTypeItem and ValueChange writes
 * through that field. Confirm and cancel both act only in the closing animation's end callback.
 */
using DG.Tweening;
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 商品购买界面
/// </summary>
[Hotfix]
public class PayPanl : MonoBehaviour
{
    /// <summary>
    /// When this is unassigned, the confirm and cancel handlers do nothing and the panel stays
    /// open.
    /// </summary>
    public CommonAnimation CommonAnimation;

    public StoreNode StoreNode;

    /// <summary>
    /// 商品图标
    /// </summary>
    public Image goodsIcon;

    /// <summary>
    /// 商品名字
    /// </summary>
    public Text goodsNameTxt;

    /// <summary>
    /// 标题
    /// </summary>
    public Text titleText;

    public GameObject confirmBtn;

    public GameObject cancelBtn;

    public GameObject closeBtn;

    /// <summary>
    /// 支付对象
    /// </summary>
    public GameObject payTypePfb;

    public Transform payTypeParent;

    /// <summary>
    /// 减少购买个数按钮
    /// </summary>
    public GameObject reduceBtn;

    /// <summary>
    /// 增加购买个数按钮
    /// </summary>
    public GameObject addBtn;

    /// <summary>
    /// 名字模式情况下减少购买个数按钮
    /// </summary>
    public GameObject reduceBtn_Name;

    /// <summary>
    /// 名字模式情况下增加购买个数按钮
    /// </summary>
    public GameObject addBtn_Name;

    public Slider slider;

    public GameObject topeSliderAdd;

    /// <summary>
    /// 商品id
    /// </summary>
    private int shopItemId;

    /// <summary>
    /// 商品数量
    /// </summary>
    private int goodsNum;

    /// <summary>
    /// 购买个数上限
    /// </summary>
    private int buyQuantityMax;

    /// <summary>
    /// 支付方式
    /// </summary>
    private int payTypeID;

    /// <summary>
    /// 单价
    /// </summary>
    private double unitPrice;

    /// <summary>
    /// 结果支付金额
    /// </summary>
    private double resultPayNum;

    /// <summary>
    /// 支付对象
    /// </summary>
    private GameObject payTypeItem;

    /// <summary>
    /// 已知商品名字
    /// </summary>
    private string tempTitle;

    /// <summary>
    /// 已有的支付对象列表
    /// </summary>
    [HideInInspector]
    public List<GameObject> payTypeList = new List<GameObject>();

    private void Awake()
    {
        Event();
    }

    private void Event()
    {
        // Cancel and close share one handler, and both plus buttons and both minus buttons share
        // theirs, so the two quantity layouts behave the same.
        UGUIEventListener.Get(confirmBtn, "BtnClick").onClick = ConfirmBtnClick;
        UGUIEventListener.Get(cancelBtn, "BtnClick").onClick = CancelBtnClick;
        UGUIEventListener.Get(closeBtn, "BtnClick").onClick = CancelBtnClick;
        UGUIEventListener.Get(addBtn, "BtnClick").onClick = AddBtnClick;
        UGUIEventListener.Get(reduceBtn, "BtnClick").onClick = ReduceBtnClick;
        UGUIEventListener.Get(addBtn_Name, "BtnClick").onClick = AddBtnClick;
        UGUIEventListener.Get(reduceBtn_Name, "BtnClick").onClick = ReduceBtnClick;
    }

    /// <summary>
    /// 滑动条监听
    /// </summary>
    /// <param name="arg0"></param>
    private void SliderValueChange(float arg0)
    {
        goodsNum = (int)slider.value;
        goodsNameTxt.text = string.Format("{0} x{1}", tempTitle, goodsNum);

        // Total price is quantity times the unit price of the selected pay option, e.g. 3 x 2.5
        // = 7.5, and it is written into that selected option's price text only.
        resultPayNum = goodsNum * unitPrice;
        payTypeItem.transform.GetChild(3).GetComponent<Text>().text = resultPayNum.ToString();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="commonItemInfo"></param>
    public void InitPanlData(CommonItemInfo commonItemInfo)
    {
        // Gold packages use the plus and minus buttons beside the name, diamond packages show no
        // quantity controls, and any other type shows the topeSliderAdd group instead.
        if (StoreNode._baseType == BaseType.GOLD_PACKAGE_TYPE)
        {
            topeSliderAdd.SetActive(false);
            reduceBtn_Name.gameObject.SetActive(true);
            addBtn_Name.gameObject.SetActive(true);
        }
        else if (StoreNode._baseType == BaseType.DIAMOND_PACKAGE_TYPE)
        {
            topeSliderAdd.SetActive(false);
            reduceBtn_Name.gameObject.SetActive(false);
            addBtn_Name.gameObject.SetActive(false);
        }
        else
        {
            topeSliderAdd.SetActive(true);
            reduceBtn_Name.gameObject.SetActive(false);
            addBtn_Name.gameObject.SetActive(false);
        }

        // Each fill restarts at a count of one; only the slider's maximum is set here, not its
        // value.
        goodsNum = 1;
        shopItemId = commonItemInfo.shopItemId;
        goodsIcon.sprite = commonItemInfo._goodsSprite.sprite;
        tempTitle = commonItemInfo.goodsTitle.text;
        goodsNameTxt.text = string.Format("{0} x{1}", tempTitle, goodsNum);
        buyQuantityMax = commonItemInfo.BuyQuantityMax;
        slider.maxValue = buyQuantityMax;
        SetTitle();
    }

    /// <summary>
    /// 设置标题
    /// </summary>
    private void SetTitle()
    {
        // Only the gold and diamond types get a title; for any other type titleText keeps whatever
        // text it already had.
        if (StoreNode._baseType == BaseType.GOLD_PACKAGE_TYPE)
        {
            titleText.text = MultilingualManager.Instance.GetTextDescribeFromId("150100018");
        }
        else if (StoreNode._baseType == BaseType.DIAMOND_PACKAGE_TYPE)
        {
            titleText.text = MultilingualManager.Instance.GetTextDescribeFromId("150300030");
        }
    }

    /// <summary>
    /// 展示支付方式
    /// </summary>
    /// <param name="commonItemInfo"></param>
    public void ShowPayTypeInfo(CommonItemInfo commonItemInfo)
    {
        // Earlier option objects are destroyed first so that repeated calls do not stack
        // duplicates under payTypeParent.
        ClearPayType();
        for (int i = 0; i < commonItemInfo.payPanlList.Count; i++)
        {
            payTypeItem = Instantiate(payTypePfb, payTypeParent);

            Toggle toggle = payTypeItem.GetComponent<Toggle>();

            // Only the first option is switched on, and it supplies the starting payTypeID and
            // unitPrice.
            if (i == 0)
            {
                toggle.isOn = true;
                payTypeID = commonItemInfo.payPanlList[i].payId;
                unitPrice = commonItemInfo.payPanlList[i].unitPrice;
            }
            // The object name carries the payId so that the click handler can read it back with
            // int.Parse.
            payTypeItem.name =commonItemInfo.payPanlList[i].payId.ToString();
            // This is declared inside the loop, so each click closure captures its own option's
            // price rather than the last one.
            double optionPrice = commonItemInfo.payPanlList[i].unitPrice;
            UGUIEventListener.Get(payTypeItem, "BtnClick").onClick = (go) =>
            {
                // payTypeItem is the field, so it still points at the previously selected option,
                // and its text is reset to the old unitPrice before switching. Example: at a count
                // of 3, an old price of 2.5 showing 7.5 reverts to 2.5, and a new price of 4 makes
                // the clicked option show 12.
                payTypeItem.transform.GetChild(3).GetComponent<Text>().text = unitPrice.ToString();
                payTypeID = int.Parse(go.name);
                unitPrice = optionPrice;
                payTypeItem = go;
                ValueChange(goodsNum);
            };
            payTypeList.Add(payTypeItem);
            payTypeItem.transform.GetChild(2).GetComponent<Image>().sprite = commonItemInfo.GetItemIcon(commonItemInfo.payPanlList[i].payId);
            // unitPrice and payTypeItem follow the selected option, which starts as the first.
            payTypeItem.transform.GetChild(3).GetComponent<Text>().text = optionPrice.ToString();
        }
        // The loop leaves payTypeItem on the last option. Pointing it back at the first keeps it
        // matched with the toggled-on option and its unitPrice. With no options, the previous
        // value is kept.
        if (payTypeList.Count > 0)
        {
            payTypeItem = payTypeList[0];
        }
    }

    /// <summary>
    /// 增加按钮
    /// </summary>
    /// <param name="go"></param>
    private void AddBtnClick(GameObject go)
    {
        // This stops once the count reaches the limit: with a maximum of 5, a count of 5 returns
        // early and a count of 4 rises to 5.
        if (goodsNum > buyQuantityMax - 1)
        {
            return;
        }
        goodsNum++;
        ValueChange(goodsNum);
        // goodsNum / 10 is integer division, so the slider moves by 0 while the new count is below
        // 10 and by 1 from 10 to 19.
        slider.value += goodsNum / 10;

    }

    /// <summary>
    /// 减少按钮
    /// </summary>
    /// <param name="go"></param>
    private void ReduceBtnClick(GameObject go)
    {
        if (goodsNum <= 1)
        {
            return;
        }
        goodsNum--;
        ValueChange(goodsNum);
        slider.value -= goodsNum / 10;

    }

    /// <summary>
    /// 购买数量改变
    /// </summary>
    /// <param name="_goodNum">数量</param>
    private void ValueChange(int _goodNum)
    {
        // Both branches refresh the name line from the goodsNum field rather than the argument;
        // only a count of at least one recomputes and shows a total.
        if (_goodNum < 1)
        {
            goodsNameTxt.text = string.Format("{0} x{1}", tempTitle, goodsNum);
        }
        else
        {
            goodsNameTxt.text = string.Format("{0} x{1}", tempTitle, goodsNum);
            resultPayNum = _goodNum * unitPrice;
            payTypeItem.transform.GetChild(3).GetComponent<Text>().text = resultPayNum.ToString();
        }
    }

    /// <summary>
    /// 购买按钮
    /// </summary>
    /// <param name="go"></param>
    private void ConfirmBtnClick(GameObject go)
    {
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                // A payTypeID of 0 takes the PayNode route with the displayed name line. Any other
                // id goes to the server together with the item id and count.
                if (payTypeID == 0)
                {
                    //打开语音购买界面
                    PayNode.OpenPayNode(shopItemId, goodsNameTxt.text, goodsNum);
                }
                else
                {
                    //发送给服务器购买物品
                    StoreNode.SendMessageGameInsideBuyShopItem(shopItemId, goodsNum, payTypeID);
                }
                gameObject.SetActive(false);
            };
            CommonAnimation.Play();
        }
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    /// <param name="go"></param>
    private void CancelBtnClick(GameObject go)
    {
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                // The count goes back to one and every option object under payTypeParent is
                // destroyed, so the next open rebuilds them through ShowPayTypeInfo.
                goodsNum = 1;
                gameObject.SetActive(false);
                for (int i = 0; i < payTypeParent.childCount; i++)
                {
                    Destroy( payTypeParent.GetChild(i).gameObject);
                }
            };
            CommonAnimation.Play();
        }
    }

    /// <summary>
    /// 清空支付对象
    /// </summary>
    public void ClearPayType()
    {
        // A null list is replaced with a new one. Otherwise each stored option object is destroyed
        // before the list is emptied.
        if (payTypeList == null)
        {
            payTypeList = new List<GameObject>();
        }
        else
        {
            for (int i = 0; i < payTypeList.Count; i++)
            {
                Destroy(payTypeList[i].gameObject);
            }
        }
        payTypeList.Clear();
    }
}
