/*
 * Shows the music and sound on/off switches. Awake loads the open and close labels, copies
 * AudioManager's mute states into the radio buttons and plays the opening animation. Clicks write
 * the new mute state back to AudioManager, and the back button plays the animation backward before
 * it deactivates the window.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class VoiceWindow : MonoBehaviour
{
    public CommonAnimation CommonAnimation;
    public bool voiceInitState;
    public GameObject backBtn, musicBtn, soundBtn;
    public RadioButton radioBtnM, radioBtnS;
    public Text musicOpenOrCloseTxt, soundOpenOrCloseTxt;
    string open;
    string close;
    private void Awake()
    {
        // The labels are loaded before RefreshStatu, which uses them for both texts.
        open = MultilingualManager.Instance.GetTextDescribeFromId("450600003");
        close = MultilingualManager.Instance.GetTextDescribeFromId("450600006");
        RefreshStatu();
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = true;
            CommonAnimation.scaleEndAction = null;
            CommonAnimation.Play();
        }
    }

    private void Start()
    {
        UGUIEventListener.Get(backBtn).onClick = (go) => { CloseClick(); };
        UGUIEventListener.Get(musicBtn).onClick = (go) => { MusicBtnClick(); };
        UGUIEventListener.Get(soundBtn).onClick = (go) => { SoundBtnClick(); };
    }
    //  关闭按钮
    private void CloseClick()
    {
        // The window is only deactivated from the animation's end callback, so with no animation
        // it stays open.
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                gameObject.SetActive(false);
            };
            CommonAnimation.Play();
        }
    }
    private void RefreshStatu()
    {
        // isTrue means the channel is on, the inverse of AudioManager's mute flag.
        radioBtnM.isTrue = !AudioManager.Instance.GetMusicMute();
        radioBtnS.isTrue = !AudioManager.Instance.GetSoundMute();
        musicOpenOrCloseTxt.text = radioBtnM.isTrue ? open : close;
        soundOpenOrCloseTxt.text = radioBtnS.isTrue ? open : close;
    }
    // 音乐
    private void MusicBtnClick()
    {
        UIUtils.Log("音乐状态：" + radioBtnM.isTrue);
        // Mute is set to the inverse of the radio button's current isTrue, and the label below
        // follows that same value.
        AudioManager.Instance.SetMusicMute(!radioBtnM.isTrue);
        musicOpenOrCloseTxt.text = radioBtnM.isTrue ? open : close;
    }
    // 音效
    private void SoundBtnClick()
    {
        UIUtils.Log("音效状态：" + radioBtnS.isTrue);
        AudioManager.Instance.SetSoundMute(!radioBtnS.isTrue);
        soundOpenOrCloseTxt.text = radioBtnS.isTrue ? open : close;
    }
}
