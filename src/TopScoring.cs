/*
 * Shows a progress pair as text; SetData(3, 10) writes 3/10, and nothing happens when scoringTxt
 * is unassigned.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class TopScoring : MonoBehaviour
{
    public Text scoringTxt;

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void SetData(int _value1, int _value2)
    {
        if (scoringTxt)
        {
            scoringTxt.text = _value1 + "/" + _value2;
        }
    }
}
