/*
 * Shows the remaining time as whole seconds with an s suffix, red at 10 or below and white above;
 * for example, 9.7 shows 9s in red.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class GameTime : MonoBehaviour
{
    public Image Pic;
    public MultilingualText txt;

    //设置颜色
    void SetTimeColor(Color _color)
    {
        txt.color = _color;
    }

    //设置时间
    public void SetGameTime(float _num)
    {
        if (_num <= 10)
        {
            SetTimeColor(Color.red);
        }
        else
        {
            SetTimeColor(Color.white);
        }
        txt.SetText((int)(_num) + "s");
    }
}
