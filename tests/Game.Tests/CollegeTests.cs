/*
 * Walks a logged-in Player through the college for game 9 and its neighbouring games: each ability
 * tag's cards, raising and lowering the training level, challenge games from the ready screen to
 * the result, buying locked difficulty grades, delegation tasks with redraws and sharing, and
 * title training. Each test checks both the UI and the server-side user held in p.Me. OpenCollege
 * and CardOf find cards by GameID, and OpenGame9 followed by PlayToWin carries a ready screen
 * through to a settled win. Cases such as low power or missing gold are set up by changing server
 * state directly under lock (p.State). One test sends protocol messages through MessageProcessor
 * to reach server rules the card buttons never trigger.
 */
using System;
using System.Collections.Generic;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The college's jobs (53, 54, 56, 57, 58, 61, 62, 63) and the rules they rest on.
/// </summary>
[Collection("Host")]
public class CollegeTests
{
    /// <summary>
    /// Card and tag paths end with '/' so child names can be appended directly. TrimEnd('/') is
    /// used where the list object itself is needed.
    /// </summary>
    private const string College = Player.Page + "MainPage/CollegeTaskNode/";
    private const string Cards = College + "ChallengingTaskPage/AbilityListNode/";

    private const string Tags = College + "ChallengingTaskPage/AbilityTypeNode/";

    /// <summary>Logs in and opens the college from the main page, on the attention tag (game 9's).</summary>
    private static void OpenCollege(Player p)
    {
        p.LoginAsVisitor();
        p.Click(Player.Page + "MainPage/btnCollege");
        p.WaitFor(() => p.Find(Cards + "0/GameName") != null);
        p.Click(Tags + "Attention");
        // The wait for game 9's card shows the list now holds the attention tag's games.
        p.WaitFor(() => CardOf(p, 9) != null);
    }

    /// <summary>The path of the card of a game.</summary>
    private static string CardOf(Player p, int gameId)
    {
        // Returns the card's path ending in '/', or null when no active card belongs to the game.
        // Inactive children and children without a GameAbilityItem are skipped. Tests look the
        // path up again after each click rather than reusing an old one.
        Transform list = p.Find(Cards.TrimEnd('/')).transform;
        for (int i = 0; i < list.childCount; i++)
        {
            GameAbilityItem card = list.GetChild(i).GetComponent<GameAbilityItem>();
            if (card != null && card.GameID == gameId && card.gameObject.activeInHierarchy) return Cards + list.GetChild(i).name + "/";
        }
        return null;
    }

