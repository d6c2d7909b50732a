/*
 * Runs the panel for claiming the daily free power. FreeReceivedInitData shows the free count from
 * the power config. The claim button plays the closing animation, then sends the claim request
 * through PhysicalPowerNode and closes the node. FreeReceivedResult handles the answer by
 * requesting the user's power again and showing a tip on success.
 */
using DG.Tweening;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 领取免费体力
/// </summary>
[Hotfix]
public class ReceivedFreePower : MonoBehaviour
{
    public CommonAnimation commonAnimation;
    public PhysicalPowerNode physicalPowerNode;
    public GameObject closeBtn;
    public GameObject freeReceivedBtn;//免费领取按钮
    public Text receivedTipTxt;
    public Text Count;

    private void Awake()
    {
        UGUIEventListener.Get(closeBtn).onClick = CloseBtnClick;

        UGUIEventListener.Get(freeReceivedBtn).onClick = FreeReceivedBtnClick;
    }

    /// <summary>
    ///  免费领取体力初始信息显示
    /// </summary>
    public void FreeReceivedInitData()
    {
        JsonData dataArry = BundleManager.Instance.GetJsonData("powerconfig", "Common");
        // Each row overwrites the same two labels, so the last row's DayFreeReceivedCount is the
        // one shown; int.Parse throws if that value is not a number.
        for (int i = 0; i < dataArry.Count; i++)
        {
            //免费领取数量
            int freeCount = int.Parse(dataArry[i].TryGetString("DayFreeReceivedCount"));

            Count.text = freeCount.ToString();

            var msg = MultilingualManager.Instance.GetTextDescribeFromId("450700005");
            receivedTipTxt.text = string.Format(msg, freeCount);
        }
    }

    /// <summary>
    /// 领取免费体力
    /// </summary>
    private void FreeReceivedBtnClick(GameObject go)
    {
        //播放退出动画
        if (commonAnimation)
        {
            commonAnimation.isFoward = false;
            // The claim is sent only when the animation ends, so with no CommonAnimation set the
            // button does nothing.
            commonAnimation.scaleEndAction = new UnityAction(() =>
            {
                physicalPowerNode.SendMessageReceiveFreePower();
                gameObject.SetActive(false);
                physicalPowerNode.Close(true);
            });
            commonAnimation.Play();
        }

    }

    /// <summary>
    /// 免费领取体力结果
    /// </summary>
    public void FreeReceivedResult(bool isSuccess)
    {
        if (isSuccess)
        {
            // Success requests current power again to refresh it; failure is only logged.
            MessageProcessor.SendMessage(ProtoId.GET_USER_POWER_C2S);
            var msg = MultilingualManager.Instance.GetTextDescribeFromId("450700013");
            TipManager.Instance.OpenTip(TipType.SimpleTip, msg);
        }
        else
            UIUtils.Log("Getting free energy failed ...");
    }

    private void CloseBtnClick(GameObject go)
    {
        //播放退出动画
        if (commonAnimation)
        {
            commonAnimation.isFoward = false;
            // The panel hides and the node closes only after the closing animation finishes.
            commonAnimation.scaleEndAction = new UnityAction(() =>
            {
                gameObject.SetActive(false);
                physicalPowerNode.Close(true);
            });
            commonAnimation.Play();
        }
    }
}
