/*
 * Fills a share panel with the player's brain scores from UserInfoModel each time it is enabled,
 * then refreshes SelfInfo.
 */
using UnityEngine.UI;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class UserInfoBrainSharePnl : MonoBehaviour
{
    public RawImage rawImage;
    public Text brainValueText;
    public Text reasoningText;
    public Text computingText;
    public Text reactionText;
    public Text attentionText;
    public Text memoryText;
    public Text spaceImagineText;
    public BrainCreater brain;

    public SelfInfo SelfInfo;

    void OnEnable()
    {
        ReflushBrainValue();
        this.SelfInfo.Refresh();
    }

    void ReflushBrainValue()
    {
        // Each score is shown with its field's default ToString, with no formatting.
        brainValueText.text = UserInfoModel.Instance.brainValue.brainValue.ToString();
        reasoningText.text = UserInfoModel.Instance.brainValue.reasoning.ToString();
        computingText.text = UserInfoModel.Instance.brainValue.computing.ToString();
        reactionText.text = UserInfoModel.Instance.brainValue.reaction.ToString();
        attentionText.text = UserInfoModel.Instance.brainValue.attention.ToString();
        memoryText.text = UserInfoModel.Instance.brainValue.memory.ToString();
        spaceImagineText.text = UserInfoModel.Instance.brainValue.spaceImagine.ToString();
        // rawImage is passed by ref, so Refresh may replace the reference held in this field and
        // not only change the image.
        brain.Refresh(ref rawImage);
    }
}
