/*
 * Drives two independent image fills, left and right, and shows or hides its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;


[Hotfix]
public class PatternSlider : MonoBehaviour
{
    public Image leftFill;
    public Image rightFill;

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Each value goes straight to fillAmount, which Unity clamps to 0–1, and a fill is skipped
    /// when its Image is unassigned.
    /// </summary>
    public void SetData(float _value1, float _value2)
    {
        if (leftFill)
        {
            leftFill.fillAmount = _value1;
        }

        if (rightFill)
        {
            rightFill.fillAmount = _value2;
        }
    }
}
