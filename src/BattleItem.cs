/*
 * Shows one group-match entry in the sign-up list. SetProperty fills it from a config row and a
 * server item, and RefreshSignUpState chooses which of the sign-up, cancel-sign-up and give-up
 * buttons appear. Init must run first, because it links the owning SignUpPage, joins the page's
 * toggle group and wires the buttons. Selecting the toggle reports the item to the page. The
 * buttons call MatchManager, and the two cancel actions do so only after a confirmation tip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.UI;
using protocol;
using UnityEngine.Events;
using XLua;
[Hotfix]
public class BattleItem : MonoBehaviour
{
    private SignUpPage Page;
    public GameObject BgTextBtn;
    public Image DisPlay;
    public Image ConsumeIcon;
    public MultilingualText BattleTittle;
    public MultilingualText BattleInfo;
    public MultilingualText MemberNum;
    public Text ConsumeNum;
    public GameObject BtnSignUp;
    public GameObject BtnCancelSignUp;
    public GameObject BtnCancelBattle;
    public GameObject BattleState;
    public Toggle toggle;
    public List<CommonReward> RewardList;//奖励
    public int BattleID;
    public int Weight;
    public MatchStatus State;
    private string signUpCaption;

    public void Init(SignUpPage _page)
    {
        this.Page = _page;
        toggle.onValueChanged.AddListener(OnSelect);
        toggle.group = _page.BattleToggleGroup;
        UGUIEventListener.Get(BtnSignUp, "BtnClick").onClick = OnSignUp;
        UGUIEventListener.Get(BtnCancelSignUp, "BtnClick").onClick = OnCancelSignUp;
        UGUIEventListener.Get(BtnCancelBattle, "BtnClick").onClick = OnCancelBattle;
    }
 
    void OnDestroy()
    {
        RewardList = null;
    }
    public void SetProperty(LitJson.JsonData _config, GroupMatchesItem groupMatchesItem)
    {
        RewardList = groupMatchesItem.commonReward;
        BattleID = groupMatchesItem.id;
        // Weight, TimeDim and the weekday values are read with int.Parse, so a non-numeric config
        // value throws and the rest of the item is left unfilled.
        Weight = int.Parse(_config["Weight"].ToString());
        DisPlay.GetComponent<TextTip>().tipContent = MultilingualManager.Instance.GetTextDescribeFromId(_config["BattleTips"].ToString());
        DisPlay.sprite = MatchManager.Instance.GetSignUpDisPlay(_config["DisPlay"].ToString());			
        BattleTittle.SetMultilingualID(_config["Title"].ToString());
        int timeDim = int.Parse(_config["TimeDim"].ToString());
        // TimeDim 1 lists weekdays in a comma-separated Time, and seven or more entries show one
        // fixed text instead of the days. For "1,3,5", each of the three values goes through
        // Page.ConvertsWeek and is appended after text 450800011.
        if (timeDim == 1)
        {//按周
            String[] configTime = _config["Time"].ToString().Split(',');
            if (configTime.Length >=7)
            {
                BattleInfo.SetMultilingualID("450800019");
            }
            else
            {
                string _str = string.Empty;
                for (int i = 0; i < configTime.Length; i++)
                {
                    _str += Page.ConvertsWeek(int.Parse(configTime[i]));
                }
                BattleInfo.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450800011")+ _str);
            }
        }
        else if (timeDim == 2)
        {//按晚
            // TimeDim 2 expects Time as ';'-separated entries, each with at least three
            // ','-separated parts. Each entry is formatted with text 200200028, and only the first
            // two go into text 200200027. For "a,b,c;d,e,f", both entries appear.
            String[] configTime = _config["Time"].ToString().Split(';');
            for (int i = 0; i < configTime.Length; i++)
            {
                string[] Date = configTime[i].Split(',');						
                configTime[i] = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("200200028"), Date[0], Date[1], Date[2]);
            }
            BattleInfo.SetText(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("200200027"), configTime[0], configTime[1]));
        }	
      
        // Member count, cost and status are applied for every TimeDim value, including values that
        // set no schedule text.
        SetMemberNum(groupMatchesItem.userCount);
        SetConsume(groupMatchesItem.consumeMoney);
        RefreshSignUpState(groupMatchesItem.status);
    }
    void SetConsume(CommonReward consumeMoney)
    {
        Sprite sprite = PropManager.Instance.GetIcon(consumeMoney.itemId.ToString(),
            consumeMoney.itemType.ToString());
        if (sprite != null)
        {
            ConsumeIcon.sprite = sprite;
        }			
        ConsumeNum.text = consumeMoney.num.ToString();
    }

   public void SetMemberNum(int userCount)
    {
        MemberNum.SetText(userCount.ToString());
    }
    /// <summary>
    /// Each call first resets the sign-up button to its enabled blue look, white text and saved
    /// caption. This way a status that follows DISANBLE does not keep the greyed state.
    /// </summary>
    public void RefreshSignUpState(MatchStatus status)
	{
        State = status;
        Button btn = BtnSignUp.GetComponent<Button>();
        Image img = BtnSignUp.GetComponent<Image>();
        img.color = new Color(0f, 185f / 255f, 1f, 255f / 255f);
        MultilingualText txtBtn = btn.transform.GetComponentInChildren<MultilingualText>();
        txtBtn.color = Color.white;
        // The caption from before any DISANBLE change is kept, so a later status can put it back.
        if (signUpCaption == null)
        {
            signUpCaption = txtBtn.text;
        }
        btn.interactable = true;
        txtBtn.SetText(signUpCaption);
		// A status not listed here keeps the reset button look but leaves the visibility of all
		// four objects as it was.
		switch (status)
		{
            case MatchStatus.NORMAL:
                BtnSignUp.SetActive(true);
                BtnCancelSignUp.SetActive(false);
                BtnCancelBattle.SetActive(false);
                BattleState.SetActive(false);
                break;
            case MatchStatus.PLAYING:
                BtnSignUp.SetActive(false);
                BtnCancelSignUp.SetActive(false);
                BtnCancelBattle.SetActive(true);
                BattleState.SetActive(true);
                break;
            case MatchStatus.READY:
                BtnSignUp.SetActive(false);
                BtnCancelSignUp.SetActive(true);
                BtnCancelBattle.SetActive(false);
                BattleState.SetActive(false);
                break;
            case MatchStatus.DISANBLE://未满足参加条件
                btn.interactable = false;
                img.color = new Color(177f/ 255f, 177f / 255f, 177f / 255f, 255f );
                txtBtn.SetMultilingualID("450100052");
                txtBtn.color = new Color(218f / 255f, 218f / 255f, 218f / 255f, 0.5f);
                BtnSignUp.SetActive(true);
                BtnCancelSignUp.SetActive(false);
                BtnCancelBattle.SetActive(false);
                BattleState.SetActive(false);
                break;
			default:break;
		}
	}
    /// <summary>
    /// Only a toggle turning on reports to the page, so the item the group switches off sends
    /// nothing.
    /// </summary>
    void OnSelect(bool _res)
	{
		if(_res)
		{
			Page.SelectBattleItem(this);
		}
	}
    void OnCancelBattle(GameObject go)
    {
        Debug.Log("放弃比赛");

        // After confirmation, the item sets itself back to NORMAL locally and hides the sign-up
        // tips node, without asking the page to reload.
        TipManager.Instance.OpenTip(TipType.ChooseTip, MultilingualManager.Instance.GetTextDescribeFromId("200200038"), 0, () =>
        {
            MatchManager.Instance.GiveUpBattle();
            SignUpTipsNode.IsShow(false);
            RefreshSignUpState(MatchStatus.NORMAL);
        });
    }
    void OnCancelSignUp(GameObject go)
    {
        // Unlike giving up, cancelling a sign-up refreshes the state by having the page request
        // the whole list again.
        TipManager.Instance.OpenTip(TipType.ChooseTip, MultilingualManager.Instance.GetTextDescribeFromId("200200035"), 0, () =>
        {
            MatchManager.Instance.CancelSignUpBattle(this.BattleID);
            this.Page.RequestSignUpList();
        });
    }
    void OnSignUp(GameObject go)
    {
        // No local state changes here; the buttons change only when RefreshSignUpState is called
        // again.
        MatchManager.Instance.SignUpBattle(this.BattleID);
    }
}
