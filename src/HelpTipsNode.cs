/*
 * Opens the help popup through NodeManager as a float node, then sets its title and content to the
 * texts that MultilingualManager returns for the two given language ids.
 */
using UnityEngine.UI;

/// <summary>
/// 帮助说明弹窗（浮动节点），用 btnClose 关闭
/// </summary>
public class HelpTipsNode : Node
{
    public Text titleTxt;
    public Text contentTxt;

    /// <summary>
    /// 打开帮助
    /// </summary>
    /// <param name="titleTextId">标题的多语言ID</param>
    /// <param name="contentTextId">内容的多语言ID</param>
    public static void LoadHelpContent(string titleTextId, string contentTextId)
    {
        HelpTipsNode node = NodeManager.OpenFloatNode<HelpTipsNode>();
        node.titleTxt.text = MultilingualManager.Instance.GetTextDescribeFromId(titleTextId);
        node.contentTxt.text = MultilingualManager.Instance.GetTextDescribeFromId(contentTextId);
    }
}
