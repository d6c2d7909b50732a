/*
 * Sets a single Image fill amount and shows or hides its own GameObject, skipping the fill when no
 * Image is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

[Hotfix]
public class TopSlider : MonoBehaviour
{
    public Image Fill;

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void SetData(float _value)
    {
        if (Fill)
        {
            Fill.fillAmount = _value;
        }
    }
}
