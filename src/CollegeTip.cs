/*
 * A popup that shows a title and text and is dismissed by either its confirm or close button. On
 * dismissal it plays CommonAnimation when one is assigned, then hides itself and switches the
 * owning CollegeTaskNode to the name and grade page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class CollegeTip : MonoBehaviour
{
    public CollegeTaskNode CollegeTaskNode;
    public GameObject confirmBtn;
    public GameObject closeBtn;
    public Text contentText;
    public Text titleText;
    public CommonAnimation CommonAnimation;

    void Start()
    {
        // Both buttons share one close path.
        UGUIEventListener.Get(confirmBtn, "BtnClick").onClick = (GameObject go) => { Close(); };
        UGUIEventListener.Get(closeBtn, "BtnClick").onClick = (GameObject go) => { Close(); };
    }

    public void ShowContent(string title, string content)
    {
        // The popup is activated before its texts are filled.
        this.gameObject.SetActive(true);
        contentText.text = content;
        titleText.text = title;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void Close()
    {
        // Without CommonAnimation the popup is hidden at once; otherwise hiding happens in the
        // animation's end callback.
        if (CommonAnimation)
        {
            // The direction is set and the end callback registered before Play so the callback
            // fires on this run.
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = delegate()
            {
                CloseCollegeTip();
            };
            CommonAnimation.Play();
        }
        else
        {
            CloseCollegeTip();
        }

    }

    /// <summary>
    /// 彻底关闭
    /// </summary>
    void CloseCollegeTip()
    {

        this.gameObject.SetActive(false);
        // Whatever page was showing, closing the tip always moves the node to the name and grade
        // tab.
        CollegeTaskNode.ShowPage(CollegeTaskNode.TASKTYPE.NAMEANDGRADE);

    }
}
