/*
 * Plays looping background music and one-shot or looping sound effects on one persistent
 * GameObject, loading each clip from a bundle through BundleManager. Every AudioSource sits on
 * that object, and one of them is reused for music, so the mute setters can reach them all. The
 * mute flags are stored in PlayerPrefs as 1 or 0 and are applied to each source when it starts.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 音乐和音效。音频从包里加载（包名为 folder，音效未给包名时为 Common），
/// 音乐、音效的静音设置保存在 PlayerPrefs。
/// </summary>
public class AudioManager : MonoBehaviour
{
    static AudioManager _instance;

    public static AudioManager Instance
    {
        get
        {
            // Unity's null check is also true for a destroyed object, so a destroyed manager is
            // replaced by a new one that is kept across scene loads.
            if (_instance == null)
            {
                GameObject managerObj = new GameObject();
                _instance = managerObj.AddComponent<AudioManager>();
                managerObj.name = _instance.GetType().ToString();
                DontDestroyOnLoad(managerObj);
            }
            return _instance;
        }
    }

    const string MusicMuteKey = "MusicMute";
    const string SoundMuteKey = "SoundMute";

    AudioSource musicSource;

    /// <summary>
    /// 播放背景音乐（循环，替换当前音乐）
    /// </summary>
    public void PlayMusic(string musicName, string folder)
    {
        if (!musicSource)
        {
            musicSource = gameObject.AddComponent<AudioSource>();
            musicSource.loop = true;
        }
        // Swapping the clip on the same source stops the previous music, and the stored mute flag
        // is read again on every call.
        musicSource.clip = BundleManager.Instance.GetBundle(folder).LoadAsset<AudioClip>(musicName);
        musicSource.mute = GetMusicMute();
        musicSource.Play();
    }

    /// <summary>
    /// 播放音效，返回播放它的 AudioSource；不循环的音效播完后移除
    /// </summary>
    public AudioSource PlayTempSound(string soundName, string folder = null, bool isLoop = false, float pitch = 1, float volume = 1)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = BundleManager.Instance.GetBundle(string.IsNullOrEmpty(folder) ? "Common" : folder).LoadAsset<AudioClip>(soundName);
        source.loop = isLoop;
        source.pitch = pitch;
        source.volume = volume;
        source.mute = GetSoundMute();
        source.Play();
        if (!isLoop)
            StartCoroutine(RemoveSound(source));
        return source;
    }

    IEnumerator RemoveSound(AudioSource source)
    {
        // This waits in real time, so the time scale does not slow the removal; when the clip is
        // missing it waits zero seconds before the source is destroyed.
        yield return new WaitForSecondsRealtime(source.clip ? source.clip.length : 0f);
        Destroy(source);
    }

    public bool GetMusicMute()
    {
        return PlayerPrefs.GetInt(MusicMuteKey, 0) == 1;
    }

    public bool GetSoundMute()
    {
        return PlayerPrefs.GetInt(SoundMuteKey, 0) == 1;
    }

    public void SetMusicMute(bool mute)
    {
        PlayerPrefs.SetInt(MusicMuteKey, mute ? 1 : 0);
        if (musicSource)
            musicSource.mute = mute;
    }

    public void SetSoundMute(bool mute)
    {
        PlayerPrefs.SetInt(SoundMuteKey, mute ? 1 : 0);
        // Every source except the music one is a sound effect, and looping effects that are still
        // playing count too.
        foreach (AudioSource source in GetComponents<AudioSource>())
        {
            if (source != musicSource)
                source.mute = mute;
        }
    }
}
