using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;

/// <summary>
/// An on/off switch: a click flips isTrue and then calls onValueChanged with the new value.
/// </summary>
public class RadioButton : MonoBehaviour, IPointerClickHandler
{
    public bool isTrue;
    public UnityAction<bool> onValueChanged;

    public void OnPointerClick(PointerEventData eventData)
    {
        isTrue = !isTrue;
        if (onValueChanged != null)
        {
            onValueChanged(isTrue);
        }
    }
}
