using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// A countdown of allLength seconds, started each time the object is enabled or ResetTimer is
/// called. The object's Text shows the whole seconds left; at zero endAction is called.
/// </summary>
public class Timer : MonoBehaviour
{
    public float allLength = 60;
    public UnityAction endAction;

    private float timeLeft;
    private bool isRunning;
    private Text text;

    private void OnEnable()
    {
        ResetTimer();
    }

    /// <summary>
    /// Counts down again from allLength.
    /// </summary>
    public void ResetTimer()
    {
        timeLeft = allLength;
        isRunning = true;
        ShowTime();
    }

    private void Update()
    {
        if (!isRunning)
        {
            return;
        }
        timeLeft -= Time.deltaTime;
        if (timeLeft > 0)
        {
            ShowTime();
            return;
        }
        timeLeft = 0;
        isRunning = false;
        ShowTime();
        if (endAction != null)
        {
            endAction();
        }
    }

    private void ShowTime()
    {
        if (text == null)
        {
            text = GetComponent<Text>();
        }
        if (text != null)
        {
            text.text = Mathf.CeilToInt(timeLeft).ToString();
        }
    }
}
