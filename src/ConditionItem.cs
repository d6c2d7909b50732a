/*
 * Fills one UI row that describes an unlock condition from a server AppellationCondition.
 * OpenConditionAnalysis copies the condition's fields into public state. ConditionType then picks
 * a localized template by type id and formats it with a looked-up level or game name and the
 * target value. A reached condition is recoloured afterwards. ConditionType must run before the
 * colour wrap, because the wrap reads conditionDescribe.text back.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ConditionItem : MonoBehaviour
{
    public Text conditionDescribe;
    public Image reachImg;
    public Image reachImgBg;

    [HideInInspector]
    public bool isReach;
    [HideInInspector]
    public int conditionTypeId;
    [HideInInspector]
    public string current;
    [HideInInspector]
    public string target;
    [HideInInspector]
    public string targetId;

    private void Awake()
    {
        // The reach image starts hidden each time the item wakes.
        reachImg.gameObject.SetActive(false);
    }
    
    public void OpenConditionAnalysis(AppellationCondition appellationCondition)
    {
        conditionTypeId = appellationCondition.unlockPreconditionTypeId;
        targetId = appellationCondition.targetIds.ToString();
        target = appellationCondition.target;
        current = appellationCondition.current;
        isReach = appellationCondition.isReach;
        ConditionType(conditionTypeId, targetId, target, current);
        if (appellationCondition.isReach)
        {
            // The rich-text colour and the background tint are the same colour: #b1c5e6 is 177,
            // 197, 230 out of 255, which is about 0.694, 0.765 and 0.902.
            conditionDescribe.text = "<color=#b1c5e6>" + conditionDescribe.text + "</color>";
            reachImgBg.GetComponent<Image>().color = new Color(0.69411767f, 0.7647059f, 0.9019608f);
        }
    }

    public void ConditionType(int typeIdPro, string targetIdPro, string targetPro, string currentPro)
    {
        string text = MultilingualManager.Instance.GetTextDescribeFromId("250300044");
        string text1 = MultilingualManager.Instance.GetTextDescribeFromId("250300045");
        string text3 = MultilingualManager.Instance.GetTextDescribeFromId("250300047");
        string text4 = MultilingualManager.Instance.GetTextDescribeFromId("250300048");
        string levelName = string.Empty;
        string gameName = string.Empty;

        // Types 2 and 3 both format template text1 with the game name, while types 4 and 5 use
        // only the target value. Any other type id leaves conditionDescribe.text unchanged, so a
        // reached condition would wrap the old text.
        switch (typeIdPro)
        {
            case 1:
                levelName = RoleNameManager.Instance.GetLevelName(targetId);
        
                conditionDescribe.text = string.Format(text, levelName, targetPro);
                break;
            case 2:
                gameName = GameManager.Instance.GetGameName(targetId);
                conditionDescribe.text = string.Format(text1, gameName, targetPro);
                break;
            case 3:
                gameName = GameManager.Instance.GetGameName(targetId);
                conditionDescribe.text = string.Format(text1, gameName, targetPro);
                break;
            case 4:
                conditionDescribe.text = string.Format(text3, targetPro);
                break;
            case 5:
                conditionDescribe.text = string.Format(text4, targetPro);
                break;
        }
    }
}
