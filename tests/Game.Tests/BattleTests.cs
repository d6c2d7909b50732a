/*
 * Drives a logged-in Player through game 9's battle modes from start to finish: random matches
 * against the server's robot, cancelling a search, the battle centre's two pages, qualifying, and
 * group matches. Each test checks both the UI text and the server-side user held in p.Me. Server
 * timings such as game length, match and robot delays, ready time and group delays are written
 * under lock (p.State) right after login, so each flow finishes in a few seconds. The helpers must
 * run in this order: a login, then opening a node, then GetReadyAndPlay, then answers through
 * GameFlowTests. The last test calls BattleHandlers.MarkResults directly, with no player.
 */
using System.Collections.Generic;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Matches against the server's robot (59, 60, 68), the battle centre (64), qualifying (65) and group
/// matches (66, 67), played on game 9, and the rules they rest on.
/// </summary>
[Collection("Host")]
public class BattleTests
{
    /// <summary>
    /// Each path constant ends in '/' so callers can append a child name. Sure is built from
    /// "Canvas/" rather than from Player.Page.
    /// </summary>
    private const string Main = Player.Page + "MainPage/";
    private const string Ready = Main + "GameReadyNode/battlePnl/";
    private const string Tips = Main + "BattleMatchTipsNode/QualifyBattleTips/";
    private const string Centre = Main + "BattleCentreNode/";
    private const string SignUp = Centre + "SignUpBattlePage/BattleListNode/";
    private const string Sure = "Canvas/TipManager/ChooseTip/BtnSure";

    /// <summary>Logs in with short games and quick matches: the robot found and ready at once.</summary>
    private static void Login(Player p, double robotHitRate)
    {
        p.LoginAsVisitor();
        // The tests always read and write State and Me inside this same lock, because the server
        // side uses these values while the client runs.
        lock (p.State)
        {
            // A 4-second game keeps a round short. The 0.3 s match delay and 0.2 s robot ready
            // delay mean the robot is found and marked ready almost at once.
            p.State.GameSeconds = 4;
            p.State.MatchDelay = 0.3f;
            p.State.RobotReadyDelay = 0.2f;
            // Callers pass 1 when the robot should score on every answer (Job59, Job68). They pass
            // 0 when the player's own right answer should be enough to win (qualifying and group
            // rounds).
            p.State.RobotHitRate = robotHitRate;
        }
    }

    /// <summary>Opens game 9's battle node from its card in the college.</summary>
    private static void OpenBattleNode(Player p)
    {
        p.Click(Main + "btnCollege");
        string cards = Main + "CollegeTaskNode/ChallengingTaskPage/AbilityListNode";
        // Waits for the first card's name so the list is built before the tag is switched.
        p.WaitFor(() => p.Find(cards + "/0/GameName") != null);
        p.Click(Main + "CollegeTaskNode/ChallengingTaskPage/AbilityTypeNode/Attention");
        // Switching to the attention tag rebuilds the list. Waiting until the first card belongs
        // to game 2 separates the new list from whatever was shown before.
        p.WaitFor(() => p.Find(cards + "/0") != null && p.Find(cards + "/0").GetComponent<GameAbilityItem>().GameID == 2);
        Transform list = p.Find(cards).transform;
        // Cards are found by GameID, not by position. The click path uses the child's own name. If
        // no card is for game 9, nothing is clicked and the wait below is never satisfied.
        for (int i = 0; i < list.childCount; i++)
        {
            if (list.GetChild(i).GetComponent<GameAbilityItem>().GameID == 9) p.Click(cards + "/" + list.GetChild(i).name + "/BtnBattle");
        }
        p.WaitFor(() => NodeManager.GetNode<BattleNode>() != null);
    }

    private static bool Active(Player p, string path)
    {
        // A missing path counts as inactive rather than throwing, so callers can poll paths that
        // do not exist yet.
        GameObject go = p.Find(path);
        return go != null && go.activeInHierarchy;
    }

