using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Plays SpriteFrames on the object's Image at FPS frames a second, from the first frame each
/// time the object is enabled or Rewind is called. Without Loop it stops on the last frame and
/// calls onPlayEndCall; a clip without frames ends at once.
/// </summary>
public class SequenceAnimation : MonoBehaviour
{
    public List<Sprite> SpriteFrames = new List<Sprite>();
    public float FPS = 10;
    public bool Loop;
    public UnityAction onPlayEndCall;

    private Image image;
    private int frameIndex;
    private float frameElapsed;
    private bool isPlaying;

    private void OnEnable()
    {
        Rewind();
    }

    /// <summary>
    /// Plays from the first frame.
    /// </summary>
    public void Rewind()
    {
        frameIndex = 0;
        frameElapsed = 0;
        isPlaying = true;
        ShowFrame();
    }

    /// <summary>
    /// Stops on the frame shown.
    /// </summary>
    public void Stop()
    {
        isPlaying = false;
    }

    private void Update()
    {
        if (!isPlaying)
        {
            return;
        }
        int count = SpriteFrames == null ? 0 : SpriteFrames.Count;
        if (count == 0)
        {
            if (!Loop)
            {
                End();
            }
            return;
        }
        if (FPS <= 0)
        {
            return;
        }
        frameElapsed += Time.deltaTime;
        float frameTime = 1f / FPS;
        while (frameElapsed >= frameTime)
        {
            frameElapsed -= frameTime;
            frameIndex++;
            if (frameIndex >= count)
            {
                if (!Loop)
                {
                    frameIndex = count - 1;
                    ShowFrame();
                    End();
                    return;
                }
                frameIndex = 0;
            }
        }
        ShowFrame();
    }

    private void End()
    {
        isPlaying = false;
        if (onPlayEndCall != null)
        {
            onPlayEndCall();
        }
    }

    private void ShowFrame()
    {
        if (SpriteFrames == null || frameIndex >= SpriteFrames.Count)
        {
            return;
        }
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        if (image != null)
        {
            image.sprite = SpriteFrames[frameIndex];
        }
    }
}
