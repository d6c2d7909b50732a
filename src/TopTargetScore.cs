/*
 * Writes a target score as plain integer text and shows or hides its own GameObject; SetData does
 * nothing without an assigned Text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

[Hotfix]
public class TopTargetScore : MonoBehaviour
{
    public Text scoreTxt;

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void SetData(int _value)
    {
        if (scoreTxt)
        {
            scoreTxt.text = _value.ToString();
        }
    }
}
