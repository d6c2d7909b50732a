using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pointer events of a UI object as delegates. Each delegate is a plain field: "=" replaces the
/// handler and "+=" adds one. A click plays the click sound first. Down and up also move the
/// finger of InputUtils.
/// </summary>
public class UGUIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public delegate void VoidDelegate(GameObject go);

    /// <summary>
    /// Seconds the pointer must stay down for a long press.
    /// </summary>
    private const float LongPressTime = 1f;

    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onUp;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    /// <summary>
    /// Called once while the pointer has been held down for LongPressTime; the click that
    /// follows the release is then not reported.
    /// </summary>
    public VoidDelegate onLongPress;

    /// <summary>
    /// The sound played on click; null or empty plays none.
    /// </summary>
    public string clickSound;

    private bool isPressed;
    private float pressedTime;
    private bool longPressed;

    /// <summary>
    /// The listener of go, added if it has none, with its click sound set to clickSound.
    /// </summary>
    public static UGUIEventListener Get(GameObject go, string clickSound = "BtnClick")
    {
        UGUIEventListener listener = go.GetComponent<UGUIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UGUIEventListener>();
        }
        listener.clickSound = clickSound;
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (longPressed)
        {
            longPressed = false;
            return;
        }
        if (!string.IsNullOrEmpty(clickSound))
        {
            AudioManager.Instance.PlayTempSound(clickSound);
        }
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        InputUtils.PointerDown(eventData);
        isPressed = true;
        pressedTime = 0;
        longPressed = false;
        if (onDown != null)
        {
            onDown(gameObject);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        InputUtils.PointerUp(eventData);
        isPressed = false;
        if (onUp != null)
        {
            onUp(gameObject);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
        {
            onEnter(gameObject);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null)
        {
            onExit(gameObject);
        }
    }

    private void Update()
    {
        if (!isPressed || longPressed)
        {
            return;
        }
        pressedTime += Time.deltaTime;
        if (pressedTime >= LongPressTime && onLongPress != null)
        {
            longPressed = true;
            onLongPress(gameObject);
        }
    }

    private void OnDisable()
    {
        isPressed = false;
    }
}
