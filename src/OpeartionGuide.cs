/*
 * Shows an operation guide step. It places a click area with a finger pointer and a text box at
 * positions from the parent node's guideInfo, scaled by the canvas scale factors. Clicking the
 * area closes the guide node and hands the step to NewGuideManager. SetProperty depends on
 * NewGuideNode.Open having loaded guideInfo first.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class OpeartionGuide : MonoBehaviour
{
    public NewGuideNode Main;
    public GameObject ClickArea;
    public GameObject Finger;

    public GameObject Content;
    public MultilingualText Txt;

    public CommonAnimation Anim;

    void Awake()
    {
        UGUIEventListener.Get(ClickArea, "BtnClick").onClick = OnExecute;
    }

    public void Show()
    {
        // Restores full scale before showing, so the panel appears at its normal size.
        Anim.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        // Deactivation waits until the animation's end callback runs.
        Anim.scaleEndAction = () =>
        {
            gameObject.SetActive(false);
        };

        Anim.Play();
    }


    public void SetProperty()
    {
                SetFingerPos();
                SetContent();
    }

    void SetContent()
    {
        Content.transform.localPosition = new Vector3(Main.guideInfo.FingerContentPos.x * PageManager.canvasWidthScale, Main.guideInfo.FingerContentPos.y * PageManager.canvasHeightScale, 0);
        Txt.SetMultilingualID(Main.guideInfo.GuideContent);
    }

    //设置指针位置
    void SetFingerPos()
    {
        //设置手型方向
        if (Main.guideInfo.FingerPos.x > 0 && Main.guideInfo.FingerPos.y > 0)
        {
            Finger.transform.localRotation = Quaternion.Euler(0.0f, 180f, 90f);
        }
        if (Main.guideInfo.FingerPos.x < 0 && Main.guideInfo.FingerPos.y > 0)
        {
            Finger.transform.localRotation = Quaternion.Euler(0.0f, 180f, 0f);
        }
        if (Main.guideInfo.FingerPos.x < 0 && Main.guideInfo.FingerPos.y < 0)
        {
            Finger.transform.localRotation = Quaternion.Euler(0.0f, 180f, -90f);
        }
        if (Main.guideInfo.FingerPos.x > 0 && Main.guideInfo.FingerPos.y < 0)
        {
            Finger.transform.localRotation = Quaternion.Euler(0.0f, 180f, 180f);
        }
        // Positions are scaled per axis, so FingerPos (100, -50) with scales 1.5 and 1.2 gives
        // (150, -60).
        ClickArea.transform.localPosition = new Vector3(Main.guideInfo.FingerPos.x * PageManager.canvasWidthScale, Main.guideInfo.FingerPos.y * PageManager.canvasHeightScale, 0);
    }

    void OnExecute(GameObject go)
    {
        // The node is closed before the manager is told to act on this step.
        Main.Close();
        NewGuideManager.Instance.OnExecute(Main.guideInfo);
    }
}
