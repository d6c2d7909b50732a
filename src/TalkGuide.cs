/*
 * Shows a guide's talk bubble. OnSkip closes the owning guide node and lets NewGuideManager run
 * the guide's next step.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix]
public class TalkGuide : MonoBehaviour
{
    public NewGuideNode Main;
    public GameObject btnSkip;
    public GameObject btnMaskSkip;
    public MultilingualText Content;
    public CommonAnimation Anim;

    bool isPlay;

    void Awake()
    {
        UGUIEventListener.Get(btnSkip).onClick = OnSkip;
        UGUIEventListener.Get(btnMaskSkip).onClick = OnSkip;
    }

    public void Show()
    {
        Anim.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
        // Clearing the flag here lets a new skip work each time the bubble is shown.
        isPlay = false;
    }

    public void Hide()
    {
        //结束动画
        Anim.scaleEndAction = () =>
        {
            isPlay = false;
            gameObject.SetActive(false);
        };
        Anim.Play();
    }

    public void SetProperty()
    {
        Content.SetMultilingualID(Main.guideInfo.GuideContent);
    }

    void OnSkip(GameObject go)
    {
        // The flag stops a second click, on either skip button, from closing the guide and running
        // it twice.
        if (!isPlay)
        {
            isPlay = true;
            Main.Close(true);
            NewGuideManager.Instance.OnExecute(Main.guideInfo);
        }
    }
}
