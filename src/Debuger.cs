using UnityEngine;

/// <summary>
/// Debug output of the mini-games.
/// </summary>
public static class Debuger
{
    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}
