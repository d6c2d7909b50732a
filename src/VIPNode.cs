/*
 * Coordinates the VIP screen: it loads the vipconfig rows, requests the player's VIP info on
 * Start, and on replies feeds the top bar and rebuilds the tier pages. currentPageIndex is the
 * 1-based tier shown in the centre. The arrows move it one step while no slide is running and
 * toggle their own visibility at the ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using protocol;
using LitJson;
using DG.Tweening;
using XLua;

[Hotfix]
public class VIPNode : MonoBehaviour  {
    public VIPTop vipTop;
    public VIPContent vipContent;

    public GameObject leftBtn;
    public GameObject rightBtn;
    /// <summary>
    /// The setter maps 0 to 1 so a player without VIP opens on the first tier; Start writes the
    /// backing field directly and skips this mapping.
    /// </summary>
    public int currentPageIndex
    {
        get
        {
            return _currentPageIndex;
        }
        set
        {
            if (value == 0)//等级为0时，默认等级1
            {
                value = 1;
            }
            _currentPageIndex = value;
        }
    }
    private int _currentPageIndex ;//当前页面

    [HideInInspector]
    public JsonData jsonDate;
    /// <summary>
    /// Set by VIPContent when a slide starts and cleared when it ends; arrow clicks are ignored
    /// while true.
    /// </summary>
    public bool isMove = false;

    private RectTransform thisRectTf;
    private void Awake()
    {
        BindMsgEvent();

        thisRectTf = PageManager.Instance.GetComponent<RectTransform>();

        jsonDate = BundleManager.Instance.GetJsonData("vipconfig", "Common");

        UGUIEventListener.Get(rightBtn, "BtnClick").onClick += (GameObject a) => {
            RightBtnOnClick();
        };
        UGUIEventListener.Get(leftBtn, "BtnClick").onClick += (GameObject a) => {
            LeftBtnOnClick();
        };

    }

    private void Start()
    {
        SendMessageUserVipInfo();
        _currentPageIndex = UserInfoModel.Instance.vipLevel;
    }

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.VIP_STATUS_LIST_S2C, VipStatusList);
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.USER_VIP_INFO_S2C, UserVipInfo);

    }
    /// <summary>
    /// 左边按钮点击
    /// </summary>
    private void LeftBtnOnClick()
    {
        if (isMove == false && _currentPageIndex > 1)
        {
            // Postfix decrement passes the old page number, e.g. from 3 VIPContent slides page 3
            // right and page 2 into the centre, and the index becomes 2.
            vipContent.OnButtonClick(jsonDate, thisRectTf.rect.width, _currentPageIndex--, -1);
        }

        RefreshBtnShowHide();
    }
    /// <summary>
    /// 右边按钮点击
    /// </summary>
    private void RightBtnOnClick()
    {

        if (isMove == false && _currentPageIndex < jsonDate.Count)
        {
            // Same pattern as the left arrow: from 3, page 3 slides out left, page 4 slides in,
            // and the index becomes 4.
            vipContent.OnButtonClick(jsonDate, thisRectTf.rect.width, _currentPageIndex++, 1);
        }

        RefreshBtnShowHide();
    }
    /// <summary>
    /// 刷新按钮显现和消失
    /// </summary>
    public void RefreshBtnShowHide()
    {
        // Both arrows show between the ends and only the right arrow at 1; any other value,
        // including the last tier, shows only the left arrow.
        if (_currentPageIndex > 1 && _currentPageIndex < jsonDate.Count)
        {
            rightBtn.gameObject.SetActive(true);
            leftBtn.gameObject.SetActive(true);
        }
        else if (_currentPageIndex == 1)
        {
            leftBtn.gameObject.SetActive(false);
            rightBtn.gameObject.SetActive(true);
        }
        else
        {
            leftBtn.gameObject.SetActive(true);
            rightBtn.gameObject.SetActive(false);
        }
    }


    public void SendMessageVipStatusList()
    {
        MessageProcessor.SendMessage(ProtoId.VIP_STATUS_LIST_C2S);

    }


    private void SendMessageUserVipInfo()
    {
        MessageProcessor.SendMessage(ProtoId.USER_VIP_INFO_C2S);
    }

    /// <summary>
    /// 消息接收
    /// </summary>
    /// <param name="msg"></param>
    private void VipStatusList(Msg_S2C msg)
    {
        VipStatusList_S2C vipsTatuslist = msg.vipStatusList_S2C;

        // Pages are rebuilt around the current index, which GetVipGiftsSuccess in a LevelPage may
        // have changed.
        vipContent.InitPage(_currentPageIndex, thisRectTf.rect.width, vipsTatuslist.item);
        RefreshBtnShowHide();
    }

    private void UserVipInfo(Msg_S2C msg)
    {
        UserVipInfo_S2C userVipInfoMsg = msg.userVipInfo_S2C;
        vipTop.InitVipTopData(userVipInfoMsg.lv, userVipInfoMsg.payCount, userVipInfoMsg.progress, userVipInfoMsg.remainderPayCount);
        // The reply's level also picks the centred page, going through the setter's 0-to-1
        // mapping.
        currentPageIndex = userVipInfoMsg.lv;
        RefreshBtnShowHide();
    }
}
