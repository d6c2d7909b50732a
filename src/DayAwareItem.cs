/*
 * Fills one day's cell of a seven-day sign-in panel from a SevenDaySignReward message.
 * InitSingInInfo drives the cell: it shows the reward icon and count, renders the day number in
 * Chinese numerals and switches the highlight and received visuals. It also writes the today and
 * received flags and the claim buttons on the shared SingInOnWeekNode, so each item initialised
 * overwrites what the previous one set there.
 */
using System.Collections.Generic;

using protocol;

using UnityEngine;
using UnityEngine.UI;

using XLua;

[Hotfix]
public class DayAwareItem : MonoBehaviour
{
    public CommonAnimation CommonAnimation;

    public SingInOnWeekNode SingInOnWeekNode;

    public Image awardIcon;

    public Text awardCount;

    public Text DayNumText;

    public GameObject hightLightImg;

    public GameObject receivedImg;

    /// <summary>
    /// Today's cell plays its animation and shows the highlight only while unclaimed, and swaps the
    /// node's claim button for the claimed button once received. A past day that was received shows
    /// the received state. Any other day leaves these objects as they were. The isSuccess check
    /// runs last, so it stops the animation even if it was just started.
    /// </summary>
    public void InitSingInInfo(protocol.SevenDaySignReward sevenDaySignReward)
    {
        this.SingInAwardList(sevenDaySignReward.commonReward);
        this.SingInOnWeekNode.isToday = sevenDaySignReward.isToday;
        this.SingInOnWeekNode.isReceived = sevenDaySignReward.isReceive;
        this.DayNumText.text = NumberToChinese(sevenDaySignReward.day.ToString());
        if (sevenDaySignReward.isToday)
        {
            if (!sevenDaySignReward.isReceive)
                this.CommonAnimation.Play();

            this.hightLightImg.SetActive(!sevenDaySignReward.isReceive);
            this.receivedImg.SetActive(sevenDaySignReward.isReceive);
            this.SingInOnWeekNode.receivedBtn.SetActive(!sevenDaySignReward.isReceive);
            this.SingInOnWeekNode.hasReceivedBtn.SetActive(sevenDaySignReward.isReceive);
        }
        else if (sevenDaySignReward.isReceive)
        {
            this.hightLightImg.SetActive(false);
            this.receivedImg.SetActive(true);
            this.SingInOnWeekNode.receivedBtn.SetActive(false);
            this.SingInOnWeekNode.hasReceivedBtn.SetActive(true);
        }
        if (this.SingInOnWeekNode.isSuccess)
        {
            this.CommonAnimation.Stop();
        }
    }

    /// <summary>
    /// Every reward writes to the same icon and text, so after the loop only the last entry in the
    /// list is displayed.
    /// </summary>
    void SingInAwardList(List<CommonReward> commonReward)
    {
        for (int i = 0;i<commonReward.Count;i++)
        {
            this.SingInAward(commonReward[i]);
        }
    }

    void SingInAward(CommonReward commonReward)
    {
        this.awardIcon.sprite = PropManager.Instance.GetIcon(commonReward.itemId.ToString(), "0");
        this.awardCount.text = commonReward.num.ToString();
    }

    /// <summary>
    /// Replaces each ASCII digit with the Chinese numeral at the same index and leaves other
    /// characters unchanged. Digits are mapped one by one, not by place value: "7" becomes "七", and
    /// "10" becomes "一零".
    /// </summary>
    public string NumberToChinese(string numberStr)
    {
        string str = "0123456789";
        string newNumberStr = "零一二三四五六七八九";
        char[] chars = numberStr.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            int tempInt = str.IndexOf(chars[i]);
            if (tempInt != -1)
            {
                chars[i] = newNumberStr.ToCharArray()[tempInt];
            }
        }
        str = null;
        newNumberStr = null;
        return new string(chars);
    }
}
