using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text animations.
/// </summary>
public static class TextUtils
{
    /// <summary>
    /// Seconds a number takes to roll to its target.
    /// </summary>
    private const float RollTime = 1f;

    private static readonly Dictionary<Text, Coroutine> rolling = new Dictionary<Text, Coroutine>();

    /// <summary>
    /// Rolls the number shown by text from its current value (0 if it shows no number) up or
    /// down to targetNumber, written with format. A new roll on the same text replaces the old
    /// one; an inactive text gets the target at once.
    /// </summary>
    public static void NumRollAnimation(Text text, int targetNumber, string format = "F0")
    {
        Coroutine running;
        if (rolling.TryGetValue(text, out running))
        {
            if (text && running != null)
            {
                text.StopCoroutine(running);
            }
            rolling.Remove(text);
        }
        if (!text.gameObject.activeInHierarchy)
        {
            text.text = targetNumber.ToString(format);
            return;
        }
        float start;
        if (!float.TryParse(text.text, NumberStyles.Float, CultureInfo.InvariantCulture, out start))
        {
            start = 0;
        }
        rolling[text] = text.StartCoroutine(Roll(text, start, targetNumber, format));
    }

    private static IEnumerator Roll(Text text, float start, int target, string format)
    {
        float elapsed = 0;
        while (elapsed < RollTime)
        {
            text.text = (start + (target - start) * (elapsed / RollTime)).ToString(format);
            yield return null;
            elapsed += Time.deltaTime;
        }
        text.text = target.ToString(format);
        rolling.Remove(text);
    }
}
