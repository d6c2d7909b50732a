/*
 * Lets the player pick an avatar from a list of toggles whose object names are the avatar keys,
 * then sends the chosen key to the server once the panel's closing animation ends. Awake marks the
 * toggle matching the current sprite's name and wires the value-change listeners, and each toggle
 * switched on overwrites _headUrl. The UPDATE_HEAD_URL_S2C reply writes the new key and sprite
 * into UserInfoModel, then refreshes the user info node and the main page if it is showing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ResetHeadPanl : MonoBehaviour
{
    public UserInfoNode UserInfoNode;
    public CommonAnimation CommonAnimation;

    public GameObject closeBtn;
    public GameObject confirmBtn;
    public GameObject addBtn;

    /// <summary>
    /// Key sent on confirm. If Judge finds no toggle whose name matches the current sprite name,
    /// this stays null until a toggle is switched on or a reply arrives.
    /// </summary>
    string _headUrl;
    public List<GameObject> list;

    private void Awake()
    {
        BindMsgEvent();
        BtnClick();
        // Listeners are added only after the initial isOn is set, so the current avatar's toggle
        // is marked on without running ChangeToggleStatus; Judge sets _headUrl for it directly.
        Judge();
    }

    void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.UPDATE_HEAD_URL_S2C, UpdateHeadUrl);
    }

    void BtnClick()
    {
        UGUIEventListener.Get(closeBtn, "BtnClick").onClick = CloseBtnClick;
        UGUIEventListener.Get(confirmBtn, "BtnClick").onClick = ConfirmBtnClick;
        // The tip text is looked up once here and captured by the closure, so every add-button
        // click shows the same string.
        String developing = MultilingualManager.Instance.GetTextDescribeFromId("150100001");
        UGUIEventListener.Get(addBtn, "BtnClick").onClick = (go) => {
            TipManager.Instance.OpenTip(TipType.SimpleTip, developing);
        };
    }

    void Judge()
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].name == UserInfoModel.Instance.headImg.name)
            {
                list[i].GetComponent<Toggle>().isOn = true;
                _headUrl = list[i].name;
            }

            ToggleBtnClick(list[i].GetComponent<Toggle>());
        }
    }

    void ToggleBtnClick(Toggle toggle)
    {
        // The listener ignores the new bool and reads toggle.isOn in ChangeToggleStatus, so both
        // switching on and switching off reach it.
        toggle.GetComponent<Toggle>().onValueChanged.AddListener((bool b) => {
            ChangeToggleStatus(toggle);
        });
    }

    void ChangeToggleStatus(Toggle toggle)
    {
        if (toggle.isOn)
        {
            // _headUrl starts as the current avatar's toggle name and changes when a toggle is
            // switched on by the player or a server reply arrives.
            _headUrl = toggle.name;
            toggle.transform.GetChild(0).gameObject.SetActive(true);
            toggle.transform.Find("SelectMark").GetComponent<CommonAnimation>().Play();
            toggle.transform.Find("SelectMark").GetComponent<CommonAnimation>().isAutoPlay = true;
        }
        else
        {
            toggle.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    void ConfirmBtnClick(GameObject go)
    {
        // Plays the panel animation in reverse, and the update is sent and the panel hidden only
        // in scaleEndAction, after the animation finishes. If no CommonAnimation is assigned, the
        // click does nothing and nothing is sent.
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            // Assigning scaleEndAction replaces any earlier callback, such as the one
            // CloseBtnClick sets.
            CommonAnimation.scaleEndAction = () =>
            {
                SendMessageUpdateHeadUrl();
                gameObject.SetActive(false);
            };
            CommonAnimation.Play();
        }
    }

    void CloseBtnClick(GameObject go)
    {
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

    void SendMessageUpdateHeadUrl()
    {
        Msg_C2S msg = new Msg_C2S
        {
            protoId = ProtoId.UPDATE_HEAD_URL_C2S,
            updateHeadUrl_C2S = new UpdateHeadUrl_C2S
            {
                headUrl = _headUrl
            }
        };

        MessageProcessor.SendMessage(msg);
    }

    void UpdateHeadUrl(Msg_S2C msg)
    {
        UpdateHeadUrl_S2C updateHeadUrl_S2C = msg.updateHeadUrl_S2C;
        // The server's key overwrites the local choice, the model's sprite and the stored URL.
        _headUrl = updateHeadUrl_S2C.headUrl;
        UserInfoModel.Instance.headImg = RuntimeTool.GetHeadSprite(updateHeadUrl_S2C.headUrl);
        UserInfoModel.Instance.headImgUrl = updateHeadUrl_S2C.headUrl;
        UserInfoNode.RefreshUserInfo(UserInfoModel.Instance);

        // 刷新主界面头像
        MainPage mainPage = PageManager.Instance.CurrentPage as MainPage;
        // The cast gives null when the current page is not a MainPage, so only a showing main page
        // is refreshed.
        if (mainPage)
        {
            mainPage.RefreshUserInfo();
        }
    }
}
