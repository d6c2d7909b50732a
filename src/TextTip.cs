/*
 * On Start, registers a click handler that opens a text tip at this object's position with the
 * offset. tipContent is read at click time, so later changes to it take effect.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI文本提示脚本，需添加UGUIEventListener事件
/// </summary>

[RequireComponent(typeof(Graphic))]
public class TextTip : MonoBehaviour
{
    public string tipContent;///< 文本提示内容
  

    public Vector2 offset;///< 偏移量

    void Start()
    {
        UGUIEventListener.Get(gameObject, "BtnClick").onClick = delegate (GameObject go)
        {
            CommonTextTipNode.CreateTextTip(gameObject.transform.position, tipContent, offset);
        };
    }
}
