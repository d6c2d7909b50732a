/*
 * Shows a combo count and a multiplier, replaying a pop-in effect on BufferObj only when the
 * multiplier changes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class TopCombo : MonoBehaviour
{
    public GameObject BufferObj;//倍数动效
    public MultilingualText buffer;
    public MultilingualText txt;
    /// <summary>
    /// Starts at 1, so Init's SetCombo(1, 0) only writes the count 0 and plays no effect.
    /// </summary>
    float curBuffer = 1;//记录上次的倍数,相同就不播放动效

    public void Init()
    {
        SetCombo(1, 0);
    }

    public void Show()
    {
        gameObject.SetActive(true);
        BufferObj.SetActive(false);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void SetCombo(float _value1, int _value2)
    {
        SetBuffer(_value1);
        SetTxt(_value2);
    }

    void SetTxt(int value2)
    {
        txt.SetText(value2.ToString());
    }

    void SetBuffer(float _value)
    {
        // The comparison is exact float equality, and Show does not reset curBuffer, so showing
        // again with the same multiplier plays nothing.
        if (_value != curBuffer)
        {
            curBuffer = _value;
            SetBufferTxt(_value);
            PlayBuffer();
        }
    }

    //播放倍数动效
    void PlayBuffer()
    {
        BufferObj.transform.localScale = new Vector3(2, 2, 2);
        // Shrinks from 2x to normal size in 0.4s, then a 1-second tween to the same scale acts as
        // a hold before BufferObj is hidden.
        BufferObj.transform.DOScale(Vector3.one, 0.4f).OnComplete(() =>
        {
            BufferObj.transform.DOScale(Vector3.one, 1).OnComplete(() =>
            {
                BufferObj.SetActive(false);
            });
        });
        BufferObj.SetActive(true);
    }

    void SetBufferTxt(float _value)
    {
        buffer.SetText(_value.ToString());
    }
}
