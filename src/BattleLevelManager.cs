/*
 * Looks up per-battle-level display data in the "gamebattlelevelconfig" JSON config. The lazily
 * created singleton loads that config in Init, together with a sprite bundle. Each getter finds
 * the rows for a level's string key and reads the first row: the "MaxLevelNum" field, column 1 as
 * an icon id resolved through IconManager, or column 2 as a text id resolved through
 * MultilingualManager.
 */
using LitJson;
using UnityEngine;

[XLua.Hotfix]
public class BattleLevelManager : MonoBehaviour
{

    static BattleLevelManager _intance = null;

    public static BattleLevelManager Instance
    {
        get
        {
            // First access builds a GameObject that survives scene loads and runs Init before
            // returning, so the config is loaded before any getter reads it.
            if (_intance == null)
            {
                GameObject go = new GameObject();
                _intance = go.AddComponent<BattleLevelManager>();
                go.name = _intance.GetType().ToString();
                DontDestroyOnLoad(go);
                _intance.Init();
            }
            return _intance;
        }
    }

    JsonData BattleLevelConfig;
    AssetBundle BattleLevelBundle;


    void Init()
    {
        BattleLevelBundle = BundleManager.Instance.GetSpriteBundle("DanGrading","Common");
        BattleLevelConfig = BundleManager.Instance.GetJsonData("gamebattlelevelconfig","Common");
    }

    public int GetBattleMaxLevelNum(int battleLevel)
    {
        JsonData targetBattle = MiscUtils.MathJsonByIndex(BattleLevelConfig, battleLevel.ToString());
        if (targetBattle != null)
        {
            targetBattle = targetBattle[0];
            return LitJsonExtension.IntParse(targetBattle["MaxLevelNum"]);
        }
        // An unknown level yields 0 rather than an error.
        return 0;
    }

    public Sprite GetBattleLevelIcon(int battlelevel)
    {
        JsonData battle = MiscUtils.MathJsonByIndex(BattleLevelConfig, battlelevel.ToString());
        if (battle != null)
        {
            battle = battle[0];
            return IconManager.Instance.GetIconSprite(battle[1].ToString());
        }
        return null;
    }

    public string GetBattleLevelName(int level)
    {
        JsonData battle = MiscUtils.MathJsonByIndex(BattleLevelConfig, level.ToString());
        if (battle != null)
        {
            battle = battle[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(battle[2].ToString());
        }
        return null;
    }

}
