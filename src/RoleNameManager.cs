/*
 * Provides localized rank names from the "rolenameconfig" JSON and combines them with a level into
 * a title line. The singleton loads the table once when it is first created, and GetTitleDescribe
 * reuses it through GetLevelName.
 */
using LitJson;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class RoleNameManager : MonoBehaviour
{
    private static RoleNameManager _intance = null;
    public static RoleNameManager Instance
    {
        get
        {
            if (_intance == null)
            {
                var Go = new GameObject();
                _intance = Go.AddComponent<RoleNameManager>();
                Go.name = _intance.GetType().ToString();
                DontDestroyOnLoad(Go);
                // The field is already set at this point, so Instance returns the new object here
                // instead of creating another one.
                Instance.Init();
            }
            return _intance;
        }
    }

    JsonData roleNameConfig;

    private void Init()
    {
        roleNameConfig = BundleManager.Instance.GetJsonData("rolenameconfig", "Common");
    }

    /// <summary>
    /// 获取渊博级别名称
    /// </summary>
    /// <param name="nameId">称号主键</param>
    /// <returns>级别名称</returns>
    public string GetLevelName(string nameId)
    {
        // Returns the localized Name of the first matching row, or null when no row matches.
        var config = MiscUtils.MathJsonByIndex(roleNameConfig, nameId, 0, true);
        if (config != null)
        {
            config = config[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(config["Name"].ToString());
        }
        return null;
    }

    /// <summary>
    /// 获取称谓描述
    /// </summary>
    /// <param name="appellationId">渊博级别名称称谓主键</param>
    /// <param name="currentLevel">知识值</param>
    /// <returns>称谓描述</returns>
    public static string GetTitleDescribe(int appellationId, int currentLevel)
    {
        var levelName = Instance.GetLevelName(appellationId.ToString());
        // The fixed text ID supplies a format string whose {0} receives currentLevel. For example,
        // name "X", format "Lv {0}" and level 3 give "X Lv 3". A null name leaves a leading space.
        var levelDescribe = MultilingualManager.Instance.GetTextDescribeFromId("250200001");
        var titleDescribe = string.Format(levelDescribe, currentLevel.ToString());
        return string.Format("{0} {1}", levelName, titleDescribe);
    }
}
