/*
 * Opens the settings node with its scale animation played forward. A close plays the animation
 * backward and calls the base Close only when that animation ends.
 */
using UnityEngine.Events;
using UnityEngine;
using XLua;

[Hotfix]
public class SettingNode : Node
{
    public CommonAnimation CommonAnimation;
    public GameObject setBtnsWindow;

    public override void Open()
    {
        base.Open();
        setBtnsWindow.GetComponent<SetButtons>().OpenAnim(CommonAnimation);
    }
    public override void Close(bool isOpenLast = true)
    {
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () => { base.Close(isOpenLast); };
            CommonAnimation.Play();
        }
    }
}
