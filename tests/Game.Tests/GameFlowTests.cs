/*
 * Drives a logged-in test player through game 9 (colour words) and checks the client's screens
 * against the server-side state in p.State. The helpers chain in order: StartGame9 logs in and
 * enters a challenge, WaitForPlay waits for the first question, and Answer clicks yes or no.
 * Answer uses Matches to pick the button, then waits for the server's tally to move. Every read or
 * write of p.State or p.Me is done under lock (p.State), since the server side changes it too. The
 * tests cover the countdown and rounds, helps, the menu, settles, regaining focus, the new-player
 * guide and a refused help.
 */
using System;
using GameServer;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The in-game jobs shared by all mini-games (69-74), played on game 9 (colour words).
/// </summary>
[Collection("Host")]
public class GameFlowTests
{
    /// <summary>
    /// Path prefixes built on Player.Page; p.Click, p.Find and p.Text take the full path, so each
    /// use appends the node name to one of these.
    /// </summary>
    internal const string Ready = Player.Page + "MainPage/GameReadyNode/";
    internal const string G9 = Player.Page + "Game9Page/";
    internal const string Top = G9 + "Main/GameTop/";

    /// <summary>Logs in and starts a challenge of game 9 lasting seconds; waits for START_GAME.</summary>
    internal static void StartGame9(Player p, int seconds)
    {
        p.LoginAsVisitor();
        // GameSeconds is set before the config request, so the game that follows runs for this
        // many seconds; Job71 uses 2 to end it at once.
        lock (p.State) p.State.GameSeconds = seconds;
        GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, 9);
        p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
        p.Click(Ready + "btnPlayGame");
        // A nonzero gameRecordId as well as the page type is needed, since the page can appear
        // before the record id arrives.
        p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
    }

    /// <summary>Waits until the round has started (the questions are shown).</summary>
    internal static void WaitForPlay(Player p)
    {
        // Find is checked before Text so the text is not read from a node that does not exist yet.
        // The countdown node must also be gone, because questions may be filled in while it still
        // shows.
        p.WaitFor(() => p.Find(G9 + "GamePass/questions/UpTopic/ProplemTxt") != null && p.Text(G9 + "GamePass/questions/UpTopic/ProplemTxt") != ""
            && NodeManager.GetNode<GameStartCountDownNode>() == null);
    }

    /// <summary>Whether the lower word's colour is the colour the upper card names (as the player sees them).</summary>
    internal static bool Matches(Player p)
    {
        // Matches reads the upper card's word and the lower word's tint. It scans the
        // Game9Actorconfig rows for the one whose localised TextId equals that word, and compares
        // that row's comma-separated colour with the tint. The comparison is exact Color equality.
        // A word found in no row throws rather than returning false.
        string named = p.Text(G9 + "GamePass/questions/UpTopic/ProplemTxt");
        Color tint = p.Find(G9 + "GamePass/questions/DownTopic/ProplemTxt").GetComponent<Text>().color;
        JsonData colours = BundleManager.Instance.GetJsonData("Game9Actorconfig", "Game9Page");
        for (int i = 0; i < colours.Count; i++)
        {
            if (MultilingualManager.Instance.GetTextDescribeFromId(colours[i]["TextId"].ToString()) == named)
            {
                return MiscUtils.StrToColor(colours[i]["Color"].ToString(), ',') == tint;
            }
        }
        throw new InvalidOperationException("no colour named " + named);
    }

    /// <summary>Answers one question right or wrong and waits for the server's score in the top bar.</summary>
    internal static void Answer(Player p, bool right)
    {
        int reports;
        // The count of answers the server has scored is right answers plus errors used (Error
        // minus ErrorsLeft). For example, with Error 5, ErrorsLeft 4 and Rights 2, the count is 2
        // + 1 = 3.
        lock (p.State) reports = p.Me.Game.Rights + (p.Me.Game.Config.GameCommonConfig.Error - p.Me.Game.ErrorsLeft);
        // yes is true when the wanted outcome agrees with the match. Matching and wanting right
        // means yes; matching and wanting wrong means no; not matching and wanting right means no.
        bool yes = Matches(p) == right;
        p.Click(G9 + "GamePass/" + (yes ? "btn_Yse" : "btn_No"));
        // The wait ends when the server scores this answer or the game is over. Without the Over
        // check, an answer that ends the game could leave the wait with no count change.
        p.WaitFor(() => { lock (p.State) return p.Me.Game.Rights + (p.Me.Game.Config.GameCommonConfig.Error - p.Me.Game.ErrorsLeft) > reports || p.Me.Game.Over; });
        p.Wait(0.2f);
    }

    [Fact]
    public void Job69_CountdownRoundsAndTopBarFromServer()
    {
        using (Player p = new Player())
        {
            StartGame9(p, 60);
            p.WaitFor(() => NodeManager.GetNode<GameStartCountDownNode>() != null);
            Assert.Equal("3", p.Text(Player.Page + "GameStartCountDownNode/text"));
            WaitForPlay(p);
            Assert.Equal("1/3", p.Text(G9 + "GameRoundNode/Txt"));
            Assert.Equal("110", p.Text(Top + "gameSingleTop/TargetScore/scoreTxt"));
            Assert.Equal("0/5", p.Text(Top + "gameSingleTop/Scoring/scoringTxt"));

            Answer(p, true);
            Answer(p, true);
            // Each right answer is worth 10 here: two rights give 20.
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "20");
            Answer(p, false);
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Scoring/scoringTxt") == "1/5");
            lock (p.State)
            {
                Assert.Equal(20, p.Me.Game.Score);
                Assert.Equal(4, p.Me.Game.ErrorsLeft);
                // The wrong answer cost one error (5 to 4 left), reset the combo and left the
                // score at 20.
                Assert.Equal(0, p.Me.Game.Combo);
            }
            // Five right answers end the round: the server's ROUND_OVER moves to round 2.
            for (int i = 0; i < 3; i++) Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameRoundNode>() != null && p.Text(G9 + "GameRoundNode/Txt") == "2/3");
            lock (p.State) Assert.Equal(2, p.Me.Game.Round);
            // Five rights at 10 each give 50.
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "50");
            // The timer text carries a trailing "s", which is trimmed before parsing; for example
            // "47s" gives 47. A 60 s game must show less than 60 by round 2, but no less than 40.
            int shown = int.Parse(p.Text(Top + "gameTime/txt").TrimEnd('s'));
            Assert.InRange(shown, 40, 59);
        }
    }

    [Fact]
    public void Job70_HelpFreeThenChargedThenRefused()
    {
        using (Player p = new Player())
        {
            StartGame9(p, 60);
            WaitForPlay(p);
            ulong gold, diamond;
            lock (p.State)
            {
                gold = p.Me.Gold;
                diamond = p.Me.Diamond;
                // Diamond is lowered before any help is used, so the third help, which is priced
                // in diamonds, is short of funds.
                p.Me.Diamond = 2;   // short of the diamond help's price (5)
            }
            // Free help: the game answers for the player, nothing is charged.
            p.WaitFor(() => p.Find(Top + "gameSingleTop/btn_Help").activeSelf);
            p.Click(Top + "gameSingleTop/btn_Help");
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "10");
            // The free help scored a point, but gold must not change.
            lock (p.State) Assert.Equal(gold, p.Me.Gold);
            // The next help costs gold, shown on the button.
            p.WaitFor(() => p.Find(Top + "gameSingleTop/consume").activeSelf && p.Text(Top + "gameSingleTop/consume/Value") == "50");
            p.Click(Top + "gameSingleTop/btn_Help");
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "20");
            lock (p.State) Assert.Equal(gold - 50, p.Me.Gold);
            // Beyond the server balance, the client's own gold model must also show the 50
            // charged.
            p.WaitFor(() => UserInfoModel.Instance.goldNum == gold - 50);
            // The diamond help is refused: the balance is short.
            p.Click(Top + "gameSingleTop/btn_Help");
            p.WaitFor(() => Host.Dump().Contains("\"钻石不足\""));
            lock (p.State)
            {
                Assert.Equal(2UL, p.Me.Diamond);
                // The refused diamond help keeps its single use and adds no score.
                Assert.Equal(1, p.Me.Game.HelpsLeft.Find(h => h.HelpType == HelpType.DIAMOND).HelpCount);
                Assert.Equal(20, p.Me.Game.Score);
            }
        }
    }

    [Fact]
    public void Job72_MenuResumeSoundRestartPassExit()
    {
        using (Player p = new Player())
        {
            StartGame9(p, 60);
            WaitForPlay(p);
            string menu = G9 + "GameMenuNode/";
            // Resume: the game goes on.
            p.Click(Top + "btnMenu");
            p.WaitFor(() => NodeManager.GetNode<GameMenuNode>() != null);
            Assert.True(p.Find(menu + "btnReset").activeSelf);
            bool music = AudioManager.Instance.GetMusicMute(), sound = AudioManager.Instance.GetSoundMute();
            p.Click(menu + "toggleMusic");
            p.Click(menu + "toggleSound");
            // Each toggle flips its mute flag at once, without waiting for the server.
            Assert.Equal(!music, AudioManager.Instance.GetMusicMute());
            Assert.Equal(!sound, AudioManager.Instance.GetSoundMute());
            p.Click(menu + "btnBack");
            // btnBack closes the menu in the same click, so the check needs no wait.
            Assert.Null(NodeManager.GetNode<GameMenuNode>());
            Answer(p, true);
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "10");

            // Restart: the same level again from 0, paid again with power.
            int power, record = GameManager.Instance.gameRecordId;
            lock (p.State) power = p.Me.Power;
            p.Click(Top + "btnMenu");
            p.Click(menu + "btnReset");
            // A restart is detected by a new record id, not by the page, which stays Game9Page.
            p.WaitFor(() => GameManager.Instance.gameRecordId != record);
            WaitForPlay(p);
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "0");
            lock (p.State)
            {
                // The restart is charged once more: power drops by the configured GamePower, and
                // score and level start again at 0 and 1.
                Assert.Equal(power - p.State.GamePower, p.Me.Power);
                Assert.Equal(0, p.Me.Game.Score);
                Assert.Equal(1, p.Me.Game.Level);
            }

            // Pass: the server settles the game as passed.
            p.Click(Top + "btnMenu");
            p.Click(menu + "btnPass");
            p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null);
            Assert.True(p.Find(G9 + "GameOverChallengeNode/win").activeSelf);
            Assert.True(p.Find(G9 + "GameOverChallengeNode/nextBtn").activeSelf);
            lock (p.State)
            {
                Assert.True(p.Me.Game.Over);
                // Passing raises the player's stored level for game 9 from 1 to 2, which matches
                // the visible next button.
                Assert.Equal(2, p.Me.RecordOf(9).Level);
            }

            // Exit: back to the college's challenge tab.
            p.Click(Top + "btnMenu");
            p.Click(menu + "btnExit");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage && NodeManager.GetNode<CollegeTaskNode>() != null);
            // After exit the server holds no game for the player.
            lock (p.State) Assert.Null(p.Me.Game);
        }
    }

    [Fact]
    public void Job71_SettlesOpenTheirResultNodes()
    {
        using (Player p = new Player())
        {
            // Challenge: time runs out below the target: the fail screen, no next level.
            StartGame9(p, 2);
            // A 2 s game ends below the 110 target, so only the fail parts of the result node
            // show.
            p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null, 15);
            string over = G9 + "GameOverChallengeNode/";
            Assert.True(p.Find(over + "fail").activeSelf);
            Assert.False(p.Find(over + "win").activeSelf);
            Assert.False(p.Find(over + "nextBtn").activeSelf);
            Assert.Equal("0s", p.Text(Top + "gameTime/txt"));
            lock (p.State)
            {
                Assert.Equal(ProtoId.COLLEGE_CHALLENGE_SETTLE_S2C, p.Me.Game.Settle.protoId);
                // The failed challenge leaves the stored level at 1.
                Assert.Equal(1, p.Me.RecordOf(9).Level);
            }

            // Delegation: the task's game ends below its target: the delegation result, failed.
            p.Click(over + "returnBtn");
            p.WaitFor(() => NodeManager.GetNode<CollegeTaskNode>() != null);
            // TaskGames is set before the delegation tab opens, so the first listed task plays
            // game 9.
            lock (p.State) p.State.TaskGames = new System.Collections.Generic.List<int> { 9 };
            string tasks = Player.Page + "MainPage/CollegeTaskNode/SchoolDelegatePage/Tasks/";
            p.Click(Player.Page + "MainPage/CollegeTaskNode/togSchoolDelegate");
            p.WaitFor(() => p.Find(tasks + "1/titleText") != null && p.Text(tasks + "1/titleText") != "");
            p.Click(tasks + "1/challengeBtn");
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && GameManager.Instance.gameBattleType == GameBattleType.COLLEGE);
            p.Click(Ready + "btnPlayGame");
            p.WaitFor(() => NodeManager.GetNode<GameOverCollegeDelegationNode>() != null, 15);
            Assert.Equal("C难度委托失败", p.Text(G9 + "GameOverCollegeDelegationNode/titleResultTxt"));
            Assert.False(p.Find(G9 + "GameOverCollegeDelegationNode/light").activeSelf);
            lock (p.State)
            {
                Assert.Equal(ProtoId.COLLEGE_DELEGATION_SETTLE_S2C, p.Me.Game.Settle.protoId);
                // The settle comes through the delegation proto, and the task stays unfinished.
                Assert.False(p.Me.Tasks[0].Finished);
            }
        }
    }

    [Fact]
    public void Job73_BackToTheGameSyncsTimeAndTheSettle()
    {
        using (Player p = new Player())
        {
            StartGame9(p, 12);
            WaitForPlay(p);
            // Away for 3 s: the app's own clock stops (frames are not run), the server's goes on.
            Host.Focus(false);
            System.Threading.Thread.Sleep(3000);
            // One frame runs while unfocused, so the client takes in the focus loss before
            // playTime is read. The next wait then needs a jump of over 2 s that only a server
            // sync can give.
            Host.RunFrame();
            float before = GameManager.Instance.GamePage.gameModel.playTime;
            Host.Focus(true);
            p.WaitFor(() => GameManager.Instance.GamePage.gameModel.playTime > before + 2);
            int left;
            lock (p.State) left = p.Me.Game.TimeLeft;
            GamePageBase page = GameManager.Instance.GamePage;
            // After the sync, the client's time left (gameTime minus playTime) is within 1 s of
            // the server's TimeLeft.
            Assert.InRange(page.gameModel.gameTime - page.gameModel.playTime, left - 1, left + 1);

            // Away past the end: the settle is asked for again by the game's record id.
            Host.Focus(false);
            // The client stays unfocused until the server marks the game over, for at most 200
            // polls of 100 ms, that is 20 s.
            for (int i = 0; i < 200; i++)
            {
                lock (p.State) if (p.Me.Game.Over) break;
                System.Threading.Thread.Sleep(100);
            }
            Host.Focus(true);
            // SettlesSent of at least 2 shows the settle was sent a second time after focus came
            // back. The record id check ties it to this game.
            p.WaitFor(() => { lock (p.State) return p.Me.Game.SettlesSent >= 2; });
            p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null);
            lock (p.State) Assert.Equal(GameManager.Instance.gameRecordId, p.Me.Game.RecordId);
        }
    }

    [Fact]
    public void Job74_NewPlayerGuide()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            string guide = Player.Page + "MainPage/NewGuideNode/";
            p.WaitFor(() => NodeManager.GetNode<NewGuideNode>() != null);
            Assert.Equal(MultilingualManager.Instance.GetTextDescribeFromId("790100000"), p.Text(guide + "talkGuide/Content"));
            bool college = false, ready = false, battle = false;
            // Steps 0 to 20 are walked one by one. Each pass waits until both the manager and the
            // node report this step's ID, so a click never lands on the previous step.
            for (int step = 0; step <= 20; step++)
            {
                p.WaitFor(() => NodeManager.GetNode<NewGuideNode>() != null && NewGuideManager.Instance.CurNewGuideID == step
                    && NodeManager.GetNode<NewGuideNode>().guideInfo != null && NodeManager.GetNode<NewGuideNode>().guideInfo.GuideID == step);
                p.Wait(0.35f);   // reading the step
                NewGuideNode node = NodeManager.GetNode<NewGuideNode>();
                // The guide node is found under whichever page is current, since the guide moves
                // between pages.
                string at = Player.Page + PageManager.Instance.CurrentPage.name + "/NewGuideNode/";
                // Talk steps are closed with the skip button and operation steps with their click
                // area. Either way the text shown must be the localised GuideContent.
                if (node.guideInfo.GuideType == NewGuideType.NGT_TALK)
                {
                    Assert.Equal(MultilingualManager.Instance.GetTextDescribeFromId(node.guideInfo.GuideContent), node.talkGuide.Content.text);
                    p.Click(at + "talkGuide/btnSkip");
                }
                else
                {
                    Assert.Equal(MultilingualManager.Instance.GetTextDescribeFromId(node.guideInfo.GuideContent), node.opeartionGuide.Txt.text);
                    p.Click(at + "opeartionGuide/ClickArea");
                }
                // Side effects of certain steps are recorded here and asserted after the loop: the
                // college node at step 4, the game 5 ready screen at step 7, and the battle centre
                // at step 15. The ready screen must be gone by step 14.
                if (step == 4) college = NodeManager.GetNode<CollegeTaskNode>() != null;
                if (step == 7)
                {
                    // Step 7 starts game 5's challenge: its ready screen.
                    p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
                    ready = GameManager.Instance.GameID == 5 && GameManager.Instance.gameBattleType == GameBattleType.CHALLENGE;
                }
                if (step == 14) Assert.Null(NodeManager.GetNode<GameReadyNode>());
                if (step == 15) battle = NodeManager.GetNode<BattleCentreNode>() != null;
            }
            Assert.True(college);
            Assert.True(ready);
            Assert.True(battle);
            p.WaitFor(() => { lock (p.State) return p.Me.GuideFinished; });
            Assert.Null(NodeManager.GetNode<BattleCentreNode>());
            Assert.True(NewGuideManager.Instance.IsGuidePlayed);
            // The server keeps it: asked again, the guide is done.
            NewGuideManager.Instance.IsGuidePlayed = false;
            NewGuideManager.Instance.RequestNewGuideProgress();
            p.WaitFor(() => NewGuideManager.Instance.IsGuidePlayed);
        }
    }

    [Fact]
    public void HelpRefusedWhenNoneIsLeft()
    {
        using (Player p = new Player())
        {
            StartGame9(p, 60);
            WaitForPlay(p);
            string help = Top + "gameSingleTop/btn_Help";
            p.WaitFor(() => p.Find(help).activeSelf);
            // Three helps are used, each adding 10, so the waited scores are 10, 20 and 30. The
            // score string is built before the wait so the lambda compares against this
            // iteration's value.
            for (int used = 1; used <= 3; used++)
            {
                p.Click(help);
                string score = (10 * used).ToString();
                p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == score);
            }
            ulong gold, diamond;
            lock (p.State)
            {
                Assert.True(p.Me.Game.HelpsLeft.TrueForAll(h => h.HelpCount == 0));
                gold = p.Me.Gold;
                diamond = p.Me.Diamond;
            }
            // The button goes away; a request sent anyway is refused by the server.
            p.WaitFor(() => !p.Find(help).activeSelf);
            // The use-help request is sent directly, bypassing the hidden button. The server must
            // refuse it with its message and charge nothing.
            MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.GAME_USE_HELP_C2S, gameUseHelp_C2S = new GameUseHelp_C2S { gameId = 9, currentRound = 1 } });
            p.WaitFor(() => Host.Dump().Contains("\"技能次数已用完\""));
            lock (p.State)
            {
                Assert.Equal(gold, p.Me.Gold);
                Assert.Equal(diamond, p.Me.Diamond);
                // The refused request adds no points, so the score stays at the 30 from the three
                // helps.
                Assert.Equal(30, p.Me.Game.Score);
            }
        }
    }
}
