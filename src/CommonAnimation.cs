using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A configurable tween of the local position, rotation (Euler angles) and scale through lists
/// of key values. Play runs the three tracks together: forward from the first key to the last, or
/// backwards from the last to the first. Each track calls its end action when it finishes; a
/// track without keys finishes on the next frame, so its end action still runs.
/// </summary>
public class CommonAnimation : MonoBehaviour
{
    /// <summary>
    /// Plays forward when true, backwards when false.
    /// </summary>
    public bool isFoward = true;
    /// <summary>
    /// Plays each time the object is enabled.
    /// </summary>
    public bool isAutoPlay;
    /// <summary>
    /// Hides the object when all three tracks have finished (an effect the code only switches on,
    /// such as a game's right or wrong mark, plays again each time it is shown).
    /// </summary>
    public bool isAutoHide;
    /// <summary>
    /// Plays the point track.
    /// </summary>
    public bool point = true;

    /// <summary>
    /// Local positions.
    /// </summary>
    public List<Vector3> pointList = new List<Vector3>();
    /// <summary>
    /// Local Euler angles.
    /// </summary>
    public List<Vector3> angleList = new List<Vector3>();
    /// <summary>
    /// Local scales.
    /// </summary>
    public List<Vector3> scaleList = new List<Vector3>();

    /// <summary>
    /// Seconds from one point to the next.
    /// </summary>
    public float pointTime = 0.3f;
    [SerializeField] private float angleTime = 0.3f;
    [SerializeField] private float scaleTime = 0.3f;

    public UnityAction pointEndAction;
    public UnityAction angleEndAction;
    public UnityAction scaleEndAction;

    private bool pointPlaying, anglePlaying, scalePlaying;
    private float pointElapsed, angleElapsed, scaleElapsed;

    private void OnEnable()
    {
        if (isAutoPlay)
        {
            Play();
        }
    }

    /// <summary>
    /// Starts every track from its first key in the current direction.
    /// </summary>
    public void Play()
    {
        pointPlaying = true;
        anglePlaying = true;
        scalePlaying = true;
        pointElapsed = 0;
        angleElapsed = 0;
        scaleElapsed = 0;
        if (point && pointList.Count > 0)
        {
            transform.localPosition = Evaluate(pointList, 0, pointTime);
        }
        if (angleList.Count > 0)
        {
            transform.localEulerAngles = Evaluate(angleList, 0, angleTime);
        }
        if (scaleList.Count > 0)
        {
            transform.localScale = Evaluate(scaleList, 0, scaleTime);
        }
        // Like a tween, it runs whether the object is shown or not: one started on a hidden object
        // (which gets no Update) ends at once instead of waiting to end when the object is shown.
        if (!gameObject.activeInHierarchy)
        {
            pointElapsed = angleElapsed = scaleElapsed = float.MaxValue;
            Update();
        }
    }

    /// <summary>
    /// Stops every track where it is, without its end action.
    /// </summary>
    public void Stop()
    {
        pointPlaying = false;
        anglePlaying = false;
        scalePlaying = false;
    }

    private void Update()
    {
        float deltaTime = Time.deltaTime;
        if (pointPlaying)
        {
            pointElapsed += deltaTime;
            if (point && pointList.Count > 0)
            {
                transform.localPosition = Evaluate(pointList, pointElapsed, pointTime);
            }
            if (!point || pointElapsed >= Duration(pointList, pointTime))
            {
                pointPlaying = false;
                if (pointEndAction != null)
                {
                    pointEndAction();
                }
            }
        }
        if (anglePlaying)
        {
            angleElapsed += deltaTime;
            if (angleList.Count > 0)
            {
                transform.localEulerAngles = Evaluate(angleList, angleElapsed, angleTime);
            }
            if (angleElapsed >= Duration(angleList, angleTime))
            {
                anglePlaying = false;
                if (angleEndAction != null)
                {
                    angleEndAction();
                }
            }
        }
        if (scalePlaying)
        {
            scaleElapsed += deltaTime;
            if (scaleList.Count > 0)
            {
                transform.localScale = Evaluate(scaleList, scaleElapsed, scaleTime);
            }
            if (scaleElapsed >= Duration(scaleList, scaleTime))
            {
                scalePlaying = false;
                if (scaleEndAction != null)
                {
                    scaleEndAction();
                }
                if (isAutoHide && !pointPlaying && !anglePlaying)
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

    private static float Duration(List<Vector3> keys, float stepTime)
    {
        return keys.Count > 1 ? (keys.Count - 1) * stepTime : 0;
    }

    /// <summary>
    /// The value elapsed seconds into the track, each step between two keys taking stepTime.
    /// </summary>
    private Vector3 Evaluate(List<Vector3> keys, float elapsed, float stepTime)
    {
        int last = keys.Count - 1;
        if (last == 0 || stepTime <= 0 || elapsed >= last * stepTime)
        {
            return Key(keys, last);
        }
        int step = (int)(elapsed / stepTime);
        float t = (elapsed - step * stepTime) / stepTime;
        return Vector3.Lerp(Key(keys, step), Key(keys, step + 1), t);
    }

    private Vector3 Key(List<Vector3> keys, int index)
    {
        return isFoward ? keys[index] : keys[keys.Count - 1 - index];
    }
}
