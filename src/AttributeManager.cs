/*
 * Keeps a single long-lived component that loads the role attribute config from the "Common"
 * bundle and turns a buff id into a localized attribute name. The instance is created lazily on
 * first access to Instance, and Init loads the config once at that point.
 */
using LitJson;
using UnityEngine;
using XLua;

[Hotfix]
public class AttributeManager : MonoBehaviour
{
    private static AttributeManager _intance = null;
    public static AttributeManager Instance
    {
        get
        {
            // First access builds a new GameObject, names it after the type and keeps it across
            // scene loads, so every later call returns the same component.
            if (_intance == null)
            {
                GameObject go = new GameObject();
                _intance = go.AddComponent<AttributeManager>();
                go.name = _intance.GetType().ToString();

                DontDestroyOnLoad(go);
                // _intance is already assigned here, so calling Instance again returns it without
                // creating a second object.
                Instance.Init();
            }
            return _intance;
        }
    }

    private JsonData roleAdditionConfig;//角色属性加成配置

    private void Init()
    {
        roleAdditionConfig = BundleManager.Instance.GetJsonData("roleattributeconfig", "Common");
    }

    /// <summary>
    /// 获取玩家加成
    /// </summary>
    /// <param name="buffId">属性值</param>
    /// <returns>加成</returns>
    public string GetAddition(string buffId)
    {
        // Reads element 0 of the match and localizes its AttributeName text id; when
        // MathJsonByIndex gives null, the method returns null.
        JsonData num = MiscUtils.MathJsonByIndex(roleAdditionConfig, buffId, 0, true);
        if (num != null)
        {
            num = num[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(num["AttributeName"].ToString());
        }
        return null;
    }
}
