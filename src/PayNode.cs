/*
 * Runs the WeChat and Alipay purchase flow outside iOS. OpenPayNode stores the item on a static
 * instance, and a channel button sends RMB_BUY_SHOP_ITEM_C2S. The server answers with
 * LAUNCH_TRANSACTION_S2C, which SendPayRequest passes to the matching SDK. On iPhone the node is
 * skipped, and IOSPayResult sends the store voucher to the server instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[XLua.Hotfix]
public class PayNode : Node
{
    private static PayNode instance;
    public GameObject weiXinBtn, alipayBtn;
    int goodsId, goodNum;
    string goodsName;
    [HideInInspector]
    public static int goodsNum;//用于充值的数量
    public GameObject cancelBtn;

    void Awake()
    {
        // Bound in Awake, so the server reply is handled only when this node's GameObject exists.
        BindMsgEvent();
    }
    public override void Init()
    {
        base.Init();
        // The button's GameObject name is parsed as a PayChannel name, so it must match an enum
        // member exactly or Enum.Parse throws.
        UGUIEventListener.Get(weiXinBtn).onClick += (go) => { PayBtnClick(weiXinBtn.name); };
        UGUIEventListener.Get(alipayBtn).onClick += (go) => { PayBtnClick(alipayBtn.name); };
        UGUIEventListener.Get(cancelBtn).onClick += (go) => { Close(true); };
    }

    void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, protocol.ProtoId.LAUNCH_TRANSACTION_S2C, SendPayRequest);
    }

    /// <summary>
    /// 点击充值按钮，发送充值请求
    /// </summary>
    /// <param name="shopItemId">充值档位ID.</param>
    /// <param name="payChannel">支付通道ID.</param>
    public void SendMessageRMBBuyShopItem(int shopItemId, PayChannel payChannel, int shopNum = 1, string shopName = null)
    {
        var msg = new protocol.Msg_C2S();
        msg.protoId = protocol.ProtoId.RMB_BUY_SHOP_ITEM_C2S;
        // The channel goes out as its integer value, along with the item name and count.
        msg.rmbBuyShopItem_C2S = new protocol.RMBBuyShopItem_C2S() { shopItemId = shopItemId, payChannel = (int)payChannel, itemName = shopName, itemNum = shopNum };
        MessageProcessor.SendMessage(msg, true);
    }

    //IOS内付费
    public static void IOSPayResult(int shopItemId, PayChannel payChannel, string voucher)
    {
        var msg = new protocol.Msg_C2S();
        msg.protoId = protocol.ProtoId.RMB_BUY_SHOP_ITEM_C2S;
        // This request sends a voucher instead of a name and count, and it is static because no
        // node is open on iOS.
        msg.rmbBuyShopItem_C2S = new protocol.RMBBuyShopItem_C2S() { shopItemId = shopItemId, payChannel = (int)payChannel, voucher = voucher };
        MessageProcessor.SendMessage(msg, true);
    }

    /// <summary>
    /// 发送支付宝或者微信发起和后端交易接口
    /// 这个交易信息是服务器接收到支付渠道发起支付的请求返回客户端
    /// 客户端在SDK发起支付时需要使用
    /// </summary>
    /// <param name="msg"></param>
    public void SendPayRequest(protocol.Msg_S2C msg)
    {
        // The node closes before the SDK call, whatever the channel.
        Close(true);
        var launchTransaction_S2C = msg.launchTransaction_S2C;
        switch (launchTransaction_S2C.payChannel)
        {
            case (int)PayChannel.ALIPAY:
                ThirdPartySdkManager.Instance.SendAliPay(launchTransaction_S2C.payCode);
                break;
            case (int)PayChannel.WECHAT:
                ThirdPartySdkManager.Instance.SendWechatPay(launchTransaction_S2C.payCode);
                break;
            // iOS has no handling here; IOSPayResult covers that flow.
            case (int)PayChannel.IOS:
                break;
        }
    }

    public static void OpenPayNode(int goodsId, string shopName, int goodNum)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            ThirdPartySdkManager.Instance.SendApplyPay(goodsId.ToString());
        }
        else
        {
            // The purchase data is stored on the static instance, and PayBtnClick reads it from
            // there, so the most recently opened node's item is the one bought.
            instance = NodeManager.OpenFloatNode<PayNode>();
            instance.goodsId = goodsId;
            instance.goodsName = shopName;
            instance.goodNum = goodNum;
        }
    }

    void PayBtnClick(string payChannel)
    {
        var pc = (PayChannel)Enum.Parse(typeof(PayChannel), payChannel);
        SendMessageRMBBuyShopItem(instance.goodsId, pc, instance.goodNum, instance.goodsName);
    }
}
