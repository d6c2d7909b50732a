/*
 * Runs the physical power window, with a free-claim panel and an exchange panel, and relays their
 * requests and the server's replies. Init registers handlers for four server messages. Open shows
 * the panel named by the static defaultState, asks for exchange times, replays both panels'
 * animations and hides the main page's power mark. Each send method records its panel in
 * defaultState before sending. An overflow reply uses that value to offer a confirm tip that
 * resends the same request with isContinue set.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class PhysicalPowerNode : Node
{
    public ReceivedFreePower receivedFreePower;
    public PowerExchenge powerExchenge;
    /// <summary>
    /// Sent with both requests; this class assigns it only in the overflow confirm callbacks, where
    /// it becomes true.
    /// </summary>
    [HideInInspector] public bool isContinue;
    /// <summary>
    /// Static, so it holds across openings: Open shows this panel, and PowerIsOverflow uses it to
    /// pick which request to repeat.
    /// </summary>
    public static FreeOrExchenge defaultState;

    public override void Init()
    {
        base.Init();
        BindMsgEvent();
    }

    public override void Open()
    {
        base.Open();

        ShowPanl(defaultState);
        SendMessageGetExchangePowerTimes();
        receivedFreePower.FreeReceivedInitData();
        SetPowerMarkFalse();
        ResetAnim(receivedFreePower.commonAnimation);
        ResetAnim(powerExchenge.commonAnimation);
    }

    #region async anim

    /// <summary>
    /// A null animation is skipped; otherwise it plays forward with its end action cleared, so a
    /// callback left over from an earlier play does not fire.
    /// </summary>
    public void ResetAnim(CommonAnimation commonAnimation)
    {
        if (commonAnimation)
        {
            commonAnimation.isFoward = true;
            commonAnimation.scaleEndAction = null;
            commonAnimation.Play();
        }
    }

    #endregion

    private void SetPowerMarkFalse()
    {
        MainPage page = PageManager.Instance.GetPage<MainPage>();
        if (page)
        {
            page.powerMarkIcon.SetActive(false);
        }
    }

    #region 绑定消息事件

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.RECEIVE_FREE_POWER_S2C, ReceiveFreePower);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_EXCHANGE_POWER_TIMES_S2C,
            GetExchangePowerTimes);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.EXCHANGE_POWER_S2C, ExchangePower);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.POWER_IS_OVERFLOW_S2C, PowerIsOverflow);
    }

    #endregion

    #region 切换Panl

    /// <summary>
    /// The parameter hides the static field; a value other than the two leaves both panels as they
    /// were.
    /// </summary>
    public void ShowPanl(FreeOrExchenge defaultState)
    {
        if (defaultState == FreeOrExchenge.ReceivedFreePower)
        {
            receivedFreePower.gameObject.SetActive(true);
            powerExchenge.gameObject.SetActive(false);
        }
        else if (defaultState == FreeOrExchenge.PowerExchenge)
        {
            receivedFreePower.gameObject.SetActive(false);
            powerExchenge.gameObject.SetActive(true);
        }
    }

    #endregion

    #region 向服务端发送的消息

    //获取玩家当前的体力数
    private void SendMessageGetUserPower()
    {
        MessageProcessor.SendMessage(protocol.ProtoId.GET_USER_POWER_C2S);
    }

    public void SendMessageReceiveFreePower()
    {
        defaultState = FreeOrExchenge.ReceivedFreePower;
        var msg = new Msg_C2S()
        {
            protoId = protocol.ProtoId.RECEIVE_FREE_POWER_C2S,
            receiveFreePower_C2S = new ReceiveFreePower_C2S()
            {
                isContinue = this.isContinue
            }
        };

        MessageProcessor.SendMessage(msg);
    }

    public void SendMessageGetExchangePowerTimes()
    {
        MessageProcessor.SendMessage(protocol.ProtoId.GET_EXCHANGE_POWER_TIMES_C2S);
    }

    public void SendMessageExchangePower()
    {
        defaultState = FreeOrExchenge.PowerExchenge;
        var msg = new Msg_C2S()
        {
            protoId = protocol.ProtoId.EXCHANGE_POWER_C2S,
            exchangePower_C2S = new ExchangePower_C2S()
            {
                isContinue = this.isContinue
            }
        };
        MessageProcessor.SendMessage(msg);
    }

    #endregion

    #region 服务端反馈的消息

    private void ReceiveFreePower(Msg_S2C msg)
    {
        var message = msg.receiveFreePower_S2C;
        receivedFreePower.FreeReceivedResult(message.isSuccess);
    }

    private void GetExchangePowerTimes(Msg_S2C msg)
    {
        var message = msg.getExchangePowerTimes_S2C;
        // When current power equals the cap, the cost and count are hidden: with upLimit 100, 100
        // hides them and 99 shows them.
        var maxFlag = message.currentPower == message.upLimit;
        powerExchenge.costItemCoutn.gameObject.SetActive(!maxFlag);
        powerExchenge.powerCount.gameObject.SetActive(!maxFlag);
        powerExchenge.CommonItem(message.exchangeCostItem);
        powerExchenge.InitPowerExchangeData(message.upLimit, message.currentPower, message.purchasePower);
        powerExchenge.IsExchange(message.isExchange);
    }

    private void ExchangePower(Msg_S2C msg)
    {
        var message = msg.exchangePower_S2C;
        powerExchenge.PowerExchangeResult(message.isSuccess);
    }

    private void PowerIsOverflow(Msg_S2C msg)
    {
        var content = MultilingualManager.Instance.GetTextDescribeFromId("450700011");
        // The confirm callback sets isContinue and resends the request that caused the overflow,
        // chosen by the panel recorded at send time; another state shows no tip.
        if (defaultState == FreeOrExchenge.ReceivedFreePower)
        {
            TipManager.Instance.OpenTip(TipType.ChooseTip, content, 0f, () =>
            {
                isContinue = true;
                SendMessageReceiveFreePower();
            });
        }
        else if (defaultState == FreeOrExchenge.PowerExchenge)
        {
            TipManager.Instance.OpenTip(TipType.ChooseTip, content, 0f, () => {
                isContinue = true;
                SendMessageExchangePower();
            });
        }
    }

    #endregion
}
