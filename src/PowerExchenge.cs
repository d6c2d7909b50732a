/*
 * Runs the panel that trades an item for power. Callers fill it through InitPowerExchangeData,
 * CommonItem and IsExchange. The confirm button plays the closing animation, closes the node, and
 * opens a choose tip built from the shown cost, item name and power. Confirming that tip sends the
 * exchange request through PhysicalPowerNode. The result is handled in PowerExchangeResult, which
 * on success requests the user's power again and shows a tip.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using protocol;
using XLua;

/// <summary>
/// 兑换体力
/// </summary>
[Hotfix]
public class PowerExchenge : MonoBehaviour
{
    public CommonAnimation commonAnimation;
    public PhysicalPowerNode physicalPowerNode;

    public GameObject closeBtn;
    public GameObject exchangePowerBtn;
    public GameObject doneExchangeBtn;
    public Text exchangeTipTxt;
    public Text costItemCoutn;
    public Text powerCount;
    public Image costItemIcon;

    /// <summary>
    /// 体力互换物品名
    /// </summary>
    string costItemName;

    private void Awake()
    {
        UGUIEventListener.Get(closeBtn).onClick = CloseBtnClick;
        UGUIEventListener.Get(exchangePowerBtn).onClick = ConfirmExChange;
    }

    /// <summary>
    /// 初始兑换数据
    /// </summary>
    public void InitPowerExchangeData(int upLimit, int currentPower, int powerNum)
    {
        powerCount.text = powerNum.ToString();
        var msg = MultilingualManager.Instance.GetTextDescribeFromId("450700007");
        // The template takes current power as {0} and the upper limit as {1}; for example, 3 and
        // 10 fill them in that order.
        exchangeTipTxt.text = string.Format(msg, currentPower, upLimit);
    }

    /// <summary>
    /// 兑换体力需要的物品
    /// </summary>
    public void CommonItem(CommonItem commonItem)
    {
        // A null item leaves the previous name, icon and count in place.
        if (commonItem != null)
        {
            costItemName = PropManager.Instance.GetPropName(commonItem.itemId.ToString());
            costItemIcon.sprite = PropManager.Instance.GetIcon(commonItem.itemId.ToString(), "0");
            costItemCoutn.text = commonItem.num.ToString();
        }
    }

    public void IsExchange(bool isExchangePower)
    {
        exchangePowerBtn.SetActive(isExchangePower);
        doneExchangeBtn.SetActive(!isExchangePower);
        // When exchange is not allowed, the done button replaces the exchange button and an alert
        // tip opens at once.
        if (isExchangePower == false)
        {
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("450700016"));
        }

    }

    /// <summary>
    /// 确认兑换
    /// </summary>
    private void ConfirmExChange(GameObject go)
    {
        //提示框
        if (commonAnimation)
        {
            // Without a CommonAnimation the click does nothing, since the tip only opens from the
            // animation's end action.
            commonAnimation.isFoward = false;
            commonAnimation.scaleEndAction = new UnityAction(() =>
            {
                physicalPowerNode.Close(true);
                var msg = MultilingualManager.Instance.GetTextDescribeFromId("450700010");
                // The tip reads the count and power back from the panel's labels, so the confirmed
                // values are the ones on screen.
                TipManager.Instance.OpenTip(TipType.ChooseTip, string.Format(msg, costItemCoutn.text, costItemName, powerCount.text), 0, () => { SureAction(); }, () => { CancelAction(); });
            });
            commonAnimation.Play();
        }

    }

    /// <summary>
    /// 兑换体力
    /// </summary>
    private void SureAction()
    {
        // After sending, the node closes and the panel hides; the result is reported separately
        // through PowerExchangeResult.
        physicalPowerNode.SendMessageExchangePower();
        physicalPowerNode.Close(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 取消兑换
    /// </summary>
    private void CancelAction()
    {
        TipManager.Instance.CloseTipByType(TipType.ChooseTip);
    }

    /// <summary>
    /// 互换体力
    /// </summary>
    public void PowerExchangeResult(bool isSuccess)
    {

        if (isSuccess)
        {
            // Success requests the user's power again so the shown value is refreshed; failure is
            // only logged.
            MessageProcessor.SendMessage(ProtoId.GET_USER_POWER_C2S);
            var msg = MultilingualManager.Instance.GetTextDescribeFromId("450700012");
            TipManager.Instance.OpenTip(TipType.SimpleTip, msg);
        }
        else
            UIUtils.Log("Failed physical exchange ...");
    }

    /// <summary>
    /// 关闭兑换体力
    /// </summary>
    private void CloseBtnClick(GameObject go)
    {
        //播放退出动画
        if (commonAnimation)
        {
            commonAnimation.isFoward = false;
            commonAnimation.scaleEndAction = new UnityAction(() =>
            {
                gameObject.SetActive(false);
                physicalPowerNode.Close(true);
            });
            commonAnimation.Play();
        }
    }
}
