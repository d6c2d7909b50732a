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
    internal const string Ready = Player.Page + "MainPage/GameReadyNode/";
    internal const string G9 = Player.Page + "Game9Page/";
    internal const string Top = G9 + "Main/GameTop/";

    /// <summary>Logs in and starts a challenge of game 9 lasting seconds; waits for START_GAME.</summary>
    internal static void StartGame9(Player p, int seconds)
    {
        p.LoginAsVisitor();
        lock (p.State) p.State.GameSeconds = seconds;
        GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, 9);
        p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
        p.Click(Ready + "btnPlayGame");
        p.WaitFor(() => PageManager.Instance.CurrentPage is Game9Page.Game9Page && GameManager.Instance.gameRecordId != 0);
    }

    /// <summary>Waits until the round has started (the questions are shown).</summary>
    internal static void WaitForPlay(Player p)
    {
        p.WaitFor(() => p.Find(G9 + "GamePass/questions/UpTopic/ProplemTxt") != null && p.Text(G9 + "GamePass/questions/UpTopic/ProplemTxt") != ""
            && NodeManager.GetNode<GameStartCountDownNode>() == null);
    }

    /// <summary>Whether the lower word's colour is the colour the upper card names (as the player sees them).</summary>
    internal static bool Matches(Player p)
    {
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
        lock (p.State) reports = p.Me.Game.Rights + (p.Me.Game.Config.GameCommonConfig.Error - p.Me.Game.ErrorsLeft);
        bool yes = Matches(p) == right;
        p.Click(G9 + "GamePass/" + (yes ? "btn_Yse" : "btn_No"));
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
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "20");
            Answer(p, false);
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Scoring/scoringTxt") == "1/5");
            lock (p.State)
            {
                Assert.Equal(20, p.Me.Game.Score);
                Assert.Equal(4, p.Me.Game.ErrorsLeft);
                Assert.Equal(0, p.Me.Game.Combo);
            }
            // Five right answers end the round: the server's ROUND_OVER moves to round 2.
            for (int i = 0; i < 3; i++) Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameRoundNode>() != null && p.Text(G9 + "GameRoundNode/Txt") == "2/3");
            lock (p.State) Assert.Equal(2, p.Me.Game.Round);
            p.WaitFor(() => p.Text(Top + "gameSingleTop/Score/scoreTxt") == "50");
            int shown = int.Parse(p.Text(Top + "gameTime/txt").TrimEnd('s'));
            Assert.InRange(shown, 40, 59);
        }
    }
}
