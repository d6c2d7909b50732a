/*
 * Lists the games for one brain ability type and lets the player switch ability tabs. Init must
 * run first: it keys each tab's GameAbilityTag by its Type and registers the server reply
 * listeners. Choosing an ability updates the introduction and tab highlights and sends a list
 * request. The reply rebuilds the GameAbilityItem rows, and a level reset reply re-requests the
 * current ability's list.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using LitJson;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ChallengingTaskPage : MonoBehaviour
{
    #region 变量

    public GameObject IntroduceBtn;

    private CollegeTaskNode BaseNode;
    public MultilingualText Introduce;

    //技能列表
    public GameObject AbilityTypeNode;
    public GameObject AbilityItemClone;
    public GameObject AbilityListNode;
    /// <summary>
    /// Filled in BindListen from AbilityTypeNode's children. Two tabs with the same Type make
    /// Dictionary.Add throw, and a type with no tab makes the lookup in SendGetGameInfoList throw.
    /// </summary>
    private Dictionary<BRAIN_TYPE, GameAbilityTag> AbilityTypeDic;
    public BRAIN_TYPE CurAbility = BRAIN_TYPE.MEMORY;
    private List<GameAbilityItem> GameAbilityList;

    #region 帮助提示内容
    /// <summary>
    /// Multilingual id of the current ability's introduction. It is kept so the help button can
    /// show the full text, while the page shows a shortened one.
    /// </summary>
    private string tempTxtIntroduce;
    #endregion

    #endregion

    #region 方法
    public void Init(CollegeTaskNode collegeTaskNode)
    {
        BaseNode = collegeTaskNode;

        BindMsgEvent();
        BindListen();
        UGUIEventListener.Get(IntroduceBtn, "BtnClick").onClick = IntroduceBtnClick;
    }

    private void BindListen()
    {
        AbilityTypeDic = new Dictionary<BRAIN_TYPE, GameAbilityTag>();
        int abilityCount = AbilityTypeNode.transform.childCount;
        for (int i = 0; i < abilityCount; i++)
        {
            var item = AbilityTypeNode.transform.GetChild(i).GetComponent<GameAbilityTag>();
            item.SetProperty(this);
            AbilityTypeDic.Add(item.Type, item);
        }
    }

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_GAME_INFO_LIST_S2C, ReceiveGetGameInfoList);
        // A level change confirmed by the server triggers a fresh list for the current ability, so
        // the rows show the new level.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.RESET_GAME_LEVEL_S2C, (msg) => 
        {
            SendGetGameInfoList(CurAbility);
        });
    }

    public void Close()
    {
        ClearGameAbility();
        GameAbilityList = null;
    }

    /// <summary>
    /// Showing the page always sends a request, with MEMORY as the default type. Hiding it destroys
    /// the rows.
    /// </summary>
    public void SetActive(bool isActivity, BRAIN_TYPE brainType = BRAIN_TYPE.MEMORY)
    {
        if (isActivity)
        {
            BaseNode.SetTittle("250400002");
            SendGetGameInfoList(brainType);
        }
        else
        {
            ClearGameAbility();
        }

        gameObject.SetActive(isActivity);
    }

    /// <summary>
    /// Clicking the tab that is already current sends nothing.
    /// </summary>
    public void OnSelectGameAbility(BRAIN_TYPE _type)
    {
        if (CurAbility != _type)
        {
            SendGetGameInfoList(_type);
        }
    }

    /// <summary>
    /// Updates the introduction, the tab highlight, CurAbility and GameManager.brainType, and turns
    /// the tab's Toggle on, all before sending GET_GAME_INFO_LIST_C2S. The rows change only when
    /// the reply arrives.
    /// </summary>
    private void SendGetGameInfoList(BRAIN_TYPE _type)
    {
        SetIntroduce(_type);
        ToggleStatus(_type);
        CurAbility = _type;
        GameManager.Instance.brainType = _type;

        AbilityTypeDic[_type].Toggle.isOn = true;

        Msg_C2S msg = new Msg_C2S()
        {
            protoId = ProtoId.GET_GAME_INFO_LIST_C2S,
            getGameInfoList_C2S = new GetGameInfoList_C2S()
            {
                brainType = _type
            }
        };
        MessageProcessor.SendMessage(msg);
    }
    /// <summary>
    /// For the tab matching _type, turns on both Light and its first child. For every other tab it
    /// turns off only that child.
    /// </summary>
    public void ToggleStatus(BRAIN_TYPE _type) 
    { 
        int abilityCount = AbilityTypeNode.transform.childCount;
        for (int i = 0; i < abilityCount; i++)
        {
            BRAIN_TYPE type = AbilityTypeNode.transform.GetChild(i).GetComponent<GameAbilityTag>().Type;
            if (_type == type)
            {
                AbilityTypeNode.transform.GetChild(i).transform.Find("Light").gameObject.SetActive(true);
                AbilityTypeNode.transform.GetChild(i).transform.Find("Light").gameObject.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                AbilityTypeNode.transform.GetChild(i).transform.Find("Light").GetChild(0).gameObject.SetActive(false);
            }
        }
    }
    //帮助提示
    private void IntroduceBtnClick(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500005", tempTxtIntroduce);
    }
    
    /// <summary>
    /// Finds the config row whose AbilityID equals the enum's numeric value. If there is none, the
    /// previous introduction stays. The displayed text is shortened to 64.
    /// </summary>
    private void SetIntroduce(BRAIN_TYPE _type)
    {
        JsonData gameAbilityConfig = ConfigCache.Instance.GetCacheData("GameAbilityConfig");

        JsonData gameAbilityData = MiscUtils.MathJsonByIndex(gameAbilityConfig, ((int)_type).ToString(), "AbilityID");
        if(gameAbilityData is null)
        {
            return;
        }
        tempTxtIntroduce = gameAbilityData["AbilityIntroduce"].ToString();
        string introduce = MultilingualManager.Instance.GetTextDescribeFromId(tempTxtIntroduce);
        Introduce.SetMultilingualID(MiscUtils.ReduceStringToLength(introduce, 64));
    }

    /// <summary>
    /// Each row is named by its index and parented without keeping its world position, so
    /// AbilityListNode drives the layout.
    /// </summary>
    private void FlushGameAbility(GetGameInfoList_S2C _data)
    {
        ClearGameAbility();

        for (int i = 0; i < _data.gameInfo.Count; i++)
        {
            var abilityItem = GameObject.Instantiate(AbilityItemClone);
            abilityItem.name = i.ToString();
            abilityItem.transform.SetParent(AbilityListNode.transform, false);

            var abilityData = abilityItem.GetComponent<GameAbilityItem>();
            abilityData.Init();
            abilityData.SetProperty(_data.gameInfo[i]);
            GameAbilityList.Add(abilityData);
        }
    }

    /// <summary>
    /// Destroys the rows' GameObjects and empties the list. On first use it only creates the list,
    /// which FlushGameAbility needs before it adds rows.
    /// </summary>
    private void ClearGameAbility()
    {
        if (GameAbilityList is null)
        {
            GameAbilityList = new List<GameAbilityItem>();
        }
        else
        {
            for (int i = 0; i < GameAbilityList.Count; i++)
            {
                Destroy(GameAbilityList[i].gameObject);
            }
        }
        GameAbilityList.Clear();
    }
    #endregion

    #region 消息回调
    /// <summary>
    /// Replies flagged isAllRecord are ignored and leave the current rows as they are.
    /// </summary>
    private void ReceiveGetGameInfoList(Msg_S2C msg)
    {
        if (!msg.getGameInfoList_S2C.isAllRecord)
        {
            FlushGameAbility(msg.getGameInfoList_S2C);
        }
    }
    #endregion
}
