/*
 * Shows a fill and a score together. SetData(float, int) takes the same parameters as
 * GameCountDown's setElapsingTimeAction, and each part is skipped when its component is
 * unassigned.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class TopTimeSlider : MonoBehaviour
{
    public Image Fill;
    public Text ScoreTxt;

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void SetScore(int score)
    {
        if (ScoreTxt)
        {
            ScoreTxt.text = score.ToString();
        }
    }

    void SetFill(float fill)
    {
        if (Fill)
        {
            Fill.fillAmount = fill;
        }
    }

    public void SetData(float _fill, int _score)
    {
        SetFill(_fill);
        SetScore(_score);
    }
}
