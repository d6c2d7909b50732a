using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 结束奖杯分享界面
/// </summary>
public class SigbUpSharePanl : MonoBehaviour
{
    /// <summary>
    /// 结果文本
    /// </summary>
    public Text resultText;

    /// <summary>
    /// 本身信息
    /// </summary>
    public SelfInfo SelfInfo;

    /// <summary>
    /// Refreshes the player info each time the panel is shown, which is right before each
    /// screenshot.
    /// </summary>
    void OnEnable()
    {
        SelfInfo.Refresh();
    }

    public void ResultText(string text)
    {
        resultText.text = text;
    }
}
