/*
 * A UI Text that replaces the first <L>id</L> span in its text with the string MultilingualManager
 * returns for that id, and can then resize its width to fit. This runs once at Start when
 * isAutoConversion is set, and again on every SetText call. SetMultilingualID wraps an id in the
 * tags and goes through SetText.
 */
using System;
using UnityEngine.UI;
using UnityEngine;


[AddComponentMenu("UI/MultilingualText")]
public class MultilingualText : Text {

    //是否自动转换多语言
    public bool isAutoConversion = true;

    //是否自动调整文字宽度
    public bool isAutoAdaptedWidth = false;
    
    protected override void Start()
    {
        base.Start();
        if (isAutoConversion) {
            RefreshContent();
        }
    }

    /// <summary>
    /// 刷新文本内容
    /// </summary>
    public void RefreshContent()
    {
        int labelPos01 = text.IndexOf("<L>");
        int labelPos02 = text.IndexOf("</L>");
        string textStr = null;
        // The closing tag must come after the opening one. For "a<L>12</L>b", labelPos01 is 1 and
        // labelPos02 is 6, so the substring starts at 4 with length 2 and gives "12".
        if (labelPos01 >= 0 && labelPos02 > labelPos01)
        {
            textStr = text.Substring(labelPos01 + "<L>".Length, labelPos02 - labelPos01 - "<L>".Length);

        }
        if (!String.IsNullOrEmpty(textStr))
        {
            string _textStr = MultilingualManager.Instance.GetTextDescribeFromId(textStr);
            // When the lookup returns nothing, the text is left unchanged and the tags stay
            // visible.
            if (!String.IsNullOrEmpty(_textStr))
            {
                // Only the first span is replaced. Because the tags are removed, a later
                // RefreshContent on the same text finds nothing to convert.
                text = text.Substring(0, labelPos01) + _textStr + text.Substring(labelPos02 + "</L>".Length);
                if (isAutoAdaptedWidth)
                {
                    // Only the width changes, to the text's preferred width; the current height is
                    // kept.
                    GetComponent<RectTransform>().sizeDelta = new Vector2(preferredWidth, GetComponent<RectTransform>().rect.height);
                }
            }
        }
    }

    /// <summary>
    /// 指定文字内容
    /// </summary>
    public void SetText(string _str) {
        text = _str;
        RefreshContent();
    }

    /// <summary>
    /// 通过多语言ID设置文字
    /// </summary>
    public void SetMultilingualID(string _str)
    {
        _str = "<L>" + _str + "</L>";
        SetText(_str);
    }

}
