using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pointer and drag events of a UI object as delegates ("=" replaces, "+=" adds). A click plays
/// the click sound. Down, drag and up also move the finger of InputUtils.
/// </summary>
public class UGUIEventListenerContainDrag : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IDragHandler, IEndDragHandler
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, PointerEventData eventData);

    public VoidDelegate onDown;
    public VoidDelegate onUp;
    /// <summary>
    /// Called for each movement of a drag, with the pointer data.
    /// </summary>
    public DragDelegate onDrag;
    public VoidDelegate onDragEnd;

    /// <summary>
    /// The sound played on click; null or empty plays none.
    /// </summary>
    public string clickSound;

    /// <summary>
    /// The listener of go, added if it has none, with its click sound set to clickSound.
    /// </summary>
    public static UGUIEventListenerContainDrag Get(GameObject go, string clickSound = "BtnClick")
    {
        UGUIEventListenerContainDrag listener = go.GetComponent<UGUIEventListenerContainDrag>();
        if (listener == null)
        {
            listener = go.AddComponent<UGUIEventListenerContainDrag>();
        }
        listener.clickSound = clickSound;
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!string.IsNullOrEmpty(clickSound))
        {
            AudioManager.Instance.PlayTempSound(clickSound);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        InputUtils.PointerDown(eventData);
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        InputUtils.PointerUp(eventData);
        if (onUp != null)
        {
            onUp(gameObject);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        InputUtils.PointerMove(eventData);
        if (onDrag != null)
        {
            onDrag(gameObject, eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (onDragEnd != null)
        {
            onDragEnd(gameObject);
        }
    }
}
