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
/// Mini-games 13, 14, 16, 17 and 20 (jobs 86, 87, 89, 90, 92), each played from a challenge to its settle, and
/// the game rules a fault could break.
/// </summary>
[Collection("Host")]
public class MiniGames13to20Tests
{
    [Fact]
    public void Job86_Game13TapTheNumbersInAscendingOrder()
    {
        using (Player p = new Player())
        {
            Start(p, 13, 8);
            Game13Page page = (Game13Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            List<Game13Item> shown = page.currentTargetItems.Where(i => i.num != int.MaxValue).ToList();
            Assert.Equal(page.game13DataModel.currentConfig.entityCount, page.currentTargetItems.Count);
            Assert.Equal(shown.Min(i => i.num).ToString(), shown[0].numTxt.text);
            int before = Reports(p);
            p.Click(Path(shown[0].Item.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10, p.Me.Game.Score);
            p.WaitFor(() => p.Text(Player.Page + "Game13Page/Main/GameTop/gameSingleTop/Score/scoreTxt") == "10");
            // The next number but one is not the lowest left: a mistake.
            before = Reports(p);
            p.Click(Path(shown[2].Item.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            p.WaitFor(() => p.Text(Player.Page + "Game13Page/Main/GameTop/gameSingleTop/Scoring/scoringTxt") == "1/5");
            WaitSettle(p);
        }
    }

    [Fact]
    public void Job87_Game14SwipeTheWayTheHintSays()
    {
        using (Player p = new Player())
        {
            Start(p, 14, 9);
            Game14Page.Game14Page page = (Game14Page.Game14Page)PageManager.Instance.CurrentPage;
            string input = Path(page.gamePass.InputArea.transform);
            int before = Reports(p);
            Vector2 answer = Answer(p, page);
            p.Wait(0.1f);
            Host.Drag(input, answer.x * 300, answer.y * 300);
            // A second swipe while the first one's result plays is not scored.
            Host.Drag(input, -answer.x * 300, -answer.y * 300);
            WaitReport(p, before);
            Answer(p, page);
            lock (p.State)
            {
                Assert.Equal(10, p.Me.Game.Score);
                Assert.Equal(5, p.Me.Game.ErrorsLeft);
            }
            // The next state: a swipe the other way is a mistake.
            before = Reports(p);
            answer = Answer(p, page);
            Host.Drag(input, -answer.x * 300, -answer.y * 300);
            WaitReport(p, before);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            WaitSettle(p);
        }
    }

    [Fact]
    public void Game14HelpStopsTheAnsweredQuestionsTimeout()
    {
        using (Player p = new Player())
        {
            Start(p, 14, 30);
            Game14Page.Game14Page page = (Game14Page.Game14Page)PageManager.Instance.CurrentPage;
            Answer(p, page);
            int before = Reports(p);
            p.Click(Path(page.gamePass.Main.GetComponentInChildren<GameSingleTop>().transform) + "/btn_Help");
            WaitReport(p, before);
            DateTime helped = DateTime.UtcNow;
            lock (p.State) Assert.Equal(5, p.Me.Game.ErrorsLeft);
            // No input: the next mistake is the next question's own timeout, not the answered one's.
            before = Reports(p);
            WaitReport(p, before);
            Assert.True((DateTime.UtcNow - helped).TotalSeconds >= page.Record.NoInputAutoSwitchTime);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
        }
    }

    /// <summary>
    /// The direction the lit hint asks for, as the player reads it: the arrows' moving way (watched for a moment)
    /// or their facing (rotation), reversed for the REVERSE hints.
    /// </summary>
    static Vector2 Answer(Player p, Game14Page.Game14Page page)
    {
        p.WaitFor(() => page.gamePass.rollMap.GetComponentsInChildren<Game14Page.Actor>().Length > 0 && !page.gamePass.result.Pic.gameObject.activeSelf
            && !page.gamePass.rollMap.GetComponentsInChildren<Game14Page.Actor>().Any(a => a.Result.gameObject.activeSelf));
        p.Wait(0.4f);
        Game14Page.StateTips lit = page.gamePass.Bottom.GetComponentsInChildren<Game14Page.StateTips>().First(t => t.Pic.color == t.LightColor);
        Game14Page.Actor actor = page.gamePass.rollMap.GetComponentsInChildren<Game14Page.Actor>()[4];
        Vector3 from = actor.transform.localPosition;
        p.Wait(0.1f);
        Vector3 moved = actor.transform.localPosition - from;
        Vector2 moving = Math.Abs(moved.x) > Math.Abs(moved.y) ? new Vector2(Math.Sign(moved.x), 0) : new Vector2(0, Math.Sign(moved.y));
        float z = ((actor.transform.localEulerAngles.z + 45) % 360 + 360) % 360;
        Vector2 facing = z < 90 ? Vector2.up : z < 180 ? Vector2.left : z < 270 ? Vector2.down : Vector2.right;
        switch (lit.CurStateTips)
        {
            case Game14Page.STATETIPS.MOVINGDIR: return moving;
            case Game14Page.STATETIPS.FORWARDDIR: return facing;
            case Game14Page.STATETIPS.REVERSEMOVINGDIR: return -moving;
            default: return -facing;
        }
    }

    [Fact]
    public void Job88_Game15DragThePiecesOntoTheBoard()
    {
        using (Player p = new Player())
        {
            Start(p, 15, 10);
            Game15Page.Game15Page page = (Game15Page.Game15Page)PageManager.Instance.CurrentPage;
            Game15Page.Checker checker = page.gamePass.gameChecker;
            p.WaitFor(() => checker.GridLayout.GetComponentsInChildren<Game15Page.CheakerGrid>().Length == 9
                && page.gamePass.ItemManager.ItemNodeLayout.GetComponentsInChildren<Game15Page.ItemNode>().Length == 3);
            Game15Page.CheakerGrid[] cells = checker.GridLayout.GetComponentsInChildren<Game15Page.CheakerGrid>();
            Game15Page.ItemNode[] pieces = page.gamePass.ItemManager.ItemNodeLayout.GetComponentsInChildren<Game15Page.ItemNode>();
            // Pass 1: the top row is piece 1 (three cells), the left two columns below it piece 2, the rest piece 3.
            Game15Page.ItemNode row = pieces.First(n => n.GroupID == 1);
            // Dropped where it doesn't fit (its end off the board), the piece goes back.
            DragPiece(p, row, cells.First(c => c.Dim == new Vector2Int(1, 1)));
            Assert.True(row.gameObject.activeSelf && !row.Item.IsFounding);
            int before = Reports(p);
            foreach (Game15Page.ItemNode piece in pieces)
            {
                Vector2Int first = cells.Where(c => c.GroupID == piece.GroupID).Select(c => c.Dim).OrderBy(d => d.x * 10 + d.y).First();
                DragPiece(p, piece, cells.First(c => c.Dim == first));
                Assert.True(piece.Item.IsFounding);
                Assert.False(piece.gameObject.activeSelf);
            }
            Assert.All(cells, c => Assert.False(c.Pic.gameObject.activeSelf));
            WaitReport(p, before);
            lock (p.State)
            {
                Assert.Equal(30, p.Me.Game.Score);
                Assert.Equal(2, p.Me.Game.Round);
            }
            WaitSettle(p);
        }
    }

    /// <summary>Drags a piece so that its first cell lands on the board's cell.</summary>
    static void DragPiece(Player p, Game15Page.ItemNode piece, Game15Page.CheakerGrid cell)
    {
        Game15Page.ItemGrid first = piece.Item.GridDic.Values.First();
        Vector3 d = cell.transform.position - first.transform.localPosition - piece.transform.position;
        Host.Drag(Path(piece.transform), d.x, d.y);
        Host.RunFrame();
    }

    [Fact]
    public void Job89_Game16TypeTheAnswerOnTheKeypad()
    {
        using (Player p = new Player())
        {
            Start(p, 16, 8);
            Game16Page.Game16Page page = (Game16Page.Game16Page)PageManager.Instance.CurrentPage;
            Game16Page.Game16Gen gen = page.gamePass.Gen;
            p.WaitFor(() => gen.GetComponentsInChildren<Game16Page.Game16Entity>().Any(e => e.IsAlive));
            Game16Page.Game16Entity entity = gen.GetComponentsInChildren<Game16Page.Game16Entity>().First(e => e.IsAlive);
            Assert.Equal(entity.Answer, Evaluate(entity.Content.text));
            string keys = Path(page.gamePass.InputMgr.InputNode.transform) + "/";
            string input = Path(page.gamePass.InputMgr.InputFiled.transform);
            // A wrong answer clears the input and nothing else: the formula stays and no mistake is counted.
            int before = Reports(p);
            Type(p, keys, (entity.Answer + 1).ToString());
            Assert.Equal((entity.Answer + 1).ToString(), p.Text(input));
            p.Click(keys + "Confirm");
            Assert.Equal("", p.Text(input));
            Assert.True(entity.IsAlive && entity.Content.gameObject.activeSelf);
            // The right answer, with a typo deleted: the formula bursts and scores.
            Type(p, keys, entity.Answer + "7");
            p.Click(Path(page.gamePass.InputMgr.Btn_Delete.transform));
            Assert.Equal(entity.Answer.ToString(), p.Text(input));
            string formula = entity.Content.text;
            p.Click(keys + "Confirm");
            // Burst (or, once its burst is over, back in the pool or reused for a new formula).
            Assert.False(entity.Content.gameObject.activeSelf && entity.Content.text == formula, formula + " = " + entity.Answer + ", typed " + p.Text(input));
            WaitReport(p, before);
            lock (p.State)
            {
                Assert.Equal(10, p.Me.Game.Score);
                Assert.Equal(5, p.Me.Game.ErrorsLeft);
            }
            WaitSettle(p);
        }
    }

    static void Type(Player p, string keys, string digits)
    {
        foreach (char c in digits) p.Click(keys + c);
    }

    [Fact]
    public void Game16FormulasComputeTheirAnswers()
    {
        using (Player p = new Player())
        {
            Start(p, 16, 30);
            Game16Page.Game16Page page = (Game16Page.Game16Page)PageManager.Instance.CurrentPage;
            Game16Page.Game16Gen gen = page.gamePass.Gen;
            // Every operator (OPERATORTYPE codes 1..4) with one or two operators, then three or four, and numbers of one or two digits.
            page.Record.Operator = "1,2,3,4";
            page.Record.MinDigitsNum = 1;
            page.Record.MaxDigitsNum = 3;
            HashSet<char> seen = new HashSet<char>();
            for (int i = 0; i < 600; i++)
            {
                if (i % 300 == 0)
                {
                    page.Record.OperatorMinNum = i == 0 ? 1 : 3;
                    page.Record.OperatorMaxNum = i == 0 ? 3 : 5;
                    gen.LoadRound();
                }
                gen.GenEntity(Game16Page.ENTITYTYPE.NORMAL);
                Game16Page.Game16Entity entity = gen.GetComponentsInChildren<Game16Page.Game16Entity>().Last(e => e.IsAlive);
                Assert.True(entity.Answer == Evaluate(entity.Content.text), entity.Content.text + " = " + entity.Answer);
                Assert.True(entity.Answer >= 0, entity.Content.text);
                foreach (char c in entity.Content.text) if (!char.IsDigit(c)) seen.Add(c);
                gen.RecoveryEntity(entity);
            }
            Assert.Equal(new HashSet<char> { '+', '-', '×', '÷' }, seen);
        }
    }

    /// <summary>The value of a formula as written ("12+3×4"), × and ÷ before + and -; ÷ must be exact.</summary>
    static int Evaluate(string formula)
    {
        List<string> tokens = new List<string>();
        string number = "";
        foreach (char c in formula)
        {
            if (char.IsDigit(c)) number += c;
            else
            {
                tokens.Add(number);
                tokens.Add(c.ToString());
                number = "";
            }
        }
        tokens.Add(number);
        List<int> terms = new List<int> { int.Parse(tokens[0]) };
        List<string> signs = new List<string> { "+" };
        for (int i = 1; i < tokens.Count; i += 2)
        {
            int value = int.Parse(tokens[i + 1]);
            if (tokens[i] == "×") terms[terms.Count - 1] *= value;
            else if (tokens[i] == "÷")
            {
                Assert.Equal(0, terms[terms.Count - 1] % value);
                terms[terms.Count - 1] /= value;
            }
            else
            {
                terms.Add(value);
                signs.Add(tokens[i]);
            }
        }
        int total = 0;
        for (int i = 0; i < terms.Count; i++) total += signs[i] == "-" ? -terms[i] : terms[i];
        return total;
    }

    [Fact]
    public void Job90_Game17PickNumbersThatMakeTheSum()
    {
        using (Player p = new Player())
        {
            Start(p, 17, 14);
            Game17Page page = (Game17Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            Game17RoundConfig config = page.game17DataModel.currentConfig;
            Assert.Equal(page.currentTargetNum.ToString(), page.targetNumTxt.text);
            Assert.Equal(config.formTargetCount + config.interfereCount, page.currentTargetItems.Count);
            // The first formTargetCount numbers make the target.
            List<Game17Item> solution = page.currentTargetItems.GetRange(0, config.formTargetCount);
            Assert.Equal(page.currentTargetNum, solution.Sum(i => i.num));
            int before = Reports(p);
            p.Click(Path(solution[0].transform));
            // A part of the sum that can still be completed is neither right nor wrong.
            Assert.Equal(solution[0].num, page.numberSum);
            Assert.True(page.isPlaying);
            foreach (Game17Item item in solution.Skip(1)) p.Click(Path(item.transform));
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10 * config.formTargetCount, p.Me.Game.Score);
            // Next sum: numbers past the target can't make it any more.
            p.WaitFor(() => page.isPlaying && page.numberSum == 0);
            before = Reports(p);
            // The largest number left that doesn't make the target is picked each time (a skipped one may
            // overshoot later), so the sum passes the target unless a mistake comes first.
            int sum = 0;
            List<Game17Item> left = page.currentTargetItems.OrderByDescending(i => i.num).ToList();
            Game17Item pick;
            while ((pick = left.FirstOrDefault(i => sum + i.num != page.currentTargetNum)) != null)
            {
                left.Remove(pick);
                sum += pick.num;
                p.Click(Path(pick.transform));
                // A mistake shows the wrong mark and builds the next sum.
                if (!page.isPlaying || page.numberSum != sum) break;
            }
            WaitReport(p, before);
            lock (p.State) Assert.Equal(10 * config.formTargetCount, p.Me.Game.Score);
            lock (p.State) Assert.Equal(4, p.Me.Game.ErrorsLeft);
            WaitSettle(p);
        }
    }

    [Fact]
    public void Game17ASumThatNeedsScatteredTilesCanStillBeMade()
    {
        using (Player p = new Player())
        {
            // Level 5 deals six tiles.
            lock (p.State)
            {
                User me = p.State.CreateUser("Me");
                me.MachineCode = SystemInfo.deviceUniqueIdentifier;
                me.RecordOf(17).Level = 5;
            }
            Start(p, 17, 14);
            Game17Page page = (Game17Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            // After the 4, only 1 + 2 + 3 make the 10, and those tiles are not side by side in either order.
            int[] nums = { 4, 1, 9, 2, 8, 3 };
            List<Game17Item> tiles = page.currentTargetItems;
            for (int i = 0; i < tiles.Count; i++) tiles[i].num = i < nums.Length ? nums[i] : 50 + i;
            page.currentTargetNum = 10;
            p.Click(Path(tiles[0].transform));
            Assert.True(page.isPlaying);
            Assert.Equal(4, page.numberSum);
        }
    }

    [Fact]
    public void Job91_Game18TapLanesToMeetPlusItemsAndDodgeObstacles()
    {
        using (Player p = new Player())
        {
            Start(p, 18, 14);
            Game18Page.Game18Page page = (Game18Page.Game18Page)PageManager.Instance.CurrentPage;
            Game18Page.HDWTrack track = page.GamePass.TrackManager.GetComponentsInChildren<Game18Page.HDWTrack>()[0];
            int before = Reports(p);
            // Run into the next plus item, dodging obstacles: a right report worth PerPlusScore.
            Steer(p, track, Game18Page.HDWObj.HDWOBJTYPE.PLUS, () => Reports(p) > before);
            lock (p.State)
            {
                Assert.Equal(10, p.Me.Game.Score);
                Assert.Equal(5, p.Me.Game.ErrorsLeft);
            }
            p.WaitFor(() => p.Text(Player.Page + "Game18Page/Main/GameTop/gameSingleTop/Score/scoreTxt") == "10");
            // Then into an obstacle: a mistake, and the run stops for a moment.
            Steer(p, track, Game18Page.HDWObj.HDWOBJTYPE.OBSTACLE, () => { lock (p.State) return p.Me.Game.ErrorsLeft < 5; });
            Assert.True(page.GamePass.IsCollisonPause);
            p.WaitFor(() => p.Text(Player.Page + "Game18Page/Main/GameTop/gameSingleTop/Scoring/scoringTxt") == "1/5");
            WaitSettle(p);
        }
    }

    [Fact]
    public void Job91_Game18HelpMakesTheCarInvincible()
    {
        using (Player p = new Player())
        {
            Start(p, 18, 14);
            Game18Page.Game18Page page = (Game18Page.Game18Page)PageManager.Instance.CurrentPage;
            string help = Player.Page + "Game18Page/Main/GameTop/gameSingleTop/btn_Help";
            // The running game refreshes its top bar every frame; the help button stays shown.
            p.WaitFor(() => page.GamePass.CurState == Game18Page.GAMESTATE.NORMAL && p.Find(help).activeInHierarchy);
            p.Wait(0.5f);
            Assert.True(p.Find(help).activeInHierarchy);
            p.Click(help);
            p.WaitFor(() => page.GamePass.CurState == Game18Page.GAMESTATE.INVINCIBLE);
            lock (p.State) Assert.Equal(0, p.Me.Game.HelpsLeft[0].HelpCount);
        }
    }

    /// <summary>
    /// Taps the track to switch lanes until done: into the lane of the nearest item of the kind wanted ahead of
    /// the car, or away from the nearest item of the other kind.
    /// </summary>
    static void Steer(Player p, Game18Page.HDWTrack track, Game18Page.HDWObj.HDWOBJTYPE wanted, Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "no " + wanted + " met");
            Transform car = track.Player.transform;
            List<Game18Page.HDWObstacle> ahead = track.trackManager.gamePass.ObsPool.GetComponentsInChildren<Game18Page.HDWObstacle>()
                .Where(o => o.IsAlive && o.IsMove && o.transform.position.y > car.position.y - 40).OrderBy(o => o.transform.position.y).ToList();
            if (ahead.Count > 0 && !track.trackManager.gamePass.IsCollisonPause)
            {
                List<Game18Page.HDWObstacle> row = ahead.Where(o => o.transform.position.y - ahead[0].transform.position.y < 20).ToList();
                Game18Page.HDWObstacle target = row.FirstOrDefault(o => o.OBJType == wanted);
                bool inLane = Math.Abs(car.position.x - row[0].transform.position.x) < 1;
                bool switchLane = target != null ? Math.Abs(car.position.x - target.transform.position.x) > 1 : inLane;
                if (switchLane && !DOTweenMoving(car)) p.Click(Path(track.transform));
            }
            p.Wait(0.05f);
        }
    }

    /// <summary>The car is still sliding to the other lane (its last tap not finished).</summary>
    static bool DOTweenMoving(Transform car)
    {
        float x = car.localPosition.x;
        return Math.Abs(Math.Abs(x) - Math.Abs(car.parent.GetComponent<Game18Page.HDWTrack>().TrackArray[0].x)) > 1;
    }

    [Fact]
    public void Job92_Game20FillTheSudoku()
    {
        using (Player p = new Player())
        {
            Start(p, 20, 12);
            Game20Page page = (Game20Page)PageManager.Instance.CurrentPage;
            Game20GamePnl pnl = page.gamePnl;
            p.WaitFor(() => NodeManager.GetNode<LoadingNode>() == null && pnl.items.Count(i => i.gameObject.activeSelf) == 16);
            string nums = Path(page.numsTf) + "/";
            List<Game20Item> blanks = pnl.items.Where(i => !i.isInnate).ToList();
            Assert.Equal(16 - page.game20DataModel.currentConfig.knownCount, blanks.Count);
            Assert.Equal(blanks.Count.ToString(), page.surplusCountTxt.text);
            // A number its row already holds: both cells are marked as clashing.
            Game20Item cell = blanks.First(b => pnl.rowItems[b.row].Any(i => i.isInnate));
            Game20Item given = pnl.rowItems[cell.row].First(i => i.isInnate);
            p.Click(nums + given.inputNum);
            p.Click(Path(cell.transform));
            Assert.Equal(given.inputNum.ToString(), cell.numTxt.text);
            Assert.True(cell.clashStatuImg.activeSelf && given.clashStatuImg.activeSelf);
            // Deleting it clears the marks.
            p.Click(Path(page.btnDelete.transform));
            p.Click(Path(cell.transform));
            Assert.Equal(0, cell.inputNum);
            Assert.False(cell.clashStatuImg.activeSelf || given.clashStatuImg.activeSelf);
            p.Click(Path(page.btnSelect.transform));
            // Every blank but the last filled right, the last with a clashing number: the full grid is not right.
            int before = Reports(p);
            foreach (Game20Item item in blanks)
            {
                int num = item == blanks[blanks.Count - 1] ? pnl.rowItems[item.row].First(i => i != item).answerNum : item.answerNum;
                p.Click(nums + num);
                p.Click(Path(item.transform));
            }
            Assert.Equal("0", page.surplusCountTxt.text);
            Assert.True(blanks[blanks.Count - 1].clashStatuImg.activeSelf);
            p.Wait(0.3f);
            Assert.Equal(before, Reports(p));
            // Put right, the grid is solved: the round is won.
            p.Click(nums + blanks[blanks.Count - 1].answerNum);
            p.Click(Path(blanks[blanks.Count - 1].transform));
            WaitReport(p, before);
            lock (p.State)
            {
                Assert.Equal(40, p.Me.Game.Score);
                Assert.Equal(2, p.Me.Game.Round);
            }
            WaitSettle(p);
        }
    }

}
