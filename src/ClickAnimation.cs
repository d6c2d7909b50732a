/*
 * Shrinks the object while a pointer is held on it and restores its resting scale on release,
 * through down and up handlers registered in Start; OnEnable captures that resting scale first.
 */
using UnityEngine;
/// <summary>
/// 通过Down Up事件缩放自己，DoTween动画可参照
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ClickAnimation : MonoBehaviour
{
    [HideInInspector]
    public bool isZoom = true;
    public float zoomScale = 0.9f;
    private Vector3 defaultVt;

    void OnEnable()
    {
        // Captured only once, since a zero vector counts as unset and is read again.
        if (defaultVt == default(Vector3))
            defaultVt = transform.localScale;
    }

	void Start()
	{
        UGUIEventListener.Get(gameObject, "BtnClick").onDown += (GameObject go) =>
        {
            if (isZoom)
            {
                // Absolute uniform scale, not relative to defaultVt.
                transform.localScale = Vector3.one * zoomScale;
            }
        };
        UGUIEventListener.Get(gameObject, "BtnClick").onUp += (GameObject go) =>
        {
            if (isZoom)
            {
                transform.localScale = defaultVt;
            }
        };
    }
}
