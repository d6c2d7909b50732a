/*
 * Opens a floating text tip and sizes its text box to the localized content's preferred size,
 * wrapping at maxWidth when that is positive. It pads the background panel around the text. On
 * each axis the panel is pushed toward the canvas centre by half its size plus 50, so it sits
 * beside the given point rather than over it. The caller's offset is added last.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using protocol;

public class CommonTextTipNode : Node
{
    // 最大宽度，为0则内容超出后无限向右拉长
    public int maxWidth;
    public RectTransform main;
    public Text content;

    /// <summary>
    /// content is a text id, not display text; it is resolved through MultilingualManager before it
    /// is measured.
    /// </summary>
    public static void CreateTextTip(Vector3 position, string content, Vector3 offset)
    {
        var node = NodeManager.OpenFloatNode<CommonTextTipNode>();
        var rectTransform = node.content.GetComponent<RectTransform>();

        node.content.text = MultilingualManager.Instance.GetTextDescribeFromId(content);
        float width = node.content.preferredWidth;
        float height = node.content.preferredHeight;
        // Text wider than maxWidth is clamped to it first, since the wrapped preferredHeight depends
        // on the width; that height is then set.
        if (node.maxWidth <= 0)
        {
            rectTransform.sizeDelta = new Vector2(width, height);
        }
        else if (width > node.maxWidth)
        {
            rectTransform.sizeDelta = new Vector2(node.maxWidth, height);
            rectTransform.sizeDelta = new Vector2(node.maxWidth, node.content.preferredHeight);
        }
        else
        {
            rectTransform.sizeDelta = new Vector2(width, height);
        }
        // The background is 50 wider and 30 taller than the text box; for example, a 200×40 text
        // gives a 250×70 panel.
        node.main.sizeDelta = rectTransform.sizeDelta + new Vector2(50, 30);

        // For example, a 250-wide panel at a point right of the centre moves left by 125 + 50 =
        // 175, so its nearer edge stays 50 away from the point.
        if (position.x > PageManager.canvasWidth / 2)
        {
            position += Vector3.left * (node.main.rect.width / 2 + 50);
        }
        else
        {
            position += Vector3.right * (node.main.rect.width / 2 + 50);
        }
        if (position.y > PageManager.canvasHeight / 2)
        {
            position += Vector3.down * (node.main.rect.height / 2 + 50);
        }
        else
        {
            position += Vector3.up * (node.main.rect.height / 2 + 50);
        }

        // The offset is applied after the side is chosen, so it is never mirrored by the
        // left/right or up/down choice.
        node.main.position = position + offset;
    }
}
