/*
 * Resolves icon ids to sprites: the "gameiconconfig" row for an id names a sprite and the bundle
 * that holds it, and bundles are cached by name in a dictionary. Init must run before any lookup,
 * because the Instance getter does not call it and both the dictionary and the config are created
 * there. Init loads "GameIcon" plus each bundle named in IconBundleFolderName; other bundles are
 * loaded on first request.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 获取图标管理类
/// </summary>
[XLua.Hotfix]
public class IconManager : MonoBehaviour
{

    static IconManager _instance = null;

    public static IconManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject();
                _instance = go.AddComponent<IconManager>();
                go.name = _instance.GetType().ToString();
                DontDestroyOnLoad(go);
            }
            return _instance;
        }
    }
 
    /// <summary>
    /// Extra bundle names loaded by Init; a null array is skipped.
    /// </summary>
    public string[] IconBundleFolderName;

    Dictionary<string, AssetBundle> IconBundleDic;

    JsonData GameIconConfig;
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        IconBundleDic = new Dictionary<string, AssetBundle>();
        GameIconConfig = BundleManager.Instance.GetJsonData("gameiconconfig", "Common");
        LoadBundle("GameIcon");
        LoadBundleList();
    }

    void OnDestroy()
    {
        foreach (var item in IconBundleDic.Values)
        {
            // Unload(true) also destroys sprites already handed out from these bundles.
            item.Unload(true);
        }
        IconBundleDic.Clear();
        IconBundleDic = null;
    }

    /// <summary>
    /// 加载图集列表
    /// </summary>
    void LoadBundleList()
    {
        if (IconBundleFolderName == null)
        {
            return;
        }
        for (int i = 0; i < IconBundleFolderName.Length; i++)
        {
            LoadBundle(IconBundleFolderName[i]);
        }
    }

    /// <summary>
    /// 加载一个图集
    /// </summary>
    /// <param name="bundleName"></param>
    void LoadBundle(string bundleName)
    {
        // A bundle that fails to load is not recorded, so a later request tries to load it again.
        if (!IconBundleDic.ContainsKey(bundleName))
        {
            AssetBundle ab = BundleManager.Instance.GetSpriteBundle(bundleName, "Common");
            if (ab != null)
            {
                IconBundleDic.Add(bundleName, ab);
            }
        }
    }
    /// <summary>
    /// 通过名字获取图集
    /// </summary>
    /// <param name="_iconName"></param>
    /// <returns></returns>
    Sprite GetSprite(string _spriteName, string bundleName = "GameIcon")
    {
        AssetBundle ab = null;
        if (IconBundleDic.ContainsKey(bundleName))
        {
            ab = IconBundleDic[bundleName];
            if (ab == null)
            {
                return null;
            }
        }
        else
        {
            LoadBundle(bundleName);
            // If the load failed, ab stays null and is passed to BundleManager.GetSprite as null.
            IconBundleDic.TryGetValue(bundleName, out ab);
        }
        return BundleManager.Instance.GetSprite(_spriteName, ab);
    }

    /// <summary>
    /// 获取Icon
    /// </summary>
    /// <param name="_category"></param>
    /// <param name="_iconID"></param>
    /// <returns></returns>
    public Sprite GetIconSprite(string _iconID)
    {
        JsonData jsonData = MiscUtils.MathJsonByIndex(GameIconConfig, _iconID);
        if (jsonData != null)
        {
            jsonData = jsonData[0];
            // Column 1 is the sprite name and column 2 the bundle name; an unknown id gives null.
            return GetSprite(jsonData[1].ToString(), jsonData[2].ToString());
        }
        return null;
    }
}
