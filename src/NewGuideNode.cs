/*
 * Guide page that, when opened, draws above its siblings, loads the config for the current guide
 * id and shows either the talk or the operation guide while hiding the other. Init starts with
 * both hidden, and guideInfo stays public because OpeartionGuide reads its positions and text.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class NewGuideNode : Node
{
    public TalkGuide talkGuide;
    public OpeartionGuide opeartionGuide;

    public GuideInfo guideInfo;

    public override void Init()
    {
        base.Init();
        talkGuide.gameObject.SetActive(false);
        opeartionGuide.gameObject.SetActive(false);
    }

    public override void Open()
    {
        base.Open();
        // Moving to the last sibling draws this node on top of the other UI under the same parent.
        transform.SetAsLastSibling();

        guideInfo = NewGuideManager.Instance.GetGuideConfig(NewGuideManager.Instance.CurNewGuideID);
        // A missing config leaves both guides as they were.
        if (guideInfo != null)
        {
            switch (guideInfo.GuideType)
            {
                case NewGuideType.NGT_TALK:
                    opeartionGuide.Hide();
                    talkGuide.SetProperty();
                    talkGuide.Show();
                    break;
                case NewGuideType.NGT_OPERATION:
                    talkGuide.Hide();
                    opeartionGuide.SetProperty();
                    opeartionGuide.Show();
                    break;
                default:
                    break;
            }
        }
    }
}
