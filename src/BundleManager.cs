/*
 * Loads asset bundles by relative folder path and caches each loaded bundle by its full path. A
 * downloaded copy under the persistent AssetBundles folder is used before the one in
 * StreamingAssets. Sprites, prefabs, text, JSON configs and lua text are all read through
 * GetBundle, so they share that cache and that lookup order. DownloadBundleFiles fetches files one
 * at a time into their save paths and then empties the cache, so later loads read the disk again
 * and find newly downloaded folders first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// 资源包管理。一个包是一个文件夹（"Common"、页面名、"common/background" 等），先找下载目录
/// GlobalVariableUtils.AssetBundleFolderPath，没有再找包内的 StreamingAssets。加载过的包缓存起来。
/// </summary>
public class BundleManager
{
    /// <summary>
    /// 需要下载的文件
    /// </summary>
    public class BundleInfo
    {
        /// <summary>
        /// 下载地址
        /// </summary>
        public string _url { get; set; }
        /// <summary>
        /// 保存路径
        /// </summary>
        public string _path { get; set; }
    }

    static BundleManager _instance;

    public static BundleManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new BundleManager();
            return _instance;
        }
    }

    /// <summary>
    /// Keys are resolved full paths, so the downloaded copy and the built-in copy of a bundle are
    /// separate entries.
    /// </summary>
    Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// 加载包
    /// </summary>
    /// <param name="bundlePath">包的路径，如 "font/jdzytj"</param>
    public AssetBundle GetBundle(string bundlePath)
    {
        AssetBundle bundle;
        string path = GlobalVariableUtils.AssetBundleFolderPath + bundlePath;
        // The folder is chosen before the cache lookup, so once a downloaded folder exists, the
        // same name resolves to a different key and loads the new copy.
        if (!Directory.Exists(path))
            path = Path.Combine(Application.streamingAssetsPath, bundlePath);
        // A cached bundle that has since been unloaded tests false through Unity's null check and
        // is loaded again; a failed load that was cached as null is retried the same way.
        if (bundles.TryGetValue(path, out bundle) && bundle)
            return bundle;
        bundle = AssetBundle.LoadFromFile(path);
        bundles[path] = bundle;
        return bundle;
    }

    /// <summary>
    /// 加载图片包
    /// </summary>
    /// <param name="bundlePath">包的路径，如 "common/background"</param>
    /// <param name="folder">包所属的模块（Common 或页面名）；包按路径查找</param>
    public AssetBundle GetSpriteBundle(string bundlePath, string folder)
    {
        return GetBundle(bundlePath);
    }

    public Sprite GetSprite(string spriteName, AssetBundle bundle)
    {
        return bundle ? bundle.LoadAsset<Sprite>(spriteName) : null;
    }

    public Sprite GetSprite(string spriteName, string bundleFolder)
    {
        return GetSprite(spriteName, GetBundle(bundleFolder));
    }

    /// <summary>
    /// 包里所有图片
    /// </summary>
    /// <param name="isSort">是否按名字排序</param>
    public Sprite[] GetSprites(AssetBundle bundle, bool isSort)
    {
        Sprite[] sprites = bundle.LoadAllAssets<Sprite>();
        if (isSort)
            Array.Sort(sprites, (a, b) => string.CompareOrdinal(a.name, b.name));
        return sprites;
    }

    /// <summary>
    /// 从图片里选出一个动画的帧（名字以动画名开头），按帧号顺序
    /// </summary>
    public Sprite[] GetAnimationSprites(string name, Sprite[] allSprites)
    {
        List<Sprite> frames = new List<Sprite>();
        foreach (Sprite sprite in allSprites)
        {
            if (sprite.name.StartsWith(name))
                frames.Add(sprite);
        }
        // Shorter names sort first and equal lengths sort ordinally, so numeric suffixes sort by
        // value: run1, run10, run2 become run1, run2, run10.
        frames.Sort((a, b) => a.name.Length != b.name.Length ? a.name.Length - b.name.Length : string.CompareOrdinal(a.name, b.name));
        return frames.ToArray();
    }

    /// <summary>
    /// 实例化包里的预制体，由调用者设置父物体
    /// </summary>
    public GameObject GetGameObject(string prefabName, string folder)
    {
        GameObject prefab = GetBundle(folder).LoadAsset<GameObject>(prefabName);
        if (!prefab)
            return null;
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        // Keeps only the part after the last slash, so "ui/Panel" becomes "Panel"; with no slash,
        // LastIndexOf gives -1 and the whole name is kept.
        go.name = prefabName.Substring(prefabName.LastIndexOf('/') + 1);
        return go;
    }

    /// <summary>
    /// 读取文本配置，没有则为 null
    /// </summary>
    public string GetJson(string jsonName, string folder)
    {
        TextAsset textAsset = GetBundle(folder).LoadAsset<TextAsset>(jsonName);
        return textAsset ? textAsset.text : null;
    }

    public JsonData GetJsonData(string jsonName, string folder)
    {
        string json = GetJson(jsonName, folder);
        return json == null ? null : JsonMapper.ToObject(json);
    }

    /// <summary>
    /// 热更新的 lua 脚本（Common 包）
    /// </summary>
    public string GetLuaScript(string name)
    {
        return GetJson(name, "Common");
    }

    /// <summary>
    /// 依次下载文件并保存
    /// </summary>
    /// <param name="progress">总进度 0..1</param>
    /// <param name="finished">true 全部下载完成，false 有文件下载失败</param>
    public IEnumerator DownloadBundleFiles(List<BundleInfo> infos, Action<float> progress, Action<bool> finished)
    {
        // With an empty list the loop never runs, no division happens, and finished(true) is
        // reported after the cache is cleared.
        for (int i = 0; i < infos.Count; i++)
        {
            WWW www = new WWW(infos[i]._url);
            while (!www.isDone)
            {
                // Overall progress counts the finished files plus the current file's fraction:
                // with 4 files and the second one half done, (1 + 0.5) / 4 = 0.375.
                progress((i + www.progress) / infos.Count);
                yield return null;
            }
            // The first failure reports false and ends the run; files saved before it stay on
            // disk, and the cache is not cleared.
            if (!string.IsNullOrEmpty(www.error))
            {
                UIUtils.Log("下载失败: " + infos[i]._url + " " + www.error);
                finished(false);
                yield break;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(infos[i]._path));
                File.WriteAllBytes(infos[i]._path, www.bytes);
            }
            catch (Exception e)
            {
                UIUtils.Log(e.ToString());
                finished(false);
                yield break;
            }
            progress((i + 1f) / infos.Count);
        }
        // 之前缓存的包可能是更新前的，重新加载
        bundles.Clear();
        finished(true);
    }
}
