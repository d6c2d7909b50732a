using UnityEngine.UI;

/// <summary>
/// 加载中遮罩（浮动节点）
/// </summary>
public class LoadingNode : Node
{
    /// <summary>
    /// 描述
    /// </summary>
    public Text describeTxt;

    private static string defaultLoadingDes = "加载中...";

    /// <summary>
    /// 打开加载界面
    /// </summary>
    /// <param name="describe">描述，为空时显示默认描述</param>
    public static void OpenLoadingNode(string describe = null)
    {
        LoadingNode node = NodeManager.OpenFloatNode<LoadingNode>();
        node.describeTxt.text = string.IsNullOrEmpty(describe) ? defaultLoadingDes : describe;
    }

    /// <summary>
    /// 关闭加载界面
    /// </summary>
    public static void CloseLoadingNode()
    {
        NodeManager.CloseNode<LoadingNode>(false);
    }
}
