// Stand-in for the game's server: the mini-game life cycle (process config, process, ready, load, start,
// operation reports, rounds, help, settle for each mode, exit, game date and settle by id, the pass button).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The games' requests, answered from ServerState and each game's GameRules.
    /// </summary>
    public class GameFlow
    {
        private readonly ServerState state;

        private GameFlow(ServerState state)
        {
            this.state = state;
        }

        public static void Register(Gate gate, ServerState state)
        {
            GameFlow flow = new GameFlow(state);
            gate.On(ProtoId.GET_GAME_PROCESS_CONFIG_C2S, (s, m) => flow.ProcessConfig(s, m.getGameProcessConfig_C2S));
            gate.On(ProtoId.GET_GAME_PROCESS_C2S, (s, m) => flow.Process(s, m.getGameProcess_C2S));
            gate.On(ProtoId.SYNC_READY_STATE_C2S, (s, m) => flow.Ready(s, m.syncReadyState_C2S));
            gate.On(ProtoId.LOAD_GAME_SUCCESS_C2S, (s, m) => flow.Loaded(s, m.loadGameSuccess_C2S));
            gate.On(ProtoId.REPORT_OPERATION_ACTION_C2S, (s, m) => flow.Report(s, m.reportOperationAction_C2S));
            gate.On(ProtoId.GAME_USE_HELP_C2S, (s, m) => flow.Help(s, m.gameUseHelp_C2S));
            gate.On(ProtoId.GAME_EXIT_C2S, (s, m) => flow.Exit(s));
            gate.On(ProtoId.GAME_OVER_SUCCESS_C2S, (s, m) => flow.PassButton(s));
            gate.On(ProtoId.REQUEST_GAME_DATE_C2S, (s, m) => flow.GameDate(s, m.requestGameDate_C2S));
            gate.On(ProtoId.REQUEST_GAME_SETTLE_BY_ID_C2S, (s, m) => flow.SettleById(s, m.requestGameSettleById_C2S));
            state.GameFlow = flow;
        }

        #region grades

        /// <summary>The grades of a game from gamelevelconfig (name, min and max level), grade numbers from 1.</summary>
        public List<GameHardLevel> Grades(User user, int gameId)
        {
            List<GameHardLevel> grades = new List<GameHardLevel>();
            GameRecord record = user.RecordOf(gameId);
            JsonData rows = CommonTable("gamelevelconfig");
            for (int i = 0; rows != null && i < rows.Count; i++)
            {
                if (rows[i]["GameID"].ToString() != gameId.ToString()) continue;
                GameHardLevel grade = new GameHardLevel
                {
                    name = rows[i]["LevelScore"].ToString(),
                    gameGrade = grades.Count + 1,
                    minLevel = int.Parse(rows[i]["MinLevel"].ToString()),
                    maxLevel = int.Parse(rows[i]["MaxLevel"].ToString())
                };
                grade.currentLevel = Math.Min(Math.Max(record.Level, grade.minLevel), grade.maxLevel);
                grade.enable = grade.gameGrade == 1 || record.Reached >= grade.minLevel || record.BoughtGrades.Contains(grade.gameGrade);
                grades.Add(grade);
            }
            return grades;
        }

        /// <summary>The grade holding a level, or null.</summary>
        public GameHardLevel GradeOf(User user, int gameId, int level)
        {
            foreach (GameHardLevel grade in Grades(user, gameId))
            {
                if (level >= grade.minLevel && level <= grade.maxLevel) return grade;
            }
            return null;
        }

        /// <summary>The grade's name for a level ("c", "b"...), or "".</summary>
        public string GradeName(User user, int gameId, int level)
        {
            GameHardLevel grade = GradeOf(user, gameId, level);
            return grade == null ? "" : grade.name;
        }

        /// <summary>A table of the Common bundle in the server's data folder, or null.</summary>
        public JsonData CommonTable(string name)
        {
            string file = Path.Combine(state.DataFolder, "Common", name + ".json");
            return File.Exists(file) ? JsonMapper.ToObject(File.ReadAllText(file)) : null;
        }

        /// <summary>The first row of a Common table whose column holds the value, or null.</summary>
        public JsonData RowOf(string table, string column, string value)
        {
            JsonData rows = CommonTable(table);
            for (int i = 0; rows != null && i < rows.Count; i++)
            {
                if (rows[i][column].ToString() == value) return rows[i];
            }
            return null;
        }

        /// <summary>A text of LanguageConfig in the game's default language (Chinese), or the id when it has none.</summary>
        public string Text(string id)
        {
            JsonData row = RowOf("LanguageConfig", "Index", id);
            return row == null ? id : row["ChineseSimplified"].ToString();
        }

        #endregion

        #region life cycle

        private void ProcessConfig(Session s, GetGameProcessConfig_C2S req)
        {
            if (req == null || GameRules.Of(req.gameId) == null)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            SendProcessConfig(s, req.gameId, req.gameBattleType);
        }

        /// <summary>GET_GAME_PROCESS_CONFIG_S2C: the grades, the player's best and training level, the power a game costs.</summary>
        public void SendProcessConfig(Session s, int gameId, GameBattleType type, int power = -1)
        {
            GameRecord record = s.User.RecordOf(gameId);
            GetGameProcessConfig_S2C reply = new GetGameProcessConfig_S2C
            {
                gameId = gameId,
                gameBattleType = type,
                historyMaxScore = record.MaxScore,
                historyMaxLv = record.Level,
                historyMaxLvDesc = GradeName(s.User, gameId, record.Level),
                power = power >= 0 ? power : state.GamePower
            };
            reply.hardLevels.AddRange(Grades(s.User, gameId));
            s.Send(new Msg_S2C { protoId = ProtoId.GET_GAME_PROCESS_CONFIG_S2C, GetGameProcessConfig_S2C = reply });
        }

        /// <summary>
        /// GET_GAME_PROCESS: checks the level (open grade) and the power, spends the power and answers the
        /// config of a new game. Delegation plays its task's level.
        /// </summary>
        private void Process(Session s, GetGameProcess_C2S req)
        {
            GameRules rules = req == null ? null : GameRules.Of(req.gameId);
            if (rules == null)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            User user = s.User;
            int level = req.gameLv;
            DelegationTask task = null;
            if (req.gameBattleType == GameBattleType.COLLEGE)
            {
                task = user.StartedTask;
                if (task == null || task.GameId != req.gameId)
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                    return;
                }
                level = task.Level;
            }
            else
            {
                GameHardLevel grade = GradeOf(user, req.gameId, level);
                if (level < 1 || level > GameRules.MaxLevel || grade == null || !grade.enable)
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_UNLOCK_CONFIG_NOT_EXIST);
                    return;
                }
            }
            int cost = task != null ? task.Power : state.GamePower;
            if (user.Power < cost)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_POWER_IS_NOT_ENOUGH);
                return;
            }
            user.Power -= cost;
            s.Send(UserHandlers.PowerOf(user));

            GameRun run = NewRun(s, rules, req.gameBattleType, level);
            run.Task = task;
            GameRecord record = user.RecordOf(req.gameId);
            s.Send(new Msg_S2C
            {
                protoId = ProtoId.GET_GAME_PROCESS_S2C,
                getGameProcess_S2C = new GetGameProcess_S2C
                {
                    gameConfig = run.Config,
                    historyMaxScore = record.MaxScore,
                    historyMaxLv = record.Level,
                    historyMaxLvDesc = GradeName(user, req.gameId, record.Level)
                }
            });
        }

        /// <summary>A new game for the player (ending any game still running), not yet started.</summary>
        public GameRun NewRun(Session s, GameRules rules, GameBattleType type, int level)
        {
            User user = s.User;
            if (user.Game != null) End(user.Game);
            GameRun run = new GameRun
            {
                User = user,
                Session = s,
                Rules = rules,
                Type = type,
                GameId = rules.GameId,
                Level = level,
                Config = rules.BuildConfig(state, level, type, state.GameRandom)
            };
            run.Reset();
            user.Game = run;
            return run;
        }

        /// <summary>SYNC_READY_STATE: a single game loads at once; battle modes go to the match's code.</summary>
        private void Ready(Session s, SyncReadyState_C2S req)
        {
            GameRun run = s.User.Game;
            if (run == null || run.Started || req == null || !req.isReady) return;
            if (IsBattle(run.Type))
            {
                if (state.BattleReady != null) state.BattleReady(s, req, run);
                return;
            }
            s.Send(new Msg_S2C { protoId = ProtoId.START_LOAD_GAME_S2C });
        }

        /// <summary>LOAD_GAME_SUCCESS: starts the game (again from the start when its page resets in place).</summary>
        private void Loaded(Session s, LoadGameSuccess_C2S req)
        {
            GameRun run = s.User.Game;
            if (run == null || req == null || req.gameId != run.GameId)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            // A game starts once: playing again is a new GET_GAME_PROCESS, paid again.
            if (!run.Started) Start(run);
        }

        /// <summary>START_GAME_S2C and the clock: the game is settled when its time has run out.</summary>
        public void Start(GameRun run)
        {
            run.Started = true;
            run.RecordId = state.NewGameRecordId();
            run.ClockStart = DateTime.Now.AddSeconds(state.StartDelay);
            run.ClockEnd = run.ClockStart.AddSeconds(run.GameTime);
            run.StopTimer();
            run.Timer = new System.Threading.Timer(_ =>
            {
                try
                {
                    lock (state)
                    {
                        if (run.User.Game == run && run.Started && !run.Over) Finish(run);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("[games] time-out of game " + run.RecordId + " failed: " + e.Message);
                }
            }, null, run.ClockEnd - DateTime.Now, Timeout.InfiniteTimeSpan);
            run.Session.Send(new Msg_S2C
            {
                protoId = ProtoId.START_GAME_S2C,
                startGame_S2C = new StartGame_S2C { gameId = run.GameId, gameRecordId = run.RecordId, gameTypeId = (int)run.Type }
            });
        }

        /// <summary>
        /// REPORT_OPERATION_ACTION: scored by the game's rules; the reply carries score, mistakes left and combo.
        /// A round whose goal is met ends (ROUND_OVER); the game ends after the last round or the last mistake.
        /// </summary>
        private void Report(Session s, ReportOperationAction_C2S req)
        {
            GameRun run = s.User.Game;
            if (run == null || req == null || !run.Started || run.Over || req.gameId != run.GameId || req.currentRound != run.Round) return;
            run.Rules.Score(run, req);
            Scored(s, run);
        }

        /// <summary>
        /// After a report is scored: the reply, the battle hook, the end on the last mistake, and the round
        /// over when the round's goal is met.
        /// </summary>
        public void Scored(Session s, GameRun run)
        {
            s.Send(new Msg_S2C
            {
                protoId = ProtoId.REPORT_OPERATION_ACTION_S2C,
                reportOperationAction_S2C = new ReportOperationAction_S2C
                {
                    userId = run.User.UserId,
                    gameId = run.GameId,
                    gameBattleType = run.Type,
                    currentGameScore = run.Score,
                    errorLeftTime = run.ErrorsLeft,
                    roundErrorLeftTime = 0,
                    rightCount = run.Rights,
                    comboCount = run.Combo,
                    comboCountMultiple = run.ComboMultiple
                }
            });
            if (IsBattle(run.Type) && state.BattleReported != null) state.BattleReported(run);
            if (run.ErrorsLeft <= 0 && run.Config.GameCommonConfig.Error > 0)
            {
                Finish(run);
                return;
            }
            int goal = run.Rules.RoundGoal(run);
            if (goal > 0 && run.RoundRights >= goal)
            {
                bool last = run.Round >= run.RoundCount;
                s.Send(RoundOver(run, last));
                if (last)
                {
                    Finish(run, false);
                    return;
                }
                run.Round++;
                run.RoundRights = 0;
            }
        }

        private static Msg_S2C RoundOver(GameRun run, bool gameOver)
        {
            return new Msg_S2C
            {
                protoId = ProtoId.ROUND_OVER_S2C,
                roundOver_S2C = new RoundOver_S2C { currentRound = run.Round, allRound = run.RoundCount, currentGameScore = run.Score, gameOver = gameOver }
            };
        }

        /// <summary>
        /// GAME_USE_HELP: the first help type with uses left, in the config's order; a paid one is charged its
        /// price in gold or diamonds and refused when the balance is short; refused when none is left.
        /// </summary>
        private void Help(Session s, GameUseHelp_C2S req)
        {
            GameRun run = s.User.Game;
            if (run == null || req == null || !run.Started || run.Over || req.gameId != run.GameId || run.HelpsLeft.Count == 0) return;
            User user = s.User;
            GameHelpModel help = run.HelpsLeft.Find(h => h.HelpCount > 0);
            GameUseHelp_S2C reply = new GameUseHelp_S2C();
            if (help == null)
            {
                help = run.HelpsLeft[run.HelpsLeft.Count - 1];
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_HELP_TIMES);
            }
            else if (help.HelpType == HelpType.GOLD && user.Gold < (ulong)help.HelpConsumeNum)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_INSUFFICIENT_GOLD);
            }
            else if (help.HelpType == HelpType.DIAMOND && user.Diamond < (ulong)help.HelpConsumeNum)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_INSUFFICIENT_DIAMONDS);
            }
            else
            {
                if (help.HelpType == HelpType.GOLD)
                {
                    user.Gold -= (ulong)help.HelpConsumeNum;
                    s.Send(GoldOf(user));
                }
                else if (help.HelpType == HelpType.DIAMOND)
                {
                    user.Diamond -= (ulong)help.HelpConsumeNum;
                    s.Send(DiamondOf(user));
                }
                help.HelpCount--;
                reply.isSuccess = true;
            }
            reply.helpType = help.HelpType;
            reply.remainTime = help.HelpCount;
            GameHelpModel next = run.HelpsLeft.Find(h => h.HelpCount > 0);
            reply.nextHelpType = next != null ? next.HelpType : help.HelpType;
            reply.nextRemainTime = next != null ? next.HelpCount : 0;
            s.Send(new Msg_S2C { protoId = ProtoId.GAME_USE_HELP_S2C, gameUseHelp_S2C = reply });
        }

        /// <summary>GAME_EXIT: the game is left unsettled (its power stays spent); a friend PK's other game no longer waits for it.</summary>
        private void Exit(Session s)
        {
            GameRun run = s.User.Game;
            if (run == null) return;
            End(run);
            if (IsBattle(run.Type) && state.BattleFinished != null) state.BattleFinished(run);
            if (run.Task != null && s.User.StartedTask == run.Task) s.User.StartedTask = null;
            s.User.Game = null;
        }

        /// <summary>GAME_OVER_SUCCESS (the menu's pass button): the running game is settled as passed.</summary>
        private void PassButton(Session s)
        {
            GameRun run = s.User.Game;
            if (run == null || !run.Started || run.Over) return;
            run.ForcedPass = true;
            Finish(run);
        }

        /// <summary>REQUEST_GAME_DATE: the seconds left of that game, and whether it is over.</summary>
        private void GameDate(Session s, RequestGameDate_C2S req)
        {
            GameRun run = FindRun(s.User, req == null ? 0 : req.gameRecordId);
            if (run == null)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            s.Send(new Msg_S2C
            {
                protoId = ProtoId.REQUEST_GAME_DATE_S2C,
                requestGameDate_S2C = new RequestGameDate_S2C { time = run.TimeLeft, isGameOver = run.Over }
            });
        }

        /// <summary>REQUEST_GAME_SETTLE_BY_ID: the settle of an ended game again.</summary>
        private void SettleById(Session s, RequestGameSettleById_C2S req)
        {
            GameRun run = FindRun(s.User, req == null ? 0 : req.gameRecordId);
            if (run == null || run.Settle == null)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            run.SettlesSent++;
            s.Send(run.Settle);
        }

        private static GameRun FindRun(User user, int recordId)
        {
            if (user.Game != null && user.Game.RecordId == recordId && recordId != 0) return user.Game;
            GameRun run;
            return user.EndedGames.TryGetValue(recordId, out run) ? run : null;
        }

        /// <summary>Stops a game without a settle.</summary>
        private void End(GameRun run)
        {
            run.StopTimer();
            if (!run.Over)
            {
                run.Over = true;
                run.EndedAt = DateTime.Now;
            }
        }

        #endregion

        #region settle

        /// <summary>
        /// Ends a game and sends its mode's settle (ROUND_OVER with gameOver first unless already sent); a battle
        /// between two players is settled when both games are over (BattleFinished).
        /// </summary>
        public void Finish(GameRun run, bool sendRoundOver = true)
        {
            End(run);
            run.User.GamesPlayed++;
            if (run.RecordId != 0) run.User.EndedGames[run.RecordId] = run;
            if (sendRoundOver) run.Session.Send(RoundOver(run, true));
            RaiseBrain(run);
            if (IsBattle(run.Type) && state.BattleFinished != null && state.BattleFinished(run)) return;
            Settle(run);
        }

        /// <summary>Sends the ended game's settle, with the match's results for a battle mode.</summary>
        public void Settle(GameRun run)
        {
            run.Settle = SettleOf(run);
            if (IsBattle(run.Type) && state.BattleSettled != null) state.BattleSettled(run, run.Settle);
            run.SettlesSent++;
            run.Session.Send(run.Settle);
        }

        private Msg_S2C SettleOf(GameRun run)
        {
            switch (run.Type)
            {
                case GameBattleType.CHALLENGE:
                    return ChallengeSettle(run);
                case GameBattleType.COLLEGE:
                    return DelegationSettle(run);
                case GameBattleType.QUALIFY:
                    return QualifySettle(run);
                case GameBattleType.GROUP_MATCHES:
                    return new Msg_S2C
                    {
                        protoId = ProtoId.GROUP_MATCHES_SETTLE_S2C,
                        groupMatchesSettle_S2C = GroupSettle(run)
                    };
                default:
                    CollegeBattleSettle_S2C battle = new CollegeBattleSettle_S2C { gameId = run.GameId, remainingTime = run.TimeLeft };
                    battle.battlePlayerResult.AddRange(Results(run));
                    return new Msg_S2C { protoId = ProtoId.COLLEGE_BATTLE_SETTLE_S2C, collegeBattleSettle_S2C = battle };
            }
        }

        /// <summary>
        /// Challenge: passed when the target is reached; a pass moves the training level on, pays gold and
        /// opens the next level. The reply has the last scores, the share of players beaten and next/max flags.
        /// </summary>
        private Msg_S2C ChallengeSettle(GameRun run)
        {
            User user = run.User;
            GameRecord record = user.RecordOf(run.GameId);
            bool passed = run.Passed;
            int beaten = 0, others = 0;
            foreach (User other in state.Users.Values)
            {
                GameRecord theirs;
                if (other == user || !other.GameRecords.TryGetValue(run.GameId, out theirs) || theirs.Scores.Count == 0) continue;
                others++;
                if (theirs.MaxScore < run.Score) beaten++;
            }
            bool best = run.Score > record.MaxScore;
            if (best) MainHandlers.NoticeNewScore(state, user, run.GameId, run.Score);
            record.MaxScore = Math.Max(record.MaxScore, run.Score);
            record.Scores.Add(new ScoreRecord { score = run.Score, gameTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds });
            if (best) RecordRank(user, RankType.Training_World, run.GameId, run.GameId.ToString());
            CollegeChallengeSettle_S2C settle = new CollegeChallengeSettle_S2C
            {
                gameId = run.GameId,
                score = run.Score,
                isSuccess = passed,
                remainingTime = run.TimeLeft,
                currentLevel = run.Level,
                isMaxLv = run.Level >= GameRules.MaxLevel,
                exceedProgress = others == 0 ? 0 : (float)beaten / others
            };
            if (passed && run.Level < GameRules.MaxLevel)
            {
                record.Reached = Math.Max(record.Reached, run.Level + 1);
                record.Level = Math.Max(record.Level, run.Level + 1);
                int gold = state.PassGoldPerLevel * run.Level;
                user.Gold += (ulong)gold;
                run.Session.Send(GoldOf(user));
                settle.CommonReward.Add(new CommonReward { itemId = 1, itemType = 0, num = gold });
                GameHardLevel next = GradeOf(user, run.GameId, run.Level + 1);
                settle.nextEnable = next != null && next.enable;
            }
            for (int i = record.Scores.Count - 1; i >= 0 && i >= record.Scores.Count - 5; i--)
            {
                settle.scoreRecord.Add(record.Scores[i]);
            }
            return new Msg_S2C { protoId = ProtoId.COLLEGE_CHALLENGE_SETTLE_S2C, collegeChallengeSettle_S2C = settle };
        }

        /// <summary>Delegation: the task is done when its target score is reached; it pays its reward and ranks the player.</summary>
        private Msg_S2C DelegationSettle(GameRun run)
        {
            User user = run.User;
            DelegationTask task = run.Task;
            bool success = false;
            if (task != null)
            {
                task.Played++;
                success = run.ForcedPass || (task.Kind == 1 ? run.Score >= task.Param : task.Kind == 2 ? task.Played >= task.Param : run.MaxCombo >= task.Param);
            }
            user.CollegeScore += run.Score;
            CollegeDelegationSettle_S2C settle = new CollegeDelegationSettle_S2C
            {
                gameId = run.GameId,
                currentScore = run.Score,
                isSuccess = success,
                remainingTime = run.TimeLeft,
                difficulty = task != null ? task.Difficulty.ToUpper() : ""
            };
            if (task != null)
            {
                task.BestScores[user.Nick] = Math.Max(task.BestScores.ContainsKey(user.Nick) ? task.BestScores[user.Nick] : 0, run.Score);
                List<KeyValuePair<string, int>> ranks = new List<KeyValuePair<string, int>>(task.BestScores);
                ranks.Sort((a, b) => b.Value.CompareTo(a.Value));
                for (int i = 0; i < ranks.Count; i++)
                {
                    DelegateSingleRankInfo info = new DelegateSingleRankInfo { nick = ranks[i].Key, sort = i + 1, maxScord = ranks[i].Value };
                    settle.rankList.Add(info);
                    if (ranks[i].Key == user.Nick) settle.userRank = info;
                }
                if (success && !task.Finished)
                {
                    task.Finished = true;
                    user.Gold += (ulong)task.RewardGold;
                    run.Session.Send(GoldOf(user));
                    settle.commonReward.Add(new CommonReward { itemId = 1, itemType = 0, num = task.RewardGold });
                }
                user.StartedTask = null;
            }
            return new Msg_S2C { protoId = ProtoId.COLLEGE_DELEGATION_SETTLE_S2C, collegeDelegationSettle_S2C = settle };
        }

        /// <summary>
        /// Qualifying: a win adds a star up to the level's stars (gamebattlelevelconfig MaxLevelNum); a win with them all
        /// goes up a battle level, entering it with one star. A loss takes a star.
        /// </summary>
        private Msg_S2C QualifySettle(GameRun run)
        {
            User user = run.User;
            CompetitionCenterRankingSettle_S2C settle = new CompetitionCenterRankingSettle_S2C
            {
                gameId = run.GameId,
                remainingTime = run.TimeLeft,
                oldInfo = new GetBattleLevelInfo_S2C { battleLevel = user.BattleLevel, battleLevelNum = user.BattleLevelNum }
            };
            settle.battlePlayerResult.AddRange(Results(run));
            if (Won(run))
            {
                JsonData level = RowOf("gamebattlelevelconfig", "BattleLevel", user.BattleLevel.ToString());
                JsonData next = RowOf("gamebattlelevelconfig", "BattleLevel", (user.BattleLevel + 1).ToString());
                if (level != null && user.BattleLevelNum < int.Parse(level["MaxLevelNum"].ToString()))
                {
                    user.BattleLevelNum++;
                }
                else if (next != null)
                {
                    user.BattleLevel++;
                    user.BattleLevelNum = 1;
                    user.Record(LifeRecordType.BATTLE_LEVEL_UP, state.QualifyMainTitleId + "," + Text(next["Name"].ToString()));
                }
            }
            else if (user.BattleLevelNum > 0)
            {
                user.BattleLevelNum--;
            }
            settle.newInfo = new GetBattleLevelInfo_S2C { battleLevel = user.BattleLevel, battleLevelNum = user.BattleLevelNum };
            return new Msg_S2C { protoId = ProtoId.COMPETITION_CENTER_RANKING_SETTLE_S2C, competitionCenterRankingSettle_S2C = settle };
        }

        private GroupMatchesSettle_S2C GroupSettle(GameRun run)
        {
            GroupMatchesSettle_S2C settle = new GroupMatchesSettle_S2C { gameId = run.GameId, remainingTime = run.TimeLeft, currentRound = 1, maxRound = 1 };
            settle.battlePlayerResult.AddRange(Results(run));
            return settle;
        }

        /// <summary>
        /// A game raises the player's brain values by its score: the ability of the game (GameConfig AbilityID) and
        /// the total. Each ability's progress (the brain's shape) is its share of the strongest; the player is told.
        /// </summary>
        private void RaiseBrain(GameRun run)
        {
            JsonData game = RowOf("GameConfig", "GameID", run.GameId.ToString());
            if (run.Score <= 0 || game == null) return;
            BrainValue brain = run.User.Brain;
            switch ((BRAIN_TYPE)int.Parse(game["AbilityID"].ToString()))
            {
                case BRAIN_TYPE.REASONING: brain.reasoning += run.Score; break;
                case BRAIN_TYPE.COMPUTING: brain.computing += run.Score; break;
                case BRAIN_TYPE.REACTION: brain.reaction += run.Score; break;
                case BRAIN_TYPE.ATTENTION: brain.attention += run.Score; break;
                case BRAIN_TYPE.MEMORY: brain.memory += run.Score; break;
                case BRAIN_TYPE.SPACE_IMAGINE: brain.spaceImagine += run.Score; break;
            }
            brain.brainValue += run.Score;
            double top = Math.Max(Math.Max(Math.Max(brain.reasoning, brain.computing), Math.Max(brain.reaction, brain.attention)), Math.Max(brain.memory, brain.spaceImagine));
            brain.reasoningProgress = brain.reasoning / top;
            brain.computingProgress = brain.computing / top;
            brain.reactionProgress = brain.reaction / top;
            brain.attentionProgress = brain.attention / top;
            brain.memoryProgress = brain.memory / top;
            brain.spaceImagineProgress = brain.spaceImagine / top;
            run.Session.Send(new Msg_S2C
            {
                protoId = ProtoId.GET_BRAIN_VALUE_S2C,
                getBrainValue_S2C = new GetBrainValue_S2C { userId = int.Parse(run.User.UserId), brainValue = brain }
            });
        }

        /// <summary>A life record of the player's place on a board (after a new best): infos "what,place".</summary>
        public void RecordRank(User user, RankType board, int rankId, string what)
        {
            RankInfo own = RankHandlers.Ranked(state, board, rankId).Find(r => r.userId == user.UserId);
            if (own != null) user.Record(LifeRecordType.UPDATE_TOP_LIST, what + "," + own.sort, board);
        }

        /// <summary>The player and the opponents, best score first (sort 1, 2...).</summary>
        public static List<BattlePlayerResult> Results(GameRun run)
        {
            List<BattlePlayerResult> results = new List<BattlePlayerResult> { new BattlePlayerResult { userId = run.User.UserId, score = run.Score } };
            foreach (BattlePlayerResult other in run.Opponents)
            {
                results.Add(new BattlePlayerResult { userId = other.userId, score = other.score, group = other.group });
            }
            results.Sort((a, b) => b.score.CompareTo(a.score));
            for (int i = 0; i < results.Count; i++) results[i].sort = i + 1;
            return results;
        }

        /// <summary>The player scored more than every opponent.</summary>
        public static bool Won(GameRun run)
        {
            foreach (BattlePlayerResult other in run.Opponents)
            {
                if (other.score >= run.Score) return false;
            }
            return true;
        }

        public static bool IsBattle(GameBattleType type)
        {
            return type == GameBattleType.BATTLE || type == GameBattleType.QUALIFY || type == GameBattleType.GROUP_MATCHES || type == GameBattleType.FRIENDS_BATTLE;
        }

        public static Msg_S2C GoldOf(User user)
        {
            return new Msg_S2C { protoId = ProtoId.GET_GOLD_NUM_S2C, getGoldNum_S2C = new GetGoldNum_S2C { num = (int)user.Gold } };
        }

        public static Msg_S2C DiamondOf(User user)
        {
            return new Msg_S2C { protoId = ProtoId.GET_DIAMOND_NUM_S2C, getDiamondNum_S2C = new GetDiamondNum_S2C { num = (int)user.Diamond, payValue = user.PayValue } };
        }

        #endregion
    }

    public partial class ServerState
    {
        /// <summary>The games' life cycle (for the match and college code: NewRun, Start, Finish, SendProcessConfig, Grades).</summary>
        public GameFlow GameFlow;
    }
}
