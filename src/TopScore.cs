/*
 * Shows an integer score and replays a CommonAnimation on the text when one is attached.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

[Hotfix]
public class TopScore : MonoBehaviour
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
            // Zero or negative scores update the text without animating.
            if (_value > 0 && scoreTxt.GetComponent<CommonAnimation>()) {
                scoreTxt.GetComponent<CommonAnimation>().Play();
            }
        }
    }
}
