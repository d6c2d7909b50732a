/*
 * Shows a panel that scales in when it starts and scales out when its back button is clicked. It
 * then hides itself and re-shows the object holding setBtns, with both directions driven by one
 * CommonAnimation through isFoward.
 */
using UnityEngine;

#pragma warning disable 0108

[XLua.Hotfix]
public class AboutUsWindow : MonoBehaviour
{
    public SetButtons setBtns;
    public GameObject aboutUsBackBtn;
    public CommonAnimation aboutUsCommonAnimation;

    void Awake()
    {
        UGUIEventListener.Get(aboutUsBackBtn, "BtnClick").onClick += (go) =>
        {
            CloseAboutUs();
        };
    }

    private void Start()
    {
        if (aboutUsCommonAnimation) {
            aboutUsCommonAnimation.isFoward = true;
            aboutUsCommonAnimation.scaleEndAction = null;
            aboutUsCommonAnimation.Play();
        }
    }

    private void CloseAboutUs()
    {
        if (aboutUsCommonAnimation) {
            aboutUsCommonAnimation.isFoward = false;
            // The hand-back runs in the end callback, so the panel stays visible until the reverse
            // animation finishes. With no animation assigned, clicking back does nothing.
            aboutUsCommonAnimation.scaleEndAction = () =>
            {
                gameObject.SetActive(false);
                setBtns.GetComponent<SetButtons>().gameObject.SetActive(true);
            };
            aboutUsCommonAnimation.Play();
        }
    }
}
