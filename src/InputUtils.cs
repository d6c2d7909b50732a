using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The first finger on the screen. The state is fed by the pointer events that UGUIEventListener
/// and UGUIEventListenerContainDrag receive: down, drag movements and up. As with a touch, a
/// finger lifted is still counted, and reported as released, until the frame after the release.
/// </summary>
public static class InputUtils
{
    private static bool isTouching;
    private static Vector2 position;
    private static Vector2 deltaPosition;
    private static int moveFrame = -10;
    private static int releaseFrame = -10;

    /// <summary>
    /// The number of fingers on the screen: 1 or 0.
    /// </summary>
    public static int GetTouchCount()
    {
        return isTouching || IsReleaseFrame() ? 1 : 0;
    }

    /// <summary>
    /// True in the frame the finger was lifted.
    /// </summary>
    public static bool OnReleased(int index = 0)
    {
        return index == 0 && !isTouching && IsReleaseFrame();
    }

    /// <summary>
    /// The screen position of the finger, or where it was last.
    /// </summary>
    public static Vector2 GetTouchPosition(int index = 0)
    {
        return position;
    }

    /// <summary>
    /// How far the finger moved in this frame.
    /// </summary>
    public static Vector2 GetTouchDeltaPosition(int index = 0)
    {
        return isTouching && Time.frameCount - moveFrame <= 1 ? deltaPosition : Vector2.zero;
    }

    internal static void PointerDown(PointerEventData eventData)
    {
        isTouching = true;
        position = eventData.position;
        deltaPosition = Vector2.zero;
    }

    internal static void PointerMove(PointerEventData eventData)
    {
        position = eventData.position;
        deltaPosition = eventData.delta;
        moveFrame = Time.frameCount;
    }

    internal static void PointerUp(PointerEventData eventData)
    {
        if (!isTouching)
        {
            return;
        }
        isTouching = false;
        position = eventData.position;
        releaseFrame = Time.frameCount;
    }

    /// <summary>
    /// Events come between frames, so a release seen by the frame after it is still this frame's.
    /// </summary>
    private static bool IsReleaseFrame()
    {
        return Time.frameCount - releaseFrame <= 1;
    }
}
