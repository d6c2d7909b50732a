/*
 * Shows an update progress panel through static methods that all work on one shared instance.
 * OpenUpdateVersionNode opens the node and redraws its bar, byte counts and description.
 * GetNewVersionInfo shows the stored and the new version, and SaveVersionInfo writes a version
 * under the same PlayerPrefs key. OnEnable records the bar's height for later resizing, and
 * OnDestroy clears the static instance, after which CloseLoadingNode does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class UpdateVersionNode : Node
{
    public static UpdateVersionNode instance;

    /// <summary>
    /// 下载进度条
    /// </summary>
    public RectTransform downLoadingProgressRtf;
    /// <summary>
    /// 描述
    /// </summary>
    public Text describeTxt;
    /// <summary>
    /// 进度数字
    /// </summary>
    public Text progressTxt;
    /// <summary>
    /// 当前版本号
    /// </summary>
    public Text currentVersionTxt;
    /// <summary>
    /// 检测到的最新版本号
    /// </summary>
    public Text newVersionTxt;

    private static int downLoadingWidth = 360;
    private static int downLoadingHeight;
    private static string defaultLoadingDes = "更新中...";

    /// <summary>
    /// 打开加载界面
    /// </summary>
    /// <param name="describe">描述</param>
    public static void OpenUpdateVersionNode(string describe = null, float progress = 0f, long fileAllLength = 0)
    {
        //读取变量赋值
        string allMemory;
        float allMemoryNum;
        string currentMemory;
        float currentMemoryNum;

        instance = NodeManager.OpenFloatNode<UpdateVersionNode>();
        // A node that is not parented under PageManager is marked to survive page changes.
        if (instance.transform.parent != PageManager.Instance.transform)
        {
            NodeManager.DontDestroyAtChangePage(instance);
        }
        //更新进度条
        instance.downLoadingProgressRtf.sizeDelta = new Vector2(downLoadingWidth * progress, downLoadingHeight);
        //更新进度数字
        allMemoryNum = MiscUtils.GetMillionFromByte(fileAllLength);
        // The bar is 360 times progress wide, so 0.5 gives 180, at the height read in OnEnable.
        // Both size figures are shown with two decimals.
        allMemory = allMemoryNum.ToString("F2");
        // The completed amount is fileAllLength scaled by progress and cast to long before
        // conversion.
        currentMemoryNum = MiscUtils.GetMillionFromByte((long)(fileAllLength * progress));
        currentMemory = currentMemoryNum.ToString("F2");
        instance.progressTxt.text = currentMemory + "MB/" + allMemory + "MB";

        if (!string.IsNullOrEmpty(describe))
        {
            instance.describeTxt.text = describe;
        }
        else
        {
            instance.describeTxt.text = defaultLoadingDes;
        }
    }

    /// <summary>
    /// 关闭加载界面
    /// </summary>
    public static void CloseLoadingNode()
    {
        if (instance != null)
        {
            instance.Close(true);
        }
    }

    /// <summary>
    /// 获取新的版本号
    /// </summary>
    /// <param name="newVersion"></param>
    public static void GetNewVersionInfo(string newVersion)
    {
        //看看有没有保存过新版本号
        string version = PlayerPrefs.GetString("versionNo");
        // When nothing was saved under versionNo, Application.version is shown. instance must
        // already be set by OpenUpdateVersionNode.
        instance.currentVersionTxt.text = string.IsNullOrEmpty(version) ? Application.version : version;
        instance.newVersionTxt.text = newVersion;
    }

    /// <summary>
    /// 保存版本号
    /// </summary>
    /// <param name="version"></param>
    public static void SaveVersionInfo(string version)
    {
        PlayerPrefs.SetString("versionNo", version);
    }

    void OnEnable()
    {
        Rect height = downLoadingProgressRtf.GetComponent<RectTransform>().rect;
        // The height is stored statically so that OpenUpdateVersionNode keeps the bar's height
        // while changing only its width.
        downLoadingHeight = (int)height.height;
    }

    void OnDestroy()
    {
        instance = null;
    }
}
