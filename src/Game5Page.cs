/*
 * Builds the Game5 data model, starts each round through the map manager, shows the remaining
 * target count and settles the game. The isPlaying flag is cleared on init, when a later round
 * begins and at settlement, and the map sets it after its last flip. Help requests are refused
 * while the flag is false. Settlement reveals every unanswered target and shows a right or wrong
 * animation based on the server's remaining time and the local fail count.
 */
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game5Page : GamePageBase
{

    [HideInInspector]
    public Game5CheckPointDataModel game5DataModel;

    public Game5MapManager map;

    [HideInInspector]
    public bool isPlaying = false;

    public Text surplusCountTxt;

    public CommonAnimation rightAnim, wrongAnim;

    /// <summary>
    /// The same model object is stored as the base gameModel, so base logic and this page share its
    /// state; the countdown type is Time.
    /// </summary>
    public override void InitGameModel()
    {
        game5DataModel = new Game5CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
        gameModel = game5DataModel;
        AllInit(GameCountDownType.Time, false);
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        // Round one refreshes targets here. Later rounds refresh them when the map's exit
        // animation ends, so this branch only shows rightAnim for the round just finished.
        if (targetRound <= 1)
        {
            game5DataModel.RefreshCurrentRoundTargetItems();
        }
        else
        {
            rightAnim.gameObject.SetActive(true);
        }
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        map.ChangeCheckpoint();
        surplusCountTxt.text = game5DataModel.currentConfig.targetCount.ToString();
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        isPlaying = false;
        for (int i = 0; i < map.currentTargetItems.Count; i++)
        {
            // Targets whose right marker is not shown were not found, so they are revealed as
            // answers.
            if (!map.currentTargetItems[i].right.activeSelf){
                map.currentTargetItems[i].GameOverActivityAnswer();
            }
        }

        int remainT = 0;
        // Remaining time comes from a different settle message per battle type; any other type
        // keeps 0 and so shows wrongAnim.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.CHALLENGE:
                remainT = msg_S2C.collegeChallengeSettle_S2C.remainingTime;
                break;
            case GameBattleType.COLLEGE:
                remainT = msg_S2C.collegeDelegationSettle_S2C.remainingTime;
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.FRIENDS_BATTLE:
                remainT = msg_S2C.collegeBattleSettle_S2C.remainingTime;
                break;
            case GameBattleType.QUALIFY:
                remainT = msg_S2C.competitionCenterRankingSettle_S2C.remainingTime;
                break;
            case GameBattleType.GROUP_MATCHES:
                remainT = msg_S2C.groupMatchesSettle_S2C.remainingTime;
                break;
        }


        // Shows wrongAnim when no time remained or the fail count reached maxFailCount, and
        // rightAnim otherwise.
        if (remainT <= 0)
        {
            wrongAnim.gameObject.SetActive(true);
        }
        else if (game5DataModel.currentFailCount >= game5DataModel.maxFailCount)
        {
            wrongAnim.gameObject.SetActive(true);
        }
        else
        {
            rightAnim.gameObject.SetActive(true);
        }
        base.GameSettle(msg_S2C);
    }

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        // Places the map 1800 units right of its parent origin and blocks help until the flips
        // end.
        map.transform.localPosition = Vector3.right * 1800;
        isPlaying = false;
    }

    public override void RightAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        base.RightAction(resultCount, targetItemId, _game8ItemType);
        // Remaining count: targetCount 5 with 2 consecutive rights shows 3.
        surplusCountTxt.text = (game5DataModel.currentConfig.targetCount - game5DataModel.currentRoundContinueRightCount).ToString();
    }

    /// <summary>
    /// 申请提示
    /// </summary>
    public override void RequestHelp()
    {
        string tipStr = MultilingualManager.Instance.GetTextDescribeFromId("450100055");

        // While the board is being shown or flipped, only a localized tip appears and
        // base.RequestHelp is not called.
        if (!isPlaying)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, tipStr, 0f, null, null);
            return;
        }
        base.RequestHelp();
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);

        if (msg.gameUseHelp_S2C.isSuccess)
        {
            // Each successful response reveals only the first target that has no shown right
            // marker.
            for (int i = 0; i < map.currentTargetItems.Count; i++)
            {
                if (!map.currentTargetItems[i].right.activeSelf)
                {
                    map.currentTargetItems[i].Right();
                    break;
                }
            }
        }
    }
}
