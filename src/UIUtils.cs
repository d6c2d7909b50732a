using System.Collections;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Small UI helpers: logging, delayed calls, child handling, time text and screenshots.
/// </summary>
public static class UIUtils
{
    /// <summary>
    /// Runs the coroutines of the static helpers; kept across scene loads.
    /// </summary>
    private class CoroutineRunner : MonoBehaviour
    {
    }

    private static CoroutineRunner _runner;

    private static CoroutineRunner Runner
    {
        get
        {
            if (_runner == null)
            {
                GameObject g = new GameObject();
                _runner = g.AddComponent<CoroutineRunner>();
                g.name = "UIUtils";
                Object.DontDestroyOnLoad(g);
            }
            return _runner;
        }
    }

    public static void Log(string message)
    {
        Debug.Log(message);
    }

    /// <summary>
    /// Calls the action once after the given seconds of game time.
    /// </summary>
    public static void DelayExecuteAction(float delaySeconds, UnityAction action)
    {
        Runner.StartCoroutine(DelayExecute(delaySeconds, action));
    }

    private static IEnumerator DelayExecute(float delaySeconds, UnityAction action)
    {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }

    public static void DestroyChildren(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(parent.GetChild(i).gameObject);
        }
    }

    public static void SetAllChildrenActive(Transform parent, bool active)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Seconds as "hh:mm:ss".
    /// </summary>
    public static string GetTimeStrToHMS(int seconds)
    {
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
    }

    /// <summary>
    /// Captures the screen at the end of the next frame and passes the picture to the callback.
    /// </summary>
    public static void PrintScreenNextFrame(UnityAction<Texture2D> callback)
    {
        Runner.StartCoroutine(PrintScreen(callback));
    }

    private static IEnumerator PrintScreen(UnityAction<Texture2D> callback)
    {
        yield return null;
        yield return new WaitForEndOfFrame();
        Texture2D texture = new Texture2D(Screen.width, Screen.height);
        texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        texture.Apply();
        callback(texture);
    }
}
