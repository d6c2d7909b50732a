using System;
using protocol;
using UnityEngine;
using Xunit;

/// <summary>
/// What the mini-game tests share: a challenge started and played to its settle, and the counts the
/// server keeps of the running game.
/// </summary>
public static class MiniGamePlay
{
    const string Ready = Player.Page + "MainPage/GameReadyNode/";

    /// <summary>Logs in and starts a challenge of the game lasting seconds; waits until the 3-2-1 is over.</summary>
    public static void Start(Player p, int gameId, int seconds)
    {
        p.LoginAsVisitor();
        lock (p.State) p.State.GameSeconds = seconds;
        GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, gameId);
        p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null);
        p.Click(Ready + "btnPlayGame");
        p.WaitFor(() => PageManager.Instance.CurrentPage is GamePageBase && GameManager.Instance.gameRecordId != 0);
        p.WaitFor(() => NodeManager.GetNode<GameStartCountDownNode>() == null);
    }

    /// <summary>Rights and mistakes the server has counted.</summary>
    public static int Reports(Player p)
    {
        lock (p.State) return p.Me.Game.Rights + (p.Me.Game.Config.GameCommonConfig.Error - p.Me.Game.ErrorsLeft);
    }

    public static void WaitReport(Player p, int before)
    {
        p.WaitFor(() => Reports(p) > before);
    }

    /// <summary>The game's settle: the challenge result node is shown and the server's game is over.</summary>
    public static void WaitSettle(Player p, float seconds = 20)
    {
        p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null, seconds);
        lock (p.State) Assert.True(p.Me.Game.Over);
    }

    /// <summary>The host path of a transform, "Name[i]" where siblings share its name (as a player counts them in the dump).</summary>
    public static string Path(Transform t)
    {
        string path = null;
        for (; t != null; t = t.parent)
        {
            string part = t.name;
            if (t.parent != null)
            {
                int same = 0, index = 0;
                for (int i = 0; i < t.parent.childCount; i++)
                {
                    Transform sibling = t.parent.GetChild(i);
                    if (sibling.name != t.name) continue;
                    if (sibling == t) index = same;
                    same++;
                }
                if (same > 1) part += "[" + index + "]";
            }
            path = path == null ? part : part + "/" + path;
        }
        return path;
    }
}
