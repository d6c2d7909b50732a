using UnityEngine;

/// <summary>
/// Shared yield instructions and the folders the game keeps its files in, all under
/// Application.persistentDataPath and each ending with a separator.
/// </summary>
public static class GlobalVariableUtils
{
    /// <summary>
    /// Yielded to go on after the current frame.
    /// </summary>
    public static readonly WaitForEndOfFrame FrameWait = new WaitForEndOfFrame();

    /// <summary>
    /// Local config files (Version.json, Set.json, ...).
    /// </summary>
    public static string ConfigFolderPath
    {
        get { return Application.persistentDataPath + "/Config/"; }
    }

    /// <summary>
    /// Downloaded APK updates.
    /// </summary>
    public static string APKFolderPath
    {
        get { return Application.persistentDataPath + "/APK/"; }
    }

    /// <summary>
    /// Downloaded bundles, in the same layout as StreamingAssets.
    /// </summary>
    public static string AssetBundleFolderPath
    {
        get { return Application.persistentDataPath + "/AssetBundles/"; }
    }
}