    /// <summary>Opens the ready screen of game 9 from its card.</summary>
    private static void OpenGame9(Player p)
    {
        OpenCollege(p);
        p.Click(CardOf(p, 9) + "BtnChallenge");
        // The CHALLENGE battle type tells this ready screen apart from the delegation one, which
        // uses COLLEGE.
        p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && GameManager.Instance.gameBattleType == GameBattleType.CHALLENGE);
    }

    /// <summary>Plays the started game 9 with right answers until its settle.</summary>
    private static void PlayToWin(Player p)
    {
        GameFlowTests.WaitForPlay(p);
        // Answers right until the server marks the game Over. The check takes the lock on each
        // pass, while the answer itself is made outside it.
        while (true)
        {
            lock (p.State) if (p.Me.Game.Over) break;
            GameFlowTests.Answer(p, true);
        }
        // Waits for the challenge result node, so callers can read the settled result straight
        // away.
        p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null);
    }

    [Fact]
    public void Job53_GameCardsOfAnAbility()
    {
        using (Player p = new Player())
        {
            OpenCollege(p);
            // The attention tag lists three cards.
            Assert.Equal(3, p.Find(Cards.TrimEnd('/')).transform.childCount);
            string card = CardOf(p, 9);
            Assert.Equal("颜色文字", p.Text(card + "GameName"));
            Assert.Equal("判断文字的意思和它的颜色是否一致。", p.Text(card + "GameIntroduce"));
            Assert.Equal("game_display_9", p.Find(card + "GameDisPlay").GetComponent<Image>().sprite.name);
            // A fresh visitor's card starts at level 1 with grade C.
            Assert.Equal("Lv.1", p.Text(card + "Level"));
            Assert.Equal("C", p.Text(card + "LevelScore"));
            Assert.StartsWith("注意力", p.Text(College + "ChallengingTaskPage/Introduce"));
            Assert.Equal("注意力", p.Text(Tags + "Attention/Name"));

            // Each tag lists its own games: the computing tag its three number games.
            p.Click(Tags + "Computing");
            // Waiting for game 16's card shows the computing list has replaced the attention one.
            // Game 9 is then gone, while games 13 and 17 are listed.
            p.WaitFor(() => CardOf(p, 16) != null);
            Assert.Null(CardOf(p, 9));
            Assert.NotNull(CardOf(p, 13));
            Assert.NotNull(CardOf(p, 17));
            Assert.Equal(3, p.Find(Cards.TrimEnd('/')).transform.childCount);
            Assert.StartsWith("计算力", p.Text(College + "ChallengingTaskPage/Introduce"));
        }
    }

    [Fact]
    public void Job54_TrainingLevelUpAndDownNeverBelowOne()
    {
        using (Player p = new Player())
        {
            OpenCollege(p);
            string card = CardOf(p, 9);
            // Each click waits for the level text to change before the next one, so every step
            // reflects the server's reply.
            p.Click(card + "btnAddLevel");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.2");
            p.Click(CardOf(p, 9) + "btnAddLevel");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.3");
            // The server's record matches the card at level 3.
            lock (p.State) Assert.Equal(3, p.Me.RecordOf(9).Level);
            p.Click(CardOf(p, 9) + "btnDeleteLevel");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.2");
            p.Click(CardOf(p, 9) + "btnDeleteLevel");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.1");
            // At level 1 the minus does nothing.
            p.Click(CardOf(p, 9) + "btnDeleteLevel");
            // A fixed half-second wait is used because nothing is expected to change.
            p.Wait(0.5f);
            Assert.Equal("Lv.1", p.Text(CardOf(p, 9) + "Level"));
            lock (p.State) Assert.Equal(1, p.Me.RecordOf(9).Level);
        }
    }

    [Fact]
    public void Job56_ChallengeFromItsCardToTheResult()
    {
        using (Player p = new Player())
        {
            OpenGame9(p);
            string ready = Player.Page + "MainPage/GameReadyNode/";
            // The ready screen shows a cost of 5 and level 1. Grade c is unlocked and the next
            // grade is locked.
            Assert.Equal("5", p.Text(ready + "costTxt"));
            Assert.Equal("Lv. 1", p.Text(ready + "singlePnl/curGameBattleLevel"));
            string grades = ready + "singlePnl/selectHardContrl/LevelItemParent/LevelItemPfb(Clone)";
            Assert.Equal("c", p.Text(grades + "[0]/normalTxt"));
            Assert.False(p.Find(grades + "[0]/LockObj").activeSelf);
            Assert.True(p.Find(grades + "[1]/LockObj").activeSelf);
            // Another game's ready screen shows that game (the closed node is built afresh).
            p.Click(ready + "btnClose");
            // Picks another game that has a card in the current tag; the last one found in
            // GameRules.All order is used. If there is none, the detour is skipped.
            int other = 0;
            foreach (int game in GameRules.All.Keys) if (game != 9 && CardOf(p, game) != null) other = game;
            if (other != 0)
            {
                p.Click(CardOf(p, other) + "BtnChallenge");
                p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && GameManager.Instance.GameID == other);
                Assert.Equal(GameManager.Instance.GetGameName(other.ToString()), p.Text(ready + "gameNameTxt"));
                p.Click(ready + "btnClose");
                p.Click(CardOf(p, 9) + "BtnChallenge");
                p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && GameManager.Instance.GameID == 9);
            }
            Assert.Equal("颜色文字", p.Text(ready + "gameNameTxt"));
            // Power is read before play, and starting the game must take exactly State.GamePower.
            int power;
            lock (p.State) power = p.Me.Power;
            p.Click(ready + "btnPlayGame");
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
            lock (p.State) Assert.Equal(power - p.State.GamePower, p.Me.Power);
            PlayToWin(p);
            string over = Player.Page + "Game9Page/GameOverChallengeNode/";
            Assert.True(p.Find(over + "win").activeSelf);
            Assert.False(p.Find(over + "fail").activeSelf);
            int score;
            lock (p.State) score = p.Me.Game.Score;
            // The score shown on the result equals the server's score for the game.
            p.WaitFor(() => p.Text(over + "scoreText") == score.ToString());
            lock (p.State)
            {
                GameRun run = p.Me.Game;
                // A win needs at least 110, level 1's target shown below. It raises the training
                // level to 2 and records the score as the best.
                Assert.True(run.Score >= 110);
                Assert.Equal(2, p.Me.RecordOf(9).Level);
                Assert.Equal(run.Score, p.Me.RecordOf(9).MaxScore);
            }
            // The result still shows the level just played, Lv.1, with its target of 110.
            Assert.Equal("Lv.1", p.Text(over + "currentLvTxt"));
            Assert.Equal("110", p.Text(over + "targetScore"));
        }
    }

    [Fact]
    public void Job56_GameRefusedWhenPowerIsShort()
    {
        using (Player p = new Player())
        {
            OpenGame9(p);
            // 4 power is one short of the cost of 5 shown on the ready screen.
            lock (p.State) p.Me.Power = 4;
            p.Click(Player.Page + "MainPage/GameReadyNode/btnPlayGame");
            // The refusal is detected by looking for its quoted message text in Host.Dump().
            p.WaitFor(() => Host.Dump().Contains("\"体力不足\""));
            // The player stays on the main page with power untouched and no game started.
            Assert.IsType<MainPage>(PageManager.Instance.CurrentPage);
            lock (p.State)
            {
                Assert.Equal(4, p.Me.Power);
                Assert.Null(p.Me.Game);
            }
        }
    }

    [Fact]
    public void Job57_NextLevelAndRetry()
    {
        using (Player p = new Player())
        {
            OpenGame9(p);
            // 60 seconds keeps the winning run from timing out while answers are given one by one.
            lock (p.State) p.State.GameSeconds = 60;
            p.Click(Player.Page + "MainPage/GameReadyNode/btnPlayGame");
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
            PlayToWin(p);
            string over = Player.Page + "Game9Page/GameOverChallengeNode/";
            // Next: level 2 in place.
            int record = GameManager.Instance.gameRecordId;
            p.Click(over + "nextBtn");
            // A new gameRecordId together with the result node closing shows that the next game
            // has started.
            p.WaitFor(() => GameManager.Instance.gameRecordId != record && NodeManager.GetNode<GameOverChallengeNode>() == null);
            lock (p.State) Assert.Equal(2, p.Me.Game.Level);
            Assert.Equal(2, GameManager.Instance.CurGameLevel);
            // Lose it (time runs out at once), then retry the same level.
            lock (p.State) p.State.GameSeconds = 1;
            p.Click(GameFlowTests.Top + "btnMenu");
            p.Click(Player.Page + "Game9Page/GameMenuNode/btnReset");
            record = GameManager.Instance.gameRecordId;
            // The reset starts a game whose 1-second limit ends it almost at once. A record id
            // different from the one held before the reset shows this is the new game's result.
            p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null && GameManager.Instance.gameRecordId != record, 15);
            Assert.True(p.Find(over + "fail").activeSelf);
            // A loss hides the next button.
            Assert.False(p.Find(over + "nextBtn").activeSelf);
            Assert.Equal("Lv.2", p.Text(over + "currentLvTxt"));
            // Level 2's target is 120.
            Assert.Equal("120", p.Text(over + "targetScore"));
            record = GameManager.Instance.gameRecordId;
            p.Click(over + "resetBtn");
            // The retry replays level 2, and the training level stays at 2.
            p.WaitFor(() => GameManager.Instance.gameRecordId != record);
            lock (p.State)
            {
                Assert.Equal(2, p.Me.Game.Level);
                Assert.False(p.Me.Game.Over);
                Assert.Equal(2, p.Me.RecordOf(9).Level);
            }
        }
    }

    [Fact]
    public void Job58_LockedGradeBoughtOrRefusedToTheStore()
    {
        using (Player p = new Player())
        {
            OpenGame9(p);
            string ready = Player.Page + "MainPage/GameReadyNode/";
            // Grade items are addressed by index: [1] is grade b and [2] is grade a.
            string b = ready + "singlePnl/selectHardContrl/LevelItemParent/LevelItemPfb(Clone)[1]/";
            ulong gold;
            lock (p.State) gold = p.Me.Gold;
            // The prices of grade b, then buying it with gold.
            p.Click(b + "LockObj");
            p.WaitFor(() => p.Find(ready + "unlockGameHardTips").activeSelf);
            string prices = p.Text(ready + "unlockGameHardTips/infoTxt");
            Assert.Contains("300金币", prices);
            Assert.Contains("30钻石", prices);
            p.Click(ready + "unlockGameHardTips/btnConfirm");
            // Bought grades are stored by number: b is 2, and a is 3 below.
            p.WaitFor(() => { lock (p.State) return p.Me.RecordOf(9).BoughtGrades.Contains(2); });
            p.WaitFor(() => p.Find(b + "LockObj") != null && !p.Find(b + "LockObj").activeSelf);
            // While gold is enough, the purchase takes the 300 gold price rather than diamonds.
            lock (p.State) Assert.Equal(gold - 300, p.Me.Gold);
            Assert.False(p.Find(ready + "unlockGameHardTips").activeSelf);
            // The ready screen, opened again with the new grades, still holds one how-to animation.
            Assert.Equal(1, Guides());

            // Grade a with no gold or diamonds: refused, and the tip leads to the store.
            lock (p.State)
            {
                p.Me.Gold = 0;
                p.Me.Diamond = 0;
            }
            string a = ready + "singlePnl/selectHardContrl/LevelItemParent/LevelItemPfb(Clone)[2]/";
            p.Click(a + "LockObj");
            p.WaitFor(() => p.Find(ready + "unlockGameHardTips").activeSelf);
            p.Click(ready + "unlockGameHardTips/btnConfirm");
            p.WaitFor(() => p.Find("Canvas/TipManager/ChooseTip") != null && p.Find("Canvas/TipManager/ChooseTip").activeSelf);
            // With neither gold nor diamonds, the choose tip's text starts with the gold-short
            // message and grade a stays unbought.
            Assert.StartsWith("金币不足", p.Text("Canvas/TipManager/ChooseTip/Text"));
            lock (p.State) Assert.False(p.Me.RecordOf(9).BoughtGrades.Contains(3));
            // Confirming the tip opens the store.
            p.Click("Canvas/TipManager/ChooseTip/BtnSure");
            p.WaitFor(() => NodeManager.GetNode<StoreNode>() != null);
            // Back from the store: the ready screen as it was, one how-to animation.
            p.Click(Player.Page + "MainPage/StoreNode/btnClose");
            p.WaitFor(() => NodeManager.GetNode<StoreNode>() == null && p.Find(ready + "btnPlayGame").activeInHierarchy);
            Assert.Equal(1, Guides());
        }

        // Counts the children named Game9NewGuide under the ready node's guide holder. The test
        // expects exactly one, both after the grades change and after coming back from the store.
        static int Guides()
        {
            int count = 0;
            foreach (Transform child in NodeManager.GetNode<GameReadyNode>().gameNewGuide.transform)
                if (child.name == "Game9NewGuide") count++;
            return count;
        }
    }

    [Fact]
    public void LockedGradeCannotBePlayedUntilBought()
    {
        using (Player p = new Player())
        {
            OpenGame9(p);
            // Level 6 is in grade b, still locked: the server refuses the game and takes no power.
            int power;
            lock (p.State) power = p.Me.Power;
            // The level is set on the client to 6, which is in grade b, without going through the
            // grade selector.
            GameManager.Instance.CurGameLevel = 6;
            p.Click(Player.Page + "MainPage/GameReadyNode/btnPlayGame");
            // The server refuses the game with its own message, and power stays the same.
            p.WaitFor(() => Host.Dump().Contains("\"该难度无法解锁\""));
            lock (p.State)
            {
                Assert.Equal(power, p.Me.Power);
                Assert.Null(p.Me.Game);
                // Grade b is added straight to the server record, so the same click then starts
                // level 6.
                p.Me.RecordOf(9).BoughtGrades.Add(2);
            }
            p.Click(Player.Page + "MainPage/GameReadyNode/btnPlayGame");
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page);
            lock (p.State) Assert.Equal(6, p.Me.Game.Level);
        }
    }

    [Fact]
    public void TargetStaysWithinAPerfectGame()
    {
        using (Player p = new Player())
        {
            // Level 20 of game 9 (grade a, open): its 15 right answers score at most 235, under the level's 300.
            lock (p.State)
            {
                // The user is created on the server with this device's identifier as MachineCode
                // before the game starts. Game 9 is set to level 20 as both its level and the
                // level reached.
                User me = p.State.CreateUser("");
                me.MachineCode = SystemInfo.deviceUniqueIdentifier;
                me.RecordOf(9).Level = me.RecordOf(9).Reached = 20;
            }
            GameFlowTests.StartGame9(p, 60);
            PlayToWin(p);
            string over = Player.Page + "Game9Page/GameOverChallengeNode/";
            Assert.True(p.Find(over + "win").activeSelf);
            // The target shown is 235, not the level's 300, and a run of all right answers reaches
            // it exactly.
            Assert.Equal("235", p.Text(over + "targetScore"));
            lock (p.State) Assert.Equal(235, p.Me.Game.Score);
        }
    }

    [Fact]
    public void TrainingLevelStaysInTheOpenGrades()
    {
        using (Player p = new Player())
        {
            // Game 9 at level 5, the last of grade c; grade b (from level 6) is not open.
            p.LoginAsVisitor();
            // The level is set before the college opens, so the card shows Lv.5.
            lock (p.State) p.Me.RecordOf(9).Level = 5;
            p.Click(Player.Page + "MainPage/btnCollege");
            p.WaitFor(() => p.Find(Cards + "0/GameName") != null);
            p.Click(Tags + "Attention");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.5");
            // At level 5, the plus button changes nothing while grade b is closed.
            p.Click(CardOf(p, 9) + "btnAddLevel");
            p.Wait(0.5f);
            Assert.Equal("Lv.5", p.Text(CardOf(p, 9) + "Level"));
            lock (p.State)
            {
                Assert.Equal(5, p.Me.RecordOf(9).Level);
                // Once grade b is bought, the same plus button moves the level to 6.
                p.Me.RecordOf(9).BoughtGrades.Add(2);
            }
            p.Click(CardOf(p, 9) + "btnAddLevel");
            p.WaitFor(() => CardOf(p, 9) != null && p.Text(CardOf(p, 9) + "Level") == "Lv.6");
        }
    }

    private const string Delegation = College + "SchoolDelegatePage/";

    /// <summary>Opens the college's delegation tab; waits for the cards and the redraw counter.</summary>
    private static void OpenDelegation(Player p)
    {
        // Task games are set to game 9 alone before the page opens, so the drawn tasks name game
        // 9.
        lock (p.State) p.State.TaskGames = new List<int> { 9 };
        OpenCollege(p);
        p.Click(College + "togSchoolDelegate");
        // Waits until the third task's title and the redraw count are both filled in.
        p.WaitFor(() => p.Find(Delegation + "Tasks/3/titleText") != null && p.Text(Delegation + "Tasks/3/titleText") != ""
            && p.Text(Delegation + "canUseCountTxt") != "");
    }

    /// <summary>The delegation buttons lock for 150 frames after a redraw.</summary>
    private static void WaitUnlock(Player p)
    {
        // Runs 160 frames, 10 more than the 150-frame lock.
        for (int i = 0; i < 160; i++) Host.RunFrame();
    }

    [Fact]
    public void Job61_DelegationTasksRedrawsAndShare()
    {
        using (Player p = new Player())
        {
            OpenDelegation(p);
            List<DelegationTask> tasks;
            // The list is copied so later redraws can be compared with these task objects by
            // reference.
            lock (p.State) tasks = new List<DelegationTask>(p.Me.Tasks);
            Assert.Equal(3, tasks.Count);
            Assert.Equal("颜色文字", p.Text(Delegation + "Tasks/1/titleText"));
            // Each description includes its task's Param.
            Assert.Equal("在任意游戏中获得" + tasks[0].Param + "分", p.Text(Delegation + "Tasks/1/describeText"));
            Assert.Equal("完成" + tasks[1].Param + "局游戏", p.Text(Delegation + "Tasks/2/describeText"));
            Assert.Equal("得分委托", p.Text(Delegation + "Tasks/1/otherTitleText"));
            Assert.Equal("C", p.Text(Delegation + "Tasks/1/gradeText"));
            Assert.Equal("5", p.Text(Delegation + "Tasks/1/costCount"));
            // A fresh user has three free redraws.
            Assert.Equal("3", p.Text(Delegation + "canUseCountTxt"));
            // The refresh countdown is shown as hh:mm:ss.
            Assert.Matches("^\\d\\d:\\d\\d:\\d\\d$", p.Text(Delegation + "cutDownRefreshTime"));

            // A free redraw: new tasks, one free redraw fewer.
            p.Click(Delegation + "normalRandomDrawBtn");
            p.WaitFor(() => p.Text(Delegation + "canUseCountTxt") == "2");
            // NotSame shows the redraw replaced the task objects rather than editing them.
            lock (p.State) Assert.NotSame(tasks[0], p.Me.Tasks[0]);

            // With no free redraw left a redraw costs gold.
            WaitUnlock(p);
            ulong gold;
            lock (p.State)
            {
                p.Me.FreeRedrawsLeft = 0;
                gold = p.Me.Gold;
            }
            p.Click(Delegation + "normalRandomDrawBtn");
            // With no free redraws left, the same button redraws for gold and the paid button
            // appears with its 20 gold price.
            p.WaitFor(() => p.Find(Delegation + "payRandomDrawBtn").activeSelf);
            Assert.Equal("20", p.Text(Delegation + "costCount"));
            lock (p.State) Assert.Equal(gold - 20, p.Me.Gold);
            WaitUnlock(p);
            // 10 gold is under the 20 price. The paid redraw is refused, and the tasks stay the
            // same objects with gold still at 10.
            lock (p.State) p.Me.Gold = 10;
            lock (p.State) tasks = new List<DelegationTask>(p.Me.Tasks);
            p.Click(Delegation + "payRandomDrawBtn");
            p.WaitFor(() => Host.Dump().Contains("\"金币不足\""));
            lock (p.State)
            {
                Assert.Same(tasks[0], p.Me.Tasks[0]);
                Assert.Equal(10UL, p.Me.Gold);
            }

            // Sharing the page adds a free redraw.
            p.Click(Delegation + "shareAddBtn");
            p.WaitFor(() => NodeManager.GetNode<ShareNode>() != null);
            // Sharing through the share node's WeChat button is the step that grants the redraw.
            p.Click(Player.Page + "MainPage/ShareNode/btnWechat");
            // The free count goes from 0 to 1, and the free redraw button shows again.
            p.WaitFor(() => p.Text(Delegation + "canUseCountTxt") == "1");
            lock (p.State) Assert.Equal(1, p.Me.FreeRedrawsLeft);
            Assert.True(p.Find(Delegation + "normalRandomDrawBtn").activeSelf);
        }
    }

    [Fact]
    public void Job62_PlayADelegationTask()
    {
        using (Player p = new Player())
        {
            OpenDelegation(p);
            DelegationTask task;
            int power;
            lock (p.State)
            {
                task = p.Me.Tasks[0];
                power = p.Me.Power;
            }
            p.Click(Delegation + "Tasks/1/challengeBtn");
            // A delegation task opens the ready screen in COLLEGE battle type.
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && GameManager.Instance.gameBattleType == GameBattleType.COLLEGE);
            // A delegation ready screen hides the grade selector.
            Assert.False(p.Find(Player.Page + "MainPage/GameReadyNode/singlePnl/selectHardContrl").activeSelf);
            p.Click(Player.Page + "MainPage/GameReadyNode/btnPlayGame");
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
            lock (p.State)
            {
                // The task's own Power is spent, and its Level is played rather than the training
                // level.
                Assert.Equal(power - task.Power, p.Me.Power);
                Assert.Equal(task.Level, p.Me.Game.Level);
            }
            GameFlowTests.WaitForPlay(p);
            // Plays as PlayToWin does, but waits for the delegation result node instead of the
            // challenge one.
            while (true)
            {
                lock (p.State) if (p.Me.Game.Over) break;
                GameFlowTests.Answer(p, true);
            }
            string over = Player.Page + "Game9Page/GameOverCollegeDelegationNode/";
            p.WaitFor(() => NodeManager.GetNode<GameOverCollegeDelegationNode>() != null);
            Assert.Equal("C难度委托完成", p.Text(over + "titleResultTxt"));
            Assert.True(p.Find(over + "light").activeSelf);
            lock (p.State)
            {
                // Finishing marks the task Finished, clears StartedTask, and writes the game's
                // score to CollegeScore.
                Assert.True(task.Finished);
                Assert.Null(p.Me.StartedTask);
                Assert.Equal(p.Me.Game.Score, p.Me.CollegeScore);
            }
            // Return: back to the delegation tab, the task marked done.
            p.Click(over + "returnBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage && NodeManager.GetNode<CollegeTaskNode>() != null
                && p.Find(Delegation + "Tasks/1") != null && p.Find(Delegation + "Tasks/1").activeInHierarchy);
            // The college node reopens on the delegation tab.
            Assert.Equal(CollegeTaskNode.TASKTYPE.SCHOOLDELEGATE, NodeManager.GetNode<CollegeTaskNode>().CurTaskPage);
        }
    }

    [Fact]
    public void Job63_TitlesTrainAndOpenTheNext()
    {
        using (Player p = new Player())
        {
            OpenCollege(p);
            string names = College + "NameAndGradePage/namePage/";
            p.Click(College + "togNameAndGrade");
            // The title page starts at level 1 with 0% progress, a training cost of 100, and two
            // conditions.
            p.WaitFor(() => p.Text(names + "currentNameTxt") == "学徒");
            Assert.Equal("1级", p.Text(names + "curlevelTxt"));
            Assert.Equal("学徒 2级", p.Text(names + "nextNameTxt"));
            Assert.Equal("0%", p.Text(names + "percentTxt"));
            Assert.Equal("100", p.Text(names + "costCount"));
            Assert.Equal(2, p.Find(names + "conditionParent").transform.childCount);
            ulong gold;
            lock (p.State) gold = p.Me.Gold;

            // Training costs the item each time: four steps fill it.
            for (int i = 1; i <= 4; i++)
            {
                p.Click(names + "trainingBtn");
                // Each step adds 25%, so i = 1 to 4 shows 25%, 50%, 75% and 100%, and costs 4 ×
                // 100 = 400 gold.
                string shown = (25 * i) + "%";
                p.WaitFor(() => p.Text(names + "percentTxt") == shown);
            }
            lock (p.State)
            {
                Assert.Equal(gold - 400, p.Me.Gold);
                Assert.Equal(1f, p.Me.AppellationProgress);
            }
            // The last training reply itself swaps the training button for the open-title button.
            p.WaitFor(() => p.Find(names + "openNameBtn").activeSelf && !p.Find(names + "trainingBtn").activeSelf);

            // Opening the next title is refused with the conditions still unmet.
            p.Click(names + "openNameBtn");
            p.WaitFor(() => p.Text(names + "collegeTips/titleText") == "条件未达成");
            string unmet = p.Text(names + "collegeTips/contentText");
            // The unmet condition about games played is listed in the tip.
            Assert.Contains("完成2局游戏", unmet);
            lock (p.State)
            {
                // The refusal leaves the title level at 1.
                Assert.Equal(1, p.Me.AppellationLevel);
                // The player has played two games and reached level 2 of a game since.
                p.Me.GamesPlayed = 2;
                // The reached level is set for every game, so any of them meets the condition.
                foreach (int game in GameRules.All.Keys) p.Me.RecordOf(game).Reached = 2;
            }
            p.Click(names + "collegeTips/confirmBtn");
            // The tip is closed and half a second passes before the button is clicked again.
            p.WaitFor(() => !p.Find(names + "collegeTips").activeSelf);
            p.Wait(0.5f);
            p.Click(names + "openNameBtn");
            p.WaitFor(() => p.Text(names + "collegeTips/titleText") == "恭喜");
            Assert.Equal("你获得了新称号：\n学徒", p.Text(names + "collegeTips/contentText"));
            lock (p.State)
            {
                Assert.Equal(1, p.Me.AppellationId);
                Assert.Equal(2, p.Me.AppellationLevel);
                // Opening the title raises the level to 2 and resets progress to 0.
                Assert.Equal(0f, p.Me.AppellationProgress);
                // Gold ends 400 below the start, with 200 given back on opening the title.
                Assert.Equal(gold - 400 + 200, p.Me.Gold);
                // The new title is appended as a life record.
                Assert.Equal("学徒 2级", p.Me.LifeRecords[p.Me.LifeRecords.Count - 1].infos);
            }
        }
    }

    [Fact]
    public void ServerKeepsTheTrainingLevelAtLeastOne()
    {
        using (Player p = new Player())
        {
            OpenCollege(p);
            // Levels 0 and -3 are sent straight to the server, bypassing the card's minus button,
            // followed by a valid 4.
            MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.RESET_GAME_LEVEL_C2S, resetGameLevel_C2S = new ResetGameLevel_C2S { gameId = 9, Level = 0 } });
            MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.RESET_GAME_LEVEL_C2S, resetGameLevel_C2S = new ResetGameLevel_C2S { gameId = 9, Level = -3 } });
            MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.RESET_GAME_LEVEL_C2S, resetGameLevel_C2S = new ResetGameLevel_C2S { gameId = 9, Level = 4 } });
            // The level reaching 4 shows the messages were handled up to the valid one.
            p.WaitFor(() => { lock (p.State) return p.Me.RecordOf(9).Level == 4; });
            p.WaitFor(() => p.Text(CardOf(p, 9) + "Level") == "Lv.4");
            MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.RESET_GAME_LEVEL_C2S, resetGameLevel_C2S = new ResetGameLevel_C2S { gameId = 9, Level = 0 } });
            p.Wait(0.5f);
            // A later 0 leaves the level at 4 after the fixed wait.
            lock (p.State) Assert.Equal(4, p.Me.RecordOf(9).Level);
        }
    }
}
