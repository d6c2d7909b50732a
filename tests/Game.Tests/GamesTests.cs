using System.Collections.Generic;
using Game4Page;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Rules of the mini-games that their jobs rest on.
/// </summary>
[Collection("Host")]
public class GamesTests
{
    public GamesTests()
    {
        Host.Reset();
    }

    /// <summary>
    /// A Game 4 clue line over one cell: the answer fills it, the player has filled it or not.
    /// </summary>
    private static Game4Answer Line(bool filled)
    {
        var grid = new GameObject("grid").AddComponent<Game4Grid>();
        grid.AnswerState = Game4Grid.GRIDSTATE.SELECT;
        grid.CurState = filled ? Game4Grid.GRIDSTATE.SELECT : Game4Grid.GRIDSTATE.UNSELECT;
        var line = new GameObject("line").AddComponent<Game4Answer>();
        line.select = new GameObject("select");
        line.AnswerTipsArray = new[] { new GameObject("tip").AddComponent<Text>() };
        line.SetCheckerGrid(new List<Game4Grid> { grid });
        return line;
    }

    [Fact]
    public void Game4RoundIsDoneOnlyWhenEveryLineIsCorrect()
    {
        var group = new GameObject("group").AddComponent<Gamer4AnswerGroup>();
        group.AnswerArray = new[] { Line(true), Line(false) };
        Assert.False(group.ChangeDone());

        group.AnswerArray[1].CheckerGrid[0].CurState = Game4Grid.GRIDSTATE.SELECT;
        Assert.True(group.AnswerArray[1].ChangeState());
        Assert.True(group.ChangeDone());
    }
}