    /// <summary>Waits for the ready screen, gets ready and waits until the round is played.</summary>
    private static void GetReadyAndPlay(Player p)
    {
        // The robot's ready mark on the right-hand head must show before the player clicks ready.
        p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && Active(p, Ready + "RightPlayerHead/Ready"));
        p.Click(Main + "GameReadyNode/btnReady");
        // The wait needs both the game 9 page and a non-zero gameRecordId, so answering starts
        // only once the client holds the started game's record id.
        p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
        GameFlowTests.WaitForPlay(p);
    }

    private static void OpenSignUpPage(Player p)
    {
        p.Click(Main + "btnBattalCenter");
        p.WaitFor(() => NodeManager.GetNode<BattleCentreNode>() != null);
        p.Click(Centre + "ToggleSignUp");
        // The first sign-up entry's title becoming active shows the page has switched and its list
        // is filled.
        p.WaitFor(() => Active(p, SignUp + "1/BattleTittle"));
    }

    [Fact]
    public void Job59_RandomPkShowsBothScoresAndTheWinner()
    {
        using (Player p = new Player())
        {
            Login(p, 1);
            OpenBattleNode(p);
            p.Click(Main + "BattleNode/btnPlayRandom");
            p.WaitFor(() => NodeManager.GetNode<BattleMatchTipsNode>() != null);
            // The match tips node shows the expected match time before pairing.
            Assert.Equal("预计匹配时间：5秒", p.Text(Tips + "ExpMatchTime"));
            GetReadyAndPlay(p);
            // Starting the match takes power from 100 down to 95. Job60 shows power stays at 100
            // when no game starts.
            lock (p.State) Assert.Equal(95, p.Me.Power);
            // The robot answers right each time the player answers: 30 against the player's 20.
            GameFlowTests.Answer(p, true);
            GameFlowTests.Answer(p, true);
            GameFlowTests.Answer(p, false);
            string top = GameFlowTests.Top + "gameBattleTop/";
            // The robot gets three right answers, giving 30. The player gets two right out of
            // three, giving 20, so each right answer is worth 10 here.
            p.WaitFor(() => p.Text(top + "rightPalyer/Score/scoreTxt") == "30" && p.Text(top + "leftPalyer/Score/scoreTxt") == "20");
            // The longer limit (15) leaves room for the 4-second round to end and the settle to
            // arrive.
            p.WaitFor(() => NodeManager.GetNode<GameOverBattleNode>() != null, 15);
            string over = GameFlowTests.G9 + "GameOverBattleNode/";
            p.WaitFor(() => p.Text(over + "leftScoreText") == "20" && p.Text(over + "rightScoreText") == "30");
            Assert.Equal("失败", p.Text(over + "leftResultText"));
            Assert.Equal("胜利", p.Text(over + "rightResultText"));
            Assert.True(Active(p, over + "fail"));
            lock (p.State)
            {
                // After settling, the match is cleared from the user, while the game and its
                // settle message stay readable.
                Assert.Null(p.Me.Match);
                Assert.Equal(30, p.Me.Game.Opponents[0].score);
                // The settle lists both players. The robot is the one whose userId differs from
                // the player's, and it is marked WIN.
                Assert.Equal(MatchResult.WIN, p.Me.Game.Settle.collegeBattleSettle_S2C.battlePlayerResult.Find(r => r.userId != p.Me.UserId).matchResult);
            }
            // Return goes back to the main page with the college node, which is where the battle
            // was entered from.
            p.Click(over + "returnBtn");
            p.WaitFor(() => NodeManager.GetNode<CollegeTaskNode>() != null && PageManager.Instance.CurrentPage is MainPage);
        }
    }

    [Fact]
    public void Job60_CancelMatchingLeavesNoMatch()
    {
        using (Player p = new Player())
        {
            Login(p, 1);
            // A 2-second match delay leaves time to cancel before the robot is found.
            lock (p.State) p.State.MatchDelay = 2;
            OpenBattleNode(p);
            p.Click(Main + "BattleNode/btnPlayRandom");
            p.WaitFor(() => NodeManager.GetNode<BattleMatchTipsNode>() != null);
            // The server already holds the match as soon as the tips node shows.
            lock (p.State) Assert.NotNull(p.Me.Match);
            p.Click(Tips + "BtnCancelMatch");
            p.WaitFor(() => NodeManager.GetNode<BattleMatchTipsNode>() == null);
            // The client's battle type goes back to NONE as soon as the tips node closes.
            Assert.Equal(GameBattleType.NONE, GameManager.Instance.gameBattleType);
            // Clearing on the server side is polled under the lock instead of being asserted at
            // once.
            p.WaitFor(() => { lock (p.State) return p.Me.Match == null; });
            // Past the time the robot would have been found: no match, no game, no power spent.
            p.Wait(2.5f);
            Assert.Null(NodeManager.GetNode<GameReadyNode>());
            lock (p.State)
            {
                Assert.Null(p.Me.Match);
                Assert.Null(p.Me.Game);
                Assert.Equal(100, p.Me.Power);
            }
        }
    }

    [Fact]
    public void Job64_BattleCentreSwitchesBetweenItsTwoPages()
    {
        using (Player p = new Player())
        {
            // No Login here: this test only switches pages, so the default timings are left as
            // they are.
            p.LoginAsVisitor();
            p.Click(Main + "btnBattalCenter");
            p.WaitFor(() => Active(p, Centre + "QualifyBattlePage/BattleTittle1") && p.Text(Centre + "QualifyBattlePage/BattleTittle1") == "排位赛");
            // The battle centre plays its looping sports clip.
            Assert.Contains(AudioManager.Instance.GetComponents<AudioSource>(), a => a.loop && a.clip.name == "GameSports");
            Assert.False(Active(p, Centre + "SignUpBattlePage"));
            p.Click(Centre + "ToggleSignUp");
            p.WaitFor(() => Active(p, SignUp + "1/BattleTittle"));
            Assert.False(Active(p, Centre + "QualifyBattlePage"));
            // The toggles work as a pair: choosing sign-up leaves the qualify toggle off.
            Assert.False(p.Find(Centre + "ToggleQuality").GetComponent<Toggle>().isOn);
            Assert.Equal("每日杯", p.Text(SignUp + "1/BattleTittle"));
            p.Click(Centre + "ToggleQuality");
            p.WaitFor(() => Active(p, Centre + "QualifyBattlePage"));
            Assert.False(Active(p, Centre + "SignUpBattlePage"));
        }
    }

    [Fact]
    public void Job65_QualifyingWinAddsAStarAndAgainMatchesAnew()
    {
        using (Player p = new Player())
        {
            // With hit rate 0, the player's single right answer wins the round.
            Login(p, 0);
            p.Click(Main + "btnBattalCenter");
            string page = Centre + "QualifyBattlePage/";
            // The first reward count reading 50 shows the qualifying page's data has arrived.
            p.WaitFor(() => Active(p, page + "RewardNode/0/Cnt") && p.Text(page + "RewardNode/0/Cnt") == "50");
            Assert.Equal("第一赛季", p.Text(page + "BattleTittle2"));
            p.Click(page + "BtnSingleBattle");
            GetReadyAndPlay(p);
            GameFlowTests.Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameOverRankingNode>() != null, 15);
            string over = GameFlowTests.G9 + "GameOverRankingNode/";
            Assert.True(Active(p, over + "winPanl"));
            Assert.False(Active(p, over + "FailPanl"));
            lock (p.State)
            {
                // One win gives one star. Gold ends at 1050, in line with the 50 reward shown on
                // the page.
                Assert.Equal(1, p.Me.BattleLevelNum);
                Assert.Equal(1050UL, p.Me.Gold);
            }
            // The client's model is waited for separately until it shows the same star count as
            // the server.
            p.WaitFor(() => UserInfoModel.Instance.battleLevelNum == 1);
            // Again: back to the battle centre and a new qualifying search.
            p.Click(over + "resetBtn");
            p.WaitFor(() => NodeManager.GetNode<BattleMatchTipsNode>() != null && PageManager.Instance.CurrentPage is MainPage);
            Assert.NotNull(NodeManager.GetNode<BattleCentreNode>());
            // The new search started by resetBtn is a qualifying match, not a random one.
            lock (p.State) Assert.Equal(GameBattleType.QUALIFY, p.Me.Match.Type);
        }
    }

    [Fact]
    public void QualifyingStarsFollowTheLevelTableAndAPromotionEntersWithOneStar()
    {
        using (Player p = new Player())
        {
            Login(p, 0);
            // Level 2 has four stars (gamebattlelevelconfig): a win with three adds the fourth.
            lock (p.State)
            {
                // This is set before the battle centre opens, so the page and the settle both
                // start from level 2 with three stars.
                p.Me.BattleLevel = 2;
                p.Me.BattleLevelNum = 3;
            }
            p.Click(Main + "btnBattalCenter");
            p.WaitFor(() => Active(p, Centre + "QualifyBattlePage/BtnSingleBattle"));
            p.Click(Centre + "QualifyBattlePage/BtnSingleBattle");
            GetReadyAndPlay(p);
            GameFlowTests.Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameOverRankingNode>() != null, 15);
            // The win adds the fourth star, filling level 2.
            lock (p.State) Assert.Equal(4, p.Me.BattleLevelNum);
            // With all four, the next win goes up to level 3, entering it with one star; the result shows the reward.
            string over = GameFlowTests.G9 + "GameOverRankingNode/";
            // resetBtn starts a new qualifying search. With the short delays it pairs at once, so
            // GetReadyAndPlay can follow straight away.
            p.Click(over + "resetBtn");
            GetReadyAndPlay(p);
            GameFlowTests.Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameOverRankingNode>() != null, 15);
            string reward = over + "gameOverReword/rewardParent/rewordPrefab(Clone)/Cnt";
            // The reward prefab is created only with the result, so the wait checks that it exists
            // before reading its count.
            p.WaitFor(() => p.Find(reward) != null && p.Text(reward) == "50");
            Assert.Equal("黄金", p.Text(over + "rankingLevelItmp/battleLevelNameText"));
            // Only the first star indicator shows, which is the one star the new level is entered
            // with.
            Assert.True(Active(p, over + "rankingLevelItmp/battleLevelNumParent/battleLevelNumPrefab(Clone)[0]/show"));
            Assert.False(Active(p, over + "rankingLevelItmp/battleLevelNumParent/battleLevelNumPrefab(Clone)[1]/show"));
            lock (p.State)
            {
                Assert.Equal(3, p.Me.BattleLevel);
                Assert.Equal(1, p.Me.BattleLevelNum);
                // The promotion appends a life record whose infos are a code followed by the level
                // name.
                Assert.Equal("790500001,黄金", p.Me.LifeRecords[p.Me.LifeRecords.Count - 1].infos);
            }
        }
    }

    [Fact]
    public void Job66_GroupMatchSignUpTakesTheFeeAndCancelReturnsIt()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            lock (p.State)
            {
                // A 60-second start delay keeps the group match from starting during the test.
                p.State.GroupStartDelay = 60;
                // 100 gold is below the 150 fee shown on the entry.
                p.Me.Gold = 100;
            }
            OpenSignUpPage(p);
            Assert.Equal("150", p.Text(SignUp + "1/ConsumeNum"));
            // Short of the 150 gold fee: refused.
            p.Click(SignUp + "1/BtnSignUp");
            // The refusal arrives as a simple tip, and neither the group nor the gold changes.
            p.WaitFor(() => Active(p, "Canvas/TipManager/SimpleTip") && p.Text("Canvas/TipManager/SimpleTip/Text") == "报名失败");
            lock (p.State)
            {
                Assert.Null(p.Me.Group);
                Assert.Equal(100UL, p.Me.Gold);
                // Gold is topped up to 1000 so the second sign-up succeeds, leaving 1000 - 150 =
                // 850.
                p.Me.Gold = 1000;
            }
            p.Click(SignUp + "1/BtnSignUp");
            p.WaitFor(() => NodeManager.GetNode<SignUpTipsNode>() != null && p.Text(Player.Page + "SignUpTipsNode/BattleTxt") == "赛事：已报名");
            Assert.True(Active(p, SignUp + "1/BtnCancelSignUp"));
            lock (p.State)
            {
                Assert.Equal(850UL, p.Me.Gold);
                Assert.Equal(MatchStatus.READY, p.Me.Group.Status);
                // The group match is set up for three rounds.
                Assert.Equal(3, p.Me.Group.MaxRound);
            }
            p.Click(SignUp + "1/BtnCancelSignUp");
            // Cancelling asks for confirmation through the choose tip; Sure confirms it.
            p.WaitFor(() => Active(p, Sure));
            p.Click(Sure);
            p.WaitFor(() => NodeManager.GetNode<SignUpTipsNode>() == null && Active(p, SignUp + "1/BtnSignUp"));
            lock (p.State)
            {
                Assert.Null(p.Me.Group);
                // Cancelling before the start returns the whole fee, bringing gold back to 1000.
                Assert.Equal(1000UL, p.Me.Gold);
            }
        }
    }

    [Fact]
    public void Job67_GroupRoundWonReturnReportsTheRoundThenGiveUp()
    {
        using (Player p = new Player())
        {
            Login(p, 0);
            lock (p.State)
            {
                // The 0.5 s start delay pushes round 1 almost at once. The 60 s round delay keeps
                // round 2 from arriving during the test. A 2-second ready time lets the countdown
                // end without a click.
                p.State.GroupStartDelay = 0.5f;
                p.State.GroupRoundDelay = 60;
                p.State.ReadyTime = 2;
            }
            OpenSignUpPage(p);
            p.Click(SignUp + "1/BtnSignUp");
            // The server pushes the round's match; the player lets the ready countdown run out.
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
            GameFlowTests.WaitForPlay(p);
            GameFlowTests.Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameOverGroupMatchesNode>() != null, 15);
            string over = GameFlowTests.G9 + "GameOverGroupMatchesNode/";
            string robot;
            lock (p.State)
            {
                // The opponent's id is read only once the match has been cleared, so the NotNull
                // check below also shows the round ended.
                robot = p.Me.Match == null ? p.Me.Game.Opponents[0].userId : null;
                // The round's score goes to the match's sign-up board (每日杯), where the player is first.
                Assert.Equal(p.Me.Game.Score, p.Me.SignUpScore[1]);
                // The round win appends a life record holding a code and the round number 1.
                Assert.Equal("790200010,1", p.Me.LifeRecords[p.Me.LifeRecords.Count - 1].infos);
            }
            Assert.NotNull(robot);
            Assert.Equal("恭喜", p.Text(over + "titleText"));
            // Round 1 is won out of three, which leaves two more to win.
            Assert.Contains("第<color=#ffcc00>1</color>轮战胜了", p.Text(over + "tipText"));
            Assert.Contains("再赢<color=#ffcc00>2</color>轮即可夺冠", p.Text(over + "tipText"));
            Assert.True(Active(p, over + "winGo"));
            p.Click(over + "returnBtn");
            // The cancel-battle button on the entry shows the group match is still running.
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage && Active(p, SignUp + "1/BtnCancelBattle"));
            lock (p.State)
            {
                // The group has moved on to round 2 and stays PLAYING while waiting for the next
                // push.
                Assert.Equal(2, p.Me.Group.Round);
                Assert.Equal(MatchStatus.PLAYING, p.Me.Group.Status);
            }
            // Give up the running group match.
            p.Click(SignUp + "1/BtnCancelBattle");
            p.WaitFor(() => Active(p, Sure));
            p.Click(Sure);
            p.WaitFor(() => Active(p, SignUp + "1/BtnSignUp"));
            p.WaitFor(() => { lock (p.State) return p.Me.Group == null; });
            // Giving up a running group returns nothing: gold is the same 850 that Job66 reaches
            // from 1000 after the 150 fee.
            lock (p.State) Assert.Equal(850UL, p.Me.Gold);
        }
    }

    [Fact]
    public void Job68_ReadyScreenShowsBothHeadsCountdownAndReadyMarks()
    {
        using (Player p = new Player())
        {
            Login(p, 1);
            lock (p.State)
            {
                // A ready time of 8 and a 2-second robot delay leave a window where the countdown
                // shows and the robot is not ready yet.
                p.State.ReadyTime = 8;
                p.State.RobotReadyDelay = 2;
            }
            OpenBattleNode(p);
            p.Click(Main + "BattleNode/btnPlayRandom");
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
            MatchUser robot;
            // The robot's name and id come from the server's match and are used to build its head
            // path.
            lock (p.State) robot = p.Me.Match.Robot;
            Assert.Equal("游客10001", p.Text(Ready + "LeftPlayerHead/10001/NickName"));
            Assert.Equal(robot.nickName, p.Text(Ready + "RightPlayerHead/" + robot.userId + "/NickName"));
            // The battle ready screen has no close button and no single-player panel.
            Assert.False(Active(p, Main + "GameReadyNode/btnClose"));
            Assert.False(Active(p, Main + "GameReadyNode/singlePnl"));
            // The countdown counts down from the ready time of 8, so the text reading 7 shows it
            // is running.
            p.WaitFor(() => p.Text(Ready + "ReadyText") == "准备倒计时(7)");
            Assert.False(Active(p, Ready + "RightPlayerHead/Ready"));
            p.WaitFor(() => Active(p, Ready + "RightPlayerHead/Ready"));
            Assert.False(Active(p, Ready + "LeftPlayerHead/Ready"));
            p.Click(Main + "GameReadyNode/btnReady");
            // The player's ready mark shows straight after the click, with no wait, and the ready
            // button turns non-interactable.
            Assert.True(Active(p, Ready + "LeftPlayerHead/Ready"));
            Assert.False(p.Find(Main + "GameReadyNode/btnReady").GetComponent<Button>().interactable);
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page);
            // Both sides were ready before the countdown ran out, so ReadyLeft is still positive.
            lock (p.State) Assert.True(p.Me.Match.PlayerReady && p.Me.Match.ReadyLeft > 0);
        }
    }

    [Fact]
    public void Rule_WinnerComesFromBothScores()
    {
        // MarkResults maps each userId to a result by comparing the two scores. 20 against 30
        // gives FAIL to a and WIN to b; 40 against 40 gives DRAW to both.
        Dictionary<string, MatchResult> results = BattleHandlers.MarkResults(new List<BattlePlayerResult>
        {
            new BattlePlayerResult { userId = "a", score = 20 },
            new BattlePlayerResult { userId = "b", score = 30 }
        });
        Assert.Equal(MatchResult.FAIL, results["a"]);
        Assert.Equal(MatchResult.WIN, results["b"]);
        results = BattleHandlers.MarkResults(new List<BattlePlayerResult>
        {
            new BattlePlayerResult { userId = "a", score = 40 },
            new BattlePlayerResult { userId = "b", score = 40 }
        });
        Assert.Equal(MatchResult.DRAW, results["a"]);
        Assert.Equal(MatchResult.DRAW, results["b"]);
    }
}
