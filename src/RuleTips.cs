/*
 * Shows a purchase result popup and hides it again. Result fills the title and text for success or
 * failure, switches on the matching icon group and plays the opening animation. Confirm and close
 * both play the closing animation and deactivate the object when it ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class RuleTips : MonoBehaviour
{
    public CommonAnimation CommonAnimation;

    public GameObject confirmBtn;

    public GameObject closeBtn;

    /// <summary>
    /// 文字描述
    /// </summary>
    public Text describe;

    /// <summary>
    /// 标题
    /// </summary>
    public Text title;

    public GameObject successEle;

    public GameObject failureEle;

    void Awake()
    {
        UGUIEventListener.Get(confirmBtn, "BtnClick").onClick = (GameObject go) =>
        {
            ConfirmBtnClick();
        };

        UGUIEventListener.Get(closeBtn, "BtnClick").onClick = (GameObject go) =>
        {
            ConfirmBtnClick();
        };
    }

    /// <summary>
    /// 确认按钮
    /// </summary>
    private void ConfirmBtnClick()
    {
        // Without a CommonAnimation the popup is never hidden by these buttons.
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                gameObject.SetActive(false);
            };
            CommonAnimation.Play();
        }
    }

    /// <summary>
    /// 展示结果
    /// </summary>
    /// <param name="isSuccess"></param>
    public void Result(bool isSuccess)
    {
        // The popup is activated before it is filled, because a previous dismissal leaves it
        // inactive.
        gameObject.SetActive(true);
        string describeText;
        string titleText;

        if (isSuccess)
        {
            describeText = MultilingualManager.Instance.GetTextDescribeFromId("150300014");
            titleText = MultilingualManager.Instance.GetTextDescribeFromId("150100008");
            title.text = titleText;
            describe.text = describeText;
            successEle.SetActive(true);
            failureEle.SetActive(false);
        }
        else
        {
            titleText = MultilingualManager.Instance.GetTextDescribeFromId("150100009");
            describeText = MultilingualManager.Instance.GetTextDescribeFromId("150300016");
            title.text = titleText;
            describe.text = describeText;
            successEle.SetActive(false);
            failureEle.SetActive(true);
        }
        UIUtils.Log("商城购买结果 " + isSuccess);
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = true;
            // Clearing scaleEndAction drops the hide callback that ConfirmBtnClick may have left
            // assigned, so that callback is not carried into this opening play.
            CommonAnimation.scaleEndAction = null;
            CommonAnimation.Play();
        }
    }
}
