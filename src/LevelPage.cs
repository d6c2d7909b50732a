/*
 * Builds and drives one VIP tier page: its config row fills the level title, gift tooltip and
 * numbered buff list, and the server's status list decides whether the claim button, a received
 * label or a locked label shows. Clicking claim sends a gift request for this page's level. Every
 * page registers for the same success message, so each page ignores successes for other levels. On
 * a matching success it spawns gift items into the reward panel, marks itself received and shows
 * the panel. Confirming then asks VIPNode for a fresh status list, which rebuilds all pages.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
using protocol;
using XLua;


/// <summary>
/// One page per tier. Each page listens for the gift-claim success message itself and handles
/// only a success whose reported level matches its own tier.
/// </summary>
[Hotfix]
public class LevelPage : MonoBehaviour  {

    public VIPNode VIPNode;
    public Text vipLevelText;
    public Text descripeText;
    public GameObject receiveBtn;
    public GameObject receivedSuccessBtn;
    public Text vipGiftTipLevelTxt;
    public GameObject needReceiveIcon;
    public GameObject receivedSuccessIcon;
    public GameObject giftPrefab;
    public GameObject ShowGiftPanl;
    public Transform giftPrefabParent;
    public GameObject showGiftConfirmBtn;
    public GameObject receivedIcon;
    public GameObject pullDownIcon;

    public GameObject roundLight;
    public GameObject starlight;

    /// <summary>
    /// Tier level parsed from the config row's Lv field; it is the level sent in claim requests and
    /// the filter for success messages.
    /// </summary>
    private int Lv; //等级
    /// <summary>
    /// Set from the server status list and after a successful claim; while true the claim button
    /// sends nothing.
    /// </summary>
    private bool isReceived;//是否已领取

    /// <summary>
    /// Buff types with a positive value for this tier; filled in InitLevelPageBottomData and read
    /// there to build the numbered description.
    /// </summary>
    private Dictionary<BuffType, float> vipBuffDic;
    private void Awake()
    {
        UGUIEventListener.Get(receiveBtn, "BtnClick").onClick = ReceivedBtnClick;
        // Clicking the reward panel itself only closes it, without requesting a status refresh or
        // clearing the spawned gift items.
        UGUIEventListener.Get(ShowGiftPanl, "BtnClick").onClick = (GameObject go) =>
        {
            ShowGiftPanl.SetActive(false);
        };
        UGUIEventListener.Get(showGiftConfirmBtn, "BtnClick").onClick = ShowGiftConfirmClick;

        // Registered by every page instance, so each page receives every claim success and
        // GetVipGiftsSuccess has to filter by level.
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.GET_VIP_GIFTS_SUCCESS_S2C, GetVipGiftsSuccess);

        vipBuffDic = new Dictionary<BuffType, float>();
    }

    public void InitLevelPageBottomData( JsonData vipJsonData, List<VipStatus> vipStatusList)
    {
        // Count here is the number of fields in this tier's config row, not the number of gifts.
        if (vipJsonData.Count > 3)
        {
            pullDownIcon.SetActive(true);
        }
        Lv = int.Parse(vipJsonData.TryGetString("Lv"));
        vipLevelText.text = string.Format("VIP{0}", Lv);

        string gifts = vipJsonData.TryGetString("Gifts");
        // Gifts is a semicolon-separated list of id,count pairs, e.g. "101,2;102,5" gives two
        // entries with ids 101 and 102.
        string[] giftStrSplit = gifts.Split(';');

        string giftTipStr = string.Empty;
        for (int i = 0; i < giftStrSplit.Length; i++)
        {
            //被拼接符号
            string[] giftIdAndCount = giftStrSplit[i].Split(new char[] { ',' });


            // Entries after the first are prefixed with a newline so the tooltip shows one gift
            // per line.
            if (i > 0)
            {
                giftTipStr = giftTipStr + "\n" + SetGiftTextTips(giftIdAndCount[0], giftIdAndCount[1]);
            }
            else
            {
                giftTipStr += SetGiftTextTips(giftIdAndCount[0], giftIdAndCount[1]);
            }
        }
        // Appended to whatever tooltip text is already set on the component.
        needReceiveIcon.GetComponent<TextTip>().tipContent +=  giftTipStr;

        // Each fractional addition is scaled by 100 before display, e.g. 0.05 becomes 5;
        // PowerAddition below is parsed as an integer and not scaled.
        float shopAddition = float.Parse(vipJsonData.TryGetString("ShopAddition")) * 100f;
        AddBuffDic(BuffType.SHOP_ADDITION, shopAddition);
        float expAddition = float.Parse(vipJsonData.TryGetString("ExpAddition")) * 100f;
        AddBuffDic(BuffType.EXP_ADDITION, expAddition);
        float scoreAddition = float.Parse(vipJsonData.TryGetString("ScoreAddition")) * 100f;
        AddBuffDic(BuffType.SCORE_ADDITION, scoreAddition);
        float goldAddition = float.Parse(vipJsonData.TryGetString("GoldAddition")) * 100f;
        AddBuffDic(BuffType.GOLD_ADDITION, goldAddition);
        float diamondAddition = float.Parse(vipJsonData.TryGetString("DiamondAddition")) * 100f;
        AddBuffDic(BuffType.DIAMOND_ADDITION, diamondAddition);
        float badgeAddition = float.Parse(vipJsonData.TryGetString("BadgeAddition")) * 100f;
        AddBuffDic(BuffType.BADGE_ADDITION, badgeAddition);
        int powerAddition = int.Parse(vipJsonData.TryGetString("PowerAddition"));
        AddBuffDic(BuffType.POWER_ADDITION, powerAddition);

        // Only positive buffs were recorded, so a tier with none leaves descripeText unchanged.
        if (vipBuffDic.Count != 0)
        {
            string vipDescrip1 = string.Empty;
            string vipDescrip2 = string.Empty;
            int j = 0;
            foreach (var item in vipBuffDic.Keys)
            {
                switch (item)
                {
                    case BuffType.SCORE_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300009"), scoreAddition);
                        break;
                    case BuffType.GOLD_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300010"), goldAddition);
                        break;
                    case BuffType.EXP_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300008"), expAddition); 
                        break;
                    case BuffType.DIAMOND_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300011"), diamondAddition);
                        break;
                    case BuffType.BADGE_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300012"), badgeAddition);
                        break;
                    case BuffType.SHOP_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300007"), shopAddition);
                        break;
                    case BuffType.POWER_ADDITION:
                        vipDescrip1 = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("350300013"), powerAddition);
                        break;
                    default:
                        break;
                }
                // Lines are numbered from 1 in dictionary enumeration order, giving text like
                // "1.<buff>\n2.<buff>\n".
                j = j + 1;
                vipDescrip2 = vipDescrip2 + j + "." + vipDescrip1 + "\n";
            }
            descripeText.text = vipDescrip2;
        }

    }

    /// <summary>
    /// Zero or negative values are skipped; Dictionary.Add throws on a duplicate key, so each buff
    /// type can be recorded only once per page instance.
    /// </summary>
    private void AddBuffDic(BuffType buffType, float addition)
    {
        if (addition > 0)
        {
            vipBuffDic.Add(buffType, addition);
        }
    }

    private string SetGiftTextTips(string giftId,string giftCount)
    {
        string giftName = MultilingualManager.Instance.GetTextDescribeFromId("350300019");
        // The localized template receives the prop name as its first argument and the raw count
        // string as its second.
        return  string.Format(giftName, PropManager.Instance.GetPropName((giftId).ToString()),  giftCount);
    }

    public void VIPStatusList(int level,  List<VipStatus> vipStatusList)//展示VIP状态列表
    {
       
        // Scans the whole list; if no entry has this level, the tip label, received flag and
        // buttons keep their previous state.
        for (int i = 0; i < vipStatusList.Count; i++)
        {
            if (level == vipStatusList[i].lv)
            {
                string textTips = MultilingualManager.Instance.GetTextDescribeFromId("350300002");
                vipGiftTipLevelTxt.text = string.Format(textTips, vipStatusList[i].lv.ToString());
                isReceived = vipStatusList[i].isReceive;
                receivedIcon.SetActive(vipStatusList[i].isReceive);

                JudgeBtnStatus(vipStatusList[i].lv);
            }
        }
    }

    /// <summary>
    /// 判断领取按钮状态
    /// </summary>
    private void JudgeBtnStatus(int level)
    {
        // Three states: already claimed shows the label button and hides the glow effects,
        // unlocked by the player's VIP level shows the claim button, otherwise a locked label
        // replaces the claim button.
        if (isReceived)
        {
            receiveBtn.SetActive(false);
            receivedSuccessBtn.SetActive(true);
            receivedSuccessBtn.GetComponentInChildren<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("250200010");
            receivedIcon.SetActive(true);

            roundLight.SetActive(false);
            starlight.SetActive(false);
        }
        else if (level <= UserInfoModel.Instance.vipLevel)
        {
            receiveBtn.SetActive(true);
            receivedSuccessBtn.SetActive(false);
        }
        else
        {
            receiveBtn.SetActive(false);
            receivedSuccessBtn.SetActive(true);
            receivedSuccessBtn.GetComponentInChildren<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("450100052");
        }

        // Runs for all three states, so the tooltip icon shows only while the gift is unclaimed.
        receivedSuccessIcon.SetActive(isReceived);
        needReceiveIcon.SetActive(!isReceived);
    }

    private void GetTargetVipGift(string vip)//获取vip每日礼包
    {
        // Looks up this level's config row by the level string and uses the first result's Gifts
        // list, in the same id,count format as the tooltip.
        JsonData targetJson= MiscUtils.MathJsonByIndex(VIPNode.jsonDate, vip);
        if (targetJson != null)
        {
            targetJson = targetJson[0];

            string gifts = targetJson.TryGetString("Gifts");
            string[] giftStrSplit = gifts.Split(';');

            for (int i = 0; i < giftStrSplit.Length; i++)
            {
                string[] giftIdAndCount = giftStrSplit[i].Split(new char[] { ',' });
                ShowReceiveResult(giftIdAndCount[0], giftIdAndCount[1]);
            }
        }
    }

    public void ShowReceiveResult(string giftId, string giftCount)
    {
      // Relies on the prefab layout: child 1 is the icon image, child 2 the count text and child 3
      // the name text.
      GameObject go =  GameObject.Instantiate(giftPrefab, giftPrefabParent);
        go.transform.GetChild(1).GetComponent<Image>().sprite = PropManager.Instance.GetIcon(giftId.ToString(), "0");
        go.transform.GetChild(2).GetComponent<Text>().text = giftCount;
        go.transform.GetChild(3).GetComponent<Text>().text = PropManager.Instance.GetPropName(giftId.ToString());
    }

    /// <summary>
    /// 点击领取按钮
    /// </summary>
    private void ReceivedBtnClick(GameObject go)
    {
        // Guards only on the local flag; whether the button is visible at all is decided
        // separately in JudgeBtnStatus.
        if (isReceived == false)
        {
            SendMessageGetVipGifts(Lv);
        }
    }

    private void ShowGiftConfirmClick(GameObject go)
    {
        // The reply to this request makes VIPNode rebuild every page through VIPContent.InitPage,
        // centred on the level stored by GetVipGiftsSuccess.
        VIPNode.SendMessageVipStatusList();
        ShowGiftPanl.gameObject.SetActive(false);
        ClearGiftItem();
    }

    public void SendMessageGetVipGifts(int level)//发送领取礼包消息
    {
        Msg_C2S msg = new Msg_C2S();
        msg.protoId = ProtoId.GET_VIP_GIFTS_C2S;
        GetVipGifts_C2S getVipGifts_C2S = new GetVipGifts_C2S();
        getVipGifts_C2S.lv = level;
        msg.getVipGifts_C2S = getVipGifts_C2S;
        MessageProcessor.SendMessage(msg);
    }

    private void GetVipGiftsSuccess(Msg_S2C msg)
    {
        GetVipGiftsSuccess_S2C successMsg = msg.getVipGiftsSuccess_S2C;
        if (successMsg.lv != Lv)
        {
            return;
        }
        // Stored so the page rebuild after confirming keeps this tier's page centred.
        VIPNode.currentPageIndex = successMsg.lv;
        GetTargetVipGift((successMsg.lv).ToString());
        // Set before JudgeBtnStatus so that it selects the claimed state.
        isReceived = true;
        JudgeBtnStatus(successMsg.lv);
        ShowGiftPanl.SetActive(true);
    }

    private void ClearGiftItem()
    {
        // Destroy is deferred to the end of the frame, so childCount stays constant while the loop
        // runs and every item is removed.
        for (int i = 0; i < giftPrefabParent.childCount; i++)
        {
            Destroy(giftPrefabParent.GetChild(i).gameObject);
        }
    }
}
