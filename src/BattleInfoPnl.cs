/*
 * Drives the pre-battle ready panel. Init shows it, subscribes to server ready-time pushes, resets
 * the countdown text and ready state, then fills the left head with the local user's profile and
 * the right head with the battle player from MatchManager. Ready marks reach the heads from the
 * local click in OnReady or from outside calls to SetPlayerReady and AllBattlePlayerReadyOver.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using XLua;
using protocol;

[Hotfix(HotfixFlag.Stateless)]
public class BattleInfoPnl : MonoBehaviour
{
    public BattleReadyPlayer LeftPlayerHead;
    public BattleReadyPlayer RightPlayerHead;
    public MultilingualText ReadyText;
    public static int ReadyTime;
    public MultilingualText gameNameTxt;
    /// <summary>
    /// This client's ready flag; FlushUIInfo resets it to false and OnReady flips it.
    /// </summary>
    private bool SelfIsReady;
    float LocalReadyTime;

    public void Init()
    {
        gameObject.SetActive(true);
        // The listener is registered against this gameObject, and each READY_TIME_S2C push then
        // rewrites the countdown text through SyncReadyTime.
        BindMsgEvent();
        FlushUIInfo();
        SetLeftPlayerHead();
        SetRightPlayerHead(MatchManager.Instance.GetBattlePlayer(""));
        gameNameTxt.text = GameManager.Instance.GetGameName();
    }

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.READY_TIME_S2C, SyncReadyTime);
    }

    void FlushUIInfo()
    {
        GameConfig config = GameManager.Instance.GetGameConfig();
        JsonData datas = ConfigCache.Instance.GetCacheData("GameConfig");

        datas = MiscUtils.MathJsonByIndex(datas, config.GameID + "");
        SetReadyTime(ReadyTime);
        SelfIsReady = false;
        GameReadyNode.instance.btnReady.interactable = true;
    }

    private void SetLeftPlayerHead()
    {
        string nameAndLevel = string.Format("{0} Lv.{1}", UserInfoModel.Instance.currentName, UserInfoModel.Instance.currentNameLevel);
        LeftPlayerHead.ShowHead(nameAndLevel, UserInfoModel.Instance.vipLevel, UserInfoModel.Instance.userId, UserInfoModel.Instance.nick, UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel, UserInfoModel.Instance.sex);
    }

    void SetRightPlayerHead(BattlePlayerInfo Player)
    {
        RightPlayerHead.ShowHead(Player.EmenyName, Player.Vip, Player.User.userId, Player.User.nickName, Player.Head, Player.User.battleLevel, Player.User.sex, Player.User.isReady);
    }

    public void SetPlayerReady(string userId, bool _res)
    {
        // The local user's id goes to the left head, and any other id is treated as the player on
        // the right.
        if (UserInfoModel.Instance.userId == userId)
        {
            LeftPlayerHead.SetReady(_res);
        }
        else
        {
            RightPlayerHead.SetReady(_res);
        }
    }

    public void AllBattlePlayerReadyOver()
    {
        LeftPlayerHead.SetReady(true);
        RightPlayerHead.SetReady(true);
    }

    public void OnReady(GameObject go)
    {
        // If the flag was already true, this flips it back to false and does nothing else.
        // Becoming ready disables the ready button and marks the left head, then reports to
        // MatchManager.
        SelfIsReady = !SelfIsReady;
        if (SelfIsReady)
        {
            GameReadyNode.instance.btnReady.interactable = false;
            LeftPlayerHead.SetReady(SelfIsReady);
            MatchManager.Instance.BattleReady(SelfIsReady);
        }
    }

    void SetReadyTime(int time)
    {
        // The label is followed by the seconds in brackets, so a time of 15 gives the label
        // followed by "(15)".
        ReadyText.text = MultilingualManager.Instance.GetTextDescribeFromId("200200032") + "(" + time + ")";
    }

    private void SyncReadyTime(Msg_S2C msg)
    {
        SetReadyTime(msg.readyTime_S2C.time);
    }
}
