using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;
using static MiniGamePlay;

/// <summary>
/// Mini-games 2 to 7 (jobs 75-80), each played from a challenge to its settle, and the game rules a fault could break.
/// </summary>
[Collection("Host")]
public class MiniGames2to7Tests
{
    [Fact]
    public void Job75_Game2FindTheUniqueItem()
    {
        using (Player p = new Player())
        {
            Start(p, 2, 4);
            Game2Page page = (Game2Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.itemParent.gameObject.activeSelf && page.rightItem != null);
            int before = Reports(p);
            Game2Item first = page.rightItem;
            p.Click(Path(first.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            // The right mark plays and the next board is built.
            p.WaitFor(() => page.rightItem != first && !page.rightIcon.activeSelf);
            Game2Item other = Array.Find(page.itemParent.GetComponentsInChildren<Game2Item>(), i => i != page.rightItem);
            before = Reports(p);
            p.Click(Path(other.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            WaitSettle(p);
        }
    }

    [Fact]
    public void Game2_EveryBoardServedHasOneUniqueItem()
    {
        using (Player p = new Player())
        {
            Start(p, 2, 30);
            Game2Page page = (Game2Page)PageManager.Instance.CurrentPage;
            foreach (int level in new[] { 1, 6, 11, 30 })
            {
                GameConfig config;
                lock (p.State) config = GameRules.Of(2).BuildConfig(p.State, level, GameBattleType.CHALLENGE, new System.Random(level));
                Game2CheckPointDataModel model = new Game2CheckPointDataModel(config, page);
                for (int round = 1; round <= config.GameCommonConfig.RoundCount; round++)
                {
                    model.RefreshRoundData(round);
                    List<Game2ItemModel> items = model.GetCurrentRoundAllItem();
                    Assert.Single(items.FindAll(i => i.num == 1));
                    Assert.Equal(model.currentConfig.elementCount, items.ConvertAll(i => i.num).Sum());
                    // The unique item is unlike every other: no other kind shares its sprite, colour and turning.
                    Game2ItemModel unique = items.Find(i => i.num == 1);
                    Assert.DoesNotContain(items, i => i != unique && i.sprite == unique.sprite && i.color == unique.color && i.rotateType == unique.rotateType);
                }
            }
        }
    }

    [Fact]
    public void Job76_Game3LeftOrRight()
    {
        using (Player p = new Player())
        {
            Start(p, 3, 4);
            Game3Page page = (Game3Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            string root = Path(page.transform) + "/";
            int before = Reports(p);
            p.Click(root + (InLeft(page) ? "btnLeft" : "btnRight"));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            p.WaitFor(() => !page.wrongStatu);
            before = Reports(p);
            p.Click(root + (InLeft(page) ? "btnRight" : "btnLeft"));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            WaitSettle(p);
        }
    }

    /// <summary>Whether the piece in the centre's last slot is in the left group.</summary>
    static bool InLeft(Game3Page page)
    {
        Game3Item shown = page.centerItemGroup.GetChild(page.centerItemGroup.childCount - 1).GetComponentInChildren<Game3Item>();
        return Array.Exists(page.leftGroup.GetComponentsInChildren<Game3Item>(), i => i.model.Equals(shown.model));
    }

    [Fact]
    public void Job77_Game4FillThePictureByDragging()
    {
        using (Player p = new Player())
        {
            Start(p, 4, 30);
            Game4Page.Game4Page page = (Game4Page.Game4Page)PageManager.Instance.CurrentPage;
            Game4Page.Game4Checker checker = page.gamePass.Checker;
            p.WaitFor(() => checker.CheckerGridNode.transform.childCount == 25 && checker.transform.localScale.x > 0.99f);
            // Pass 1 is a cross: row 2 and column 2, each clue "5"; the other lines' clues are "1".
            Assert.Equal("5", checker.RowAnswerGroup.AnswerArray[2].AnswerTipsArray[0].text);
            Assert.Equal("1", checker.ColAnswerGroup.AnswerArray[0].AnswerTipsArray[0].text);
            int before = Reports(p);
            DragTo(p, Cell(checker, 2, 0), Cell(checker, 2, 4));
            Assert.True(Cell(checker, 2, 3).select.activeSelf);
            Assert.Equal(Game4Page.ANSWERTYPE.CORRECT, checker.RowAnswerGroup.AnswerArray[2].CurState);
            Assert.Equal(Game4Page.ANSWERTYPE.CORRECT, checker.ColAnswerGroup.AnswerArray[0].CurState);
            // A wrong cell: column 0 then holds 1 and 1 against its clue 1, and shows no mark.
            p.Click(Path(Cell(checker, 0, 0).transform));
            Assert.Equal(Game4Page.ANSWERTYPE.ERROR, checker.ColAnswerGroup.AnswerArray[0].CurState);
            Assert.False(checker.ColAnswerGroup.AnswerArray[0].select.activeSelf);
            p.Click(Path(Cell(checker, 0, 0).transform));
            Assert.Equal(Game4Page.ANSWERTYPE.CORRECT, checker.ColAnswerGroup.AnswerArray[0].CurState);
            DragTo(p, Cell(checker, 0, 2), Cell(checker, 4, 2));
            Assert.True(page.gamePass.IsGameEnd);
            // The picture is revealed, then the solve is reported: it ends the game and passes the level.
            WaitReport(p, before);
            Assert.Equal("game4_pic_1", checker.AnswerPic.sprite.name);
            Assert.Equal("十字", page.gamePass.AnswerName.text);
            WaitSettle(p);
            lock (p.State)
            {
                Assert.Equal(100, p.Me.Game.Score);
                Assert.True(p.Me.Game.Passed);
                Assert.Equal(2, p.Me.RecordOf(4).Level);
            }
        }
    }

    static Game4Page.Game4Grid Cell(Game4Page.Game4Checker checker, int row, int col)
    {
        return checker.CheckerGridNode.transform.Find(row + "_" + col).GetComponent<Game4Page.Game4Grid>();
    }

    [Fact]
    public void Job78_Game5TapTheCellsShown()
    {
        using (Player p = new Player())
        {
            Start(p, 5, 6);
            Game5Page page = (Game5Page)PageManager.Instance.CurrentPage;
            // The targets are shown face up, then turned back: the player remembers them.
            p.WaitFor(() => page.map.currentTargetItems.Count > 0 && page.map.currentTargetItems.TrueForAll(i => i.right.activeSelf));
            List<Game5Item> targets = new List<Game5Item>(page.map.currentTargetItems);
            p.WaitFor(() => page.isPlaying);
            int before = Reports(p);
            p.Click(Path(targets[0].transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            Game5Item other = Array.Find(page.map.gridGroup.GetComponentsInChildren<Game5Item>(), i => !i.isTarget);
            before = Reports(p);
            p.Click(Path(other.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            Assert.True(other.wrong.activeSelf);
            // All targets found: the round is over and the next board comes.
            before = Reports(p);
            for (int i = 1; i < targets.Count; i++) p.Click(Path(targets[i].transform));
            p.WaitFor(() => { lock (p.State) return p.Me.Game.Round == 2; });
            p.WaitFor(() => page.game5DataModel.currentRound == 2);
            WaitSettle(p);
        }
    }

    [Fact]
    public void Job80_Game7DragAPathAroundTheBombs()
    {
        using (Player p = new Player())
        {
            Start(p, 7, 12);
            Game7Page page = (Game7Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            // Round 1: the two targets share a row free of bombs: one drag links them.
            Game7Item[] targets = Targets(page);
            Assert.False(BombBetween(page, targets[0], targets[1]));
            int before = Reports(p);
            DragTo(p, targets[0], targets[1]);
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            // Round 2: a bomb lies on the straight line between the targets: the path crosses it.
            p.WaitFor(() => page.game7DataModel.currentRound == 2 && page.isPlaying);
            targets = Targets(page);
            Assert.True(BombBetween(page, targets[0], targets[1]));
            before = Reports(p);
            DragTo(p, targets[0], targets[1]);
            WaitReport(p, before);
            lock (p.State)
            {
                Assert.Equal(4, p.Me.Game.ErrorsLeft);
                Assert.Equal(3, p.Me.Game.Round);   // a path over a bomb ends its round too
            }
            Assert.Single(Array.FindAll(page.map.gridGroup.GetComponentsInChildren<Game7Item>(), i => i.wrong.activeSelf));
            WaitSettle(p);
        }
    }

    static Game7Item[] Targets(Game7Page page)
    {
        return Array.FindAll(page.map.gridGroup.GetComponentsInChildren<Game7Item>(), i => i.isTarget);
    }

    /// <summary>Whether a bomb lies on the straight line between two cells of a row or column.</summary>
    static bool BombBetween(Game7Page page, Game7Item a, Game7Item b)
    {
        return Array.Exists(page.map.gridGroup.GetComponentsInChildren<Game7Item>(), i => i.isBomb
            && ((i.index.x == a.index.x && a.index.x == b.index.x && i.index.y > Math.Min(a.index.y, b.index.y) && i.index.y < Math.Max(a.index.y, b.index.y))
             || (i.index.y == a.index.y && a.index.y == b.index.y && i.index.x > Math.Min(a.index.x, b.index.x) && i.index.x < Math.Max(a.index.x, b.index.x))));
    }

    /// <summary>Drags the finger from one cell to another (as the host's drag command does).</summary>
    static void DragTo(Player p, Component from, Component to)
    {
        Vector3 d = to.transform.position - from.transform.position;
        Host.Drag(Path(from.transform), d.x, d.y);
        Host.RunFrame();
    }

    [Fact]
    public void Job79_Game6PickWhereTheShotLeaves()
    {
        using (Player p = new Player())
        {
            Start(p, 6, 20);
            Game6Page.Game6Page page = (Game6Page.Game6Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => Exits(page).Length > 0 && Exits(page)[0].Btn.interactable, 15);
            Game6Page.DSContrl exit = ExitOf(page);
            int before = Reports(p);
            p.Click(Path(exit.Btn.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            p.WaitFor(() => page.Record.currentRound == 2 && Exits(page).Length > 0 && Exits(page)[0].Btn.interactable, 15);
            exit = ExitOf(page);
            Game6Page.DSContrl other = Array.Find(Exits(page), c => c != exit);
            before = Reports(p);
            p.Click(Path(other.Btn.transform));
            WaitReport(p, before);
            lock (p.State)
            {
                Assert.Equal(4, p.Me.Game.ErrorsLeft);
                Assert.Equal(3, p.Me.Game.Round);   // a wrong pick ends its round too
            }
            Assert.Equal(page.gamePass.Wrong, page.gamePass.Result.sprite);
            WaitSettle(p);
        }
    }

    static Game6Page.DSContrl[] Exits(Game6Page.Game6Page page)
    {
        return Array.FindAll(page.gamePass.CheckerGrid.GetComponentsInChildren<Game6Page.DSContrl>(), c => c.Type == Game6Page.CTRLTYPE.TARGET);
    }

    /// <summary>The border cell where the shot leaves the board: followed from the launch cell through the deflectors.</summary>
    static Game6Page.DSContrl ExitOf(Game6Page.Game6Page page)
    {
        Game6Page.DSContrl[] cells = page.gamePass.CheckerGrid.GetComponentsInChildren<Game6Page.DSContrl>();
        int rows = page.Record.Row + 2, cols = page.Record.Col + 2;
        Game6Page.DSContrl at = Array.Find(cells, c => c.Type == Game6Page.CTRLTYPE.SHOOTPOINT);
        Vector2Int dir = at.Forward == Game6Page.DIR.UP ? new Vector2Int(-1, 0) : at.Forward == Game6Page.DIR.DOWN ? new Vector2Int(1, 0)
            : at.Forward == Game6Page.DIR.LEFT ? new Vector2Int(0, -1) : new Vector2Int(0, 1);
        Vector2Int pos = at.Dim;
        while (true)
        {
            pos += dir;
            Game6Page.DSContrl cell = Array.Find(cells, c => c.Dim == pos);
            if (cell.Type == Game6Page.CTRLTYPE.TARGET) return cell;
            if (cell.Type != Game6Page.CTRLTYPE.EJECTION) continue;
            // LEFTUP turns up into right, down into left, left into down, right into up; RIGHTUP the other way.
            bool leftUp = cell.EjectionType == Game6Page.EJECTIONTYPE.LEFTUP;
            dir = dir.x != 0 ? new Vector2Int(0, (dir.x < 0) == leftUp ? 1 : -1) : new Vector2Int((dir.y < 0) == leftUp ? 1 : -1, 0);
        }
    }

}
