/*
 * Handles the settings menu buttons. Each of the four sub-window buttons activates its window,
 * then plays that window's CommonAnimation forward through OpenAnim. SettingNode also calls
 * OpenAnim for its own opening. Exit asks for confirmation before it logs out, and the
 * reset-password button opens ResetPasswordNode.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class SetButtons : MonoBehaviour
{
    public SettingNode setNod;
    public GameObject voiceWindow, brainScienceWindow, aboutUsWindow, feedBackWindow;
    public GameObject voice, brainScience, aboutUs, feedBack, resetPassword, exit, backBtn;

    private void Awake()
    {
        // The four sub-window handlers are added with +=, while exit and resetPassword use =,
        // which replaces any handler already set on those two.
        UGUIEventListener.Get(voice).onClick += (go) => { VoiceWindowClick(); };
        UGUIEventListener.Get(brainScience).onClick += (go) => { BrainScienceClick(); };
        UGUIEventListener.Get(aboutUs).onClick += (go) => { AboutUsWindowClick(); };
        UGUIEventListener.Get(feedBack).onClick += (go) => { FeedBackWindowClick(); };
        UGUIEventListener.Get(exit).onClick = (go) => { ExitClick(); };
        UGUIEventListener.Get(resetPassword).onClick = (go) =>
        {
            NodeManager.OpenNode<ResetPasswordNode>();
        };
    }

    public void OpenAnim(CommonAnimation CommonAnimation)
    {
        // A missing or destroyed animation is skipped by Unity's bool check.
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = true;
            // Clearing scaleEndAction stops the callback left by an earlier close from running at
            // the end of this opening.
            CommonAnimation.scaleEndAction = null;
            CommonAnimation.Play();
        }
    }
    // 脑科学
    void BrainScienceClick()
    {
        // The item parent's anchored position is set back to zero before the window opens, so each
        // opening starts from the same place.
        brainScienceWindow.GetComponent<BrainScienceWindow>().btainScienceItemParent.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        brainScienceWindow.SetActive(true);
        OpenAnim(brainScienceWindow.GetComponent<BrainScienceWindow>().CommonAnimation);
    }
    //  退出
    private void ExitClick()
    {
        string Exit = MultilingualManager.Instance.GetTextDescribeFromId("450600023");
        // ChooseTip runs ExitLogin only in the first callback. The second callback is null, so
        // declining just closes the tip.
        TipManager.Instance.OpenTip(TipType.ChooseTip, Exit, 0f, () => { RuntimeTool.ExitLogin(); }, null);
    }

    // 关于我们
    private void AboutUsWindowClick()
    {
        aboutUsWindow.SetActive(true);
        OpenAnim(aboutUsWindow.GetComponent<AboutUsWindow>().aboutUsCommonAnimation);
    }
    //	意见反馈
    private void FeedBackWindowClick()
    {
        feedBackWindow.SetActive(true);
        OpenAnim(feedBackWindow.GetComponent<FeedBackWindow>().CommonAnimation);
    }
    //  声音管理
    private void VoiceWindowClick()
    {
        voiceWindow.SetActive(true);
        OpenAnim(voiceWindow.GetComponent<VoiceWindow>().CommonAnimation);
    }
}
