// Stand-in for the game's server: the college (game cards and training levels, paid grades, delegation tasks,
// titles).
using System;
using System.Collections.Generic;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The college's requests, answered from ServerState, the Common tables and GameFlow.
    /// </summary>
    public static class CollegeHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            // The game cards of an ability: the GameConfig rows of that AbilityID.
            gate.On(ProtoId.GET_GAME_INFO_LIST_C2S, (s, m) =>
            {
                GetGameInfoList_S2C reply = new GetGameInfoList_S2C();
                foreach (int gameId in GamesOf(state, m.getGameInfoList_C2S == null ? BRAIN_TYPE.MEMORY : m.getGameInfoList_C2S.brainType, false))
                {
                    GameRecord record = s.User.RecordOf(gameId);
                    reply.gameInfo.Add(new GameInfo
                    {
                        gameId = gameId,
                        gameLevel = record.Level,
                        gameRecord = record.MaxScore,
                        unlock = true,
                        powerSingle = state.GamePower,
                        powerBattle = state.GamePower,
                        difficulty = state.GameFlow.GradeName(s.User, gameId, record.Level)
                    });
                }
                s.Send(new Msg_S2C { protoId = ProtoId.GET_GAME_INFO_LIST_S2C, getGameInfoList_S2C = reply });
            });

            // The training level: never below 1 nor above the last level, nor in a grade not open.
            gate.On(ProtoId.RESET_GAME_LEVEL_C2S, (s, m) =>
            {
                ResetGameLevel_C2S req = m.resetGameLevel_C2S;
                GameHardLevel grade = req == null ? null : state.GameFlow.GradeOf(s.User, req.gameId, req.Level);
                bool ok = grade != null && grade.enable && GamesOf(state, null, false).Contains(req.gameId) && req.Level >= 1 && req.Level <= GameRules.MaxLevel;
                if (ok) s.User.RecordOf(req.gameId).Level = req.Level;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.RESET_GAME_LEVEL_S2C,
                    resetGameLevel_S2C = new ResetGameLevel_S2C { success = ok, gameId = req == null ? 0 : req.gameId }
                });
            });

            // A locked grade's prices: gold (payId 1) or diamonds (payId 2), more for each grade up.
            gate.On(ProtoId.REQUEST_UNLOCK_GAME_GRADE_INFO_C2S, (s, m) =>
            {
                RequestUnlockGameGradeInfo_C2S req = m.requestUnlockGameGradeInfo_C2S;
                GameHardLevel grade = req == null ? null : state.GameFlow.Grades(s.User, req.gameId).Find(g => g.gameGrade == req.gameGrade);
                if (grade == null || grade.enable)
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_UNLOCK_CONFIG_NOT_EXIST);
                    return;
                }
                RequestUnlockGameGradeInfo_S2C reply = new RequestUnlockGameGradeInfo_S2C { gameGrade = grade.gameGrade, name = grade.name.ToUpper() };
                reply.relationInfo.Add(new UnlockGameGradeInfo { name = grade.name.ToUpper(), shopPayMethod = Price(state, grade, 1) });
                reply.relationInfo.Add(new UnlockGameGradeInfo { name = grade.name.ToUpper(), shopPayMethod = Price(state, grade, 2) });
                s.Send(new Msg_S2C { protoId = ProtoId.REQUEST_UNLOCK_GAME_GRADE_INFO_S2C, requestUnlockGameGradeInfo_S2C = reply });
            });

            // Buying a grade: paid in gold when the player has enough, else in diamonds; refused when short of both.
            gate.On(ProtoId.REQUEST_UNLOCK_GAME_GRADE_C2S, (s, m) =>
            {
                RequestUnlockGameGrade_C2S req = m.requestUnlockGameGrade_C2S;
                User user = s.User;
                GameHardLevel grade = req == null ? null : state.GameFlow.Grades(user, req.gameId).Find(g => g.gameGrade == req.gameGrade);
                RequestUnlockGameGrade_S2C reply = new RequestUnlockGameGrade_S2C();
                if (grade == null || grade.enable)
                {
                    reply.code = ErrorCode.ERROR_UNLOCK_CONFIG_NOT_EXIST;
                }
                else
                {
                    ulong gold = (ulong)Price(state, grade, 1).unitPrice, diamonds = (ulong)Price(state, grade, 2).unitPrice;
                    if (user.Gold >= gold)
                    {
                        user.Gold -= gold;
                        s.Send(GameFlow.GoldOf(user));
                        reply.result = true;
                    }
                    else if (user.Diamond >= diamonds)
                    {
                        user.Diamond -= diamonds;
                        s.Send(GameFlow.DiamondOf(user));
                        reply.result = true;
                    }
                    else
                    {
                        reply.code = ErrorCode.ERROR_INSUFFICIENT_GOLD;
                    }
                    if (reply.result) user.RecordOf(req.gameId).BoughtGrades.Add(grade.gameGrade);
                }
                s.Send(new Msg_S2C { protoId = ProtoId.REQUEST_UNLOCK_GAME_GRADE_S2C, requestUnlockGameGrade_S2C = reply });
            });

            // Delegation tasks: drawn once a day, one card per task kind of collegetaskdiscribeconfig.
            gate.On(ProtoId.CHALLENGE_TOPIC_LIST_C2S, (s, m) =>
            {
                ResetDay(state, s.User);
                int length = m.challengeTopicList_C2S == null ? 0 : m.challengeTopicList_C2S.length;
                if (s.User.Tasks.Count != length) Draw(state, s.User, length);
                s.Send(TopicList(s.User));
            });

            // A redraw: free while free redraws are left, then paid in gold; refused while a task's game is running.
            gate.On(ProtoId.UPDATE_COLLEGE_TASK_LIST_C2S, (s, m) =>
            {
                User user = s.User;
                ResetDay(state, user);
                int length = m.updateCollegeTaskList_C2S == null ? 0 : m.updateCollegeTaskList_C2S.length;
                if (user.Game != null && user.Game.Task != null && !user.Game.Over)
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_GAME_IS_PLAYING);
                }
                else if (user.FreeRedrawsLeft > 0)
                {
                    user.FreeRedrawsLeft--;
                    Draw(state, user, length);
                }
                else if (user.Gold >= (ulong)state.RedrawGold)
                {
                    user.Gold -= (ulong)state.RedrawGold;
                    s.Send(GameFlow.GoldOf(user));
                    Draw(state, user, length);
                }
                else
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_INSUFFICIENT_GOLD);
                }
                s.Send(TopicList(user));
            });

            // The redraw counter; shares of the delegation page since the last answer add redraws.
            gate.On(ProtoId.COLLEGE_TASK_CONSUMPTION_C2S, (s, m) =>
            {
                User user = s.User;
                ResetDay(state, user);
                int shares = user.Shares.FindAll(x => x.EndsWith("SchoolDelegate")).Count;
                while (user.SharesCounted < shares)
                {
                    if (user.SharesCounted < state.MaxShares) user.FreeRedrawsLeft += state.ShareRedraws;
                    user.SharesCounted++;
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.COLLEGE_TASK_CONSUMPTION_S2C,
                    collegeTaskConsumption_S2C = new CollegeTaskConsumption_S2C
                    {
                        freeTimes = user.FreeRedrawsLeft,
                        costType = 1,
                        costNum = state.RedrawGold,
                        shareNum = Math.Max(0, state.MaxShares - user.SharesCounted),
                        isMark = user.Tasks.Count > 0 && user.Tasks.TrueForAll(t => t.Finished),
                        nextResetTime = (long)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds
                    }
                });
            });

            // Playing a task: refused when finished, another is being played or power is short; else the game's
            // ready screen follows (GET_GAME_PROCESS_CONFIG_S2C of type COLLEGE).
            gate.On(ProtoId.COLLEGE_DELEGATION_START_TASK_C2S, (s, m) =>
            {
                User user = s.User;
                int taskId = m.collegeDelegationStartTask_C2S == null ? 0 : m.collegeDelegationStartTask_C2S.taskId;
                DelegationTask task = user.Tasks.Find(t => t.TaskId == taskId);
                bool ok = task != null && !task.Finished && user.Power >= task.Power;
                if (task != null && !task.Finished && !ok) UserHandlers.SendError(s, ErrorCode.ERROR_POWER_IS_NOT_ENOUGH);
                if (ok) user.StartedTask = task;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.COLLEGE_DELEGATION_START_TASK_S2C,
                    collegeDelegationStartTask_S2C = new CollegeDelegationStartTask_S2C { taskId = taskId, isSuccess = ok }
                });
                if (ok) state.GameFlow.SendProcessConfig(s, task.GameId, GameBattleType.COLLEGE, task.Power);
            });

            gate.On(ProtoId.APPELLATION_C2S, (s, m) => s.Send(Appellation(state, s.User)));

            // Training the title: costs the item; refused when short or already full.
            gate.On(ProtoId.ADD_APPELLATION_PROGRESS_C2S, (s, m) =>
            {
                User user = s.User;
                bool ok = user.AppellationProgress < 1 && user.Gold >= (ulong)state.TitleCostNum;
                if (user.AppellationProgress < 1 && !ok) UserHandlers.SendError(s, ErrorCode.ERROR_INSUFFICIENT_GOLD);
                if (ok)
                {
                    user.Gold -= (ulong)state.TitleCostNum;
                    s.Send(GameFlow.GoldOf(user));
                    user.AppellationProgress = (float)Math.Min(1.0, Math.Round(user.AppellationProgress + state.TitleStep, 4));
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.ADD_APPELLATION_PROGRESS_S2C,
                    addAppellationProgress_S2C = new AddAppellationProgress_S2C { isSuccess = ok, process = user.AppellationProgress }
                });
            });

            // The next title: when trained full and every condition holds; it pays the title's reward.
            gate.On(ProtoId.REACH_APPELLATION_C2S, (s, m) =>
            {
                User user = s.User;
                bool ok = user.AppellationProgress >= 1 && !IsTop(state, user) && Conditions(state, user).TrueForAll(c => c.isReach);
                if (ok)
                {
                    int gold = Reward(user);
                    user.Gold += (ulong)gold;
                    s.Send(GameFlow.GoldOf(user));
                    if (user.AppellationLevel < state.TitleLevels)
                    {
                        user.AppellationLevel++;
                    }
                    else
                    {
                        user.AppellationId++;
                        user.AppellationLevel = 1;
                    }
                    user.AppellationProgress = 0;
                    string title = state.GameFlow.Text(state.GameFlow.RowOf("rolenameconfig", "ID", user.AppellationId.ToString())["Name"].ToString());
                    user.Record(LifeRecordType.APPELLATION_LEVEL_UP, title + " " + string.Format(state.GameFlow.Text("250200001"), user.AppellationLevel));
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.REACH_APPELLATION_S2C,
                    reachAppellation_S2C = new ReachAppellation_S2C { isSuccess = ok, appellationId = user.AppellationId }
                });
                if (ok) s.Send(new Msg_S2C { protoId = ProtoId.GET_USER_INFO_S2C, getUserInfo_S2C = new GetUserInfo_S2C { userInfo = UserHandlers.UserInfoOf(user) } });
            });
        }

        #region game cards and grades

        /// <summary>Game ids of GameConfig rows of the ability (null: of every ability; only those this server has rules for, when playable), in table order.</summary>
        public static List<int> GamesOf(ServerState state, BRAIN_TYPE? ability, bool playable)
        {
            List<int> games = new List<int>();
            JsonData rows = state.GameFlow.CommonTable("GameConfig");
            for (int i = 0; rows != null && i < rows.Count; i++)
            {
                int gameId = int.Parse(rows[i]["GameID"].ToString());
                if ((ability == null || rows[i]["AbilityID"].ToString() == ((int)ability).ToString()) && (!playable || GameRules.Of(gameId) != null)) games.Add(gameId);
            }
            return games;
        }

        /// <summary>The price of a grade in gold (payId 1) or diamonds (payId 2): one step for each grade above the first.</summary>
        private static ShopPayMethod Price(ServerState state, GameHardLevel grade, int payId)
        {
            int price = (grade.gameGrade - 1) * (payId == 1 ? state.GradeGoldPrice : state.GradeDiamondPrice);
            return new ShopPayMethod { payId = payId, unitPrice = price, discountPrice = price };
        }

        #endregion

        #region delegation

        /// <summary>A new day gives new tasks and the free redraws back.</summary>
        private static void ResetDay(ServerState state, User user)
        {
            if (user.TaskDay == DateTime.Today) return;
            user.TaskDay = DateTime.Today;
            user.FreeRedrawsLeft = state.FreeRedraws;
            user.SharesCounted = user.Shares.FindAll(x => x.EndsWith("SchoolDelegate")).Count;
            if (user.StartedTask == null) user.Tasks.Clear();
        }

        /// <summary>
        /// New tasks, one per card: task id n is row n of collegetaskdiscribeconfig (1 score, 2 games, 3 right in a
        /// row); a random game with rules, at a level of an open grade.
        /// </summary>
        private static void Draw(ServerState state, User user, int length)
        {
            user.StartedTask = null;
            List<int> games = GamesOf(state, null, true);
            if (state.TaskGames != null) games = games.FindAll(g => state.TaskGames.Contains(g));
            JsonData kinds = state.GameFlow.CommonTable("collegetaskdiscribeconfig");
            user.Tasks.Clear();
            if (games.Count == 0 || kinds == null) return;
            Random rnd = state.GameRandom;
            for (int i = 0; i < length; i++)
            {
                int gameId = games[rnd.Next(games.Count)];
                int level = rnd.Next(1, user.RecordOf(gameId).Reached + 1);
                int kind = int.Parse(kinds[i % kinds.Count]["TaskId"].ToString());
                GameRules rules = GameRules.Of(gameId);
                user.Tasks.Add(new DelegationTask
                {
                    TaskId = kind,
                    Kind = kind,
                    GameId = gameId,
                    Level = level,
                    Difficulty = state.GameFlow.GradeName(user, gameId, level),
                    Power = state.GamePower,
                    Param = kind == 1 ? rules.BuildConfig(state, level, GameBattleType.COLLEGE, rnd).GameCommonConfig.LevelUpScore / 2 : kind == 2 ? 1 : 3 + rnd.Next(3),
                    RewardGold = 20 * level
                });
            }
        }

        private static Msg_S2C TopicList(User user)
        {
            ChallengeTopicList_S2C list = new ChallengeTopicList_S2C();
            foreach (DelegationTask task in user.Tasks)
            {
                list.challengeTopics.Add(new ChallengeTopic
                {
                    taskId = task.TaskId,
                    gameId = task.GameId,
                    difficulty = task.Difficulty,
                    power = task.Power,
                    taskParam = task.Param,
                    isFinish = task.Finished,
                    isRec = task.Finished
                });
            }
            return new Msg_S2C { protoId = ProtoId.CHALLENGE_TOPIC_LIST_S2C, challengeTopicList_S2C = list };
        }

        #endregion

        #region titles

        /// <summary>The last level of the last title.</summary>
        private static bool IsTop(ServerState state, User user)
        {
            return user.AppellationId >= state.TitleCount && user.AppellationLevel >= state.TitleLevels;
        }

        /// <summary>Steps climbed so far: 0 for the first level of the first title.</summary>
        private static int Step(ServerState state, User user)
        {
            return (user.AppellationId - 1) * state.TitleLevels + user.AppellationLevel - 1;
        }

        /// <summary>
        /// What the next title asks for: a training game's level reached (type 2: the best level of any game with
        /// rules) and games played (type 4).
        /// </summary>
        private static List<AppellationCondition> Conditions(ServerState state, User user)
        {
            int step = Step(state, user) + 1;
            int bestGame = 0, bestLevel = 0;
            foreach (int gameId in GameRules.All.Keys)
            {
                int reached = user.RecordOf(gameId).Reached;
                if (bestGame == 0 || reached > bestLevel)
                {
                    bestGame = gameId;
                    bestLevel = reached;
                }
            }
            int needLevel = step + 1, needGames = 2 * step;
            return new List<AppellationCondition>
            {
                new AppellationCondition { unlockPreconditionTypeId = 2, targetIds = bestGame.ToString(), target = needLevel.ToString(), current = bestLevel.ToString(), isReach = bestLevel >= needLevel },
                new AppellationCondition { unlockPreconditionTypeId = 4, targetIds = "", target = needGames.ToString(), current = user.GamesPlayed.ToString(), isReach = user.GamesPlayed >= needGames }
            };
        }

        /// <summary>Gold the next title pays (reward item 10010).</summary>
        private static int Reward(User user)
        {
            return 100 * (user.AppellationId + user.AppellationLevel);
        }

        private static Msg_S2C Appellation(ServerState state, User user)
        {
            bool top = IsTop(state, user);
            int nextId = user.AppellationLevel < state.TitleLevels ? user.AppellationId : user.AppellationId + 1;
            int nextLevel = user.AppellationLevel < state.TitleLevels ? user.AppellationLevel + 1 : 1;
            Appellation_S2C reply = new Appellation_S2C
            {
                current = new AppellationAndBuff { appellationId = user.AppellationId, currentLevel = user.AppellationLevel },
                next = new AppellationAndBuff { appellationId = top ? user.AppellationId : nextId, currentLevel = top ? user.AppellationLevel : nextLevel },
                costId = state.TitleCostItem,
                costNum = state.TitleCostNum,
                process = user.AppellationProgress,
                isMaxLv = top,
                isLast = user.AppellationId >= state.TitleCount
            };
            int step = Step(state, user);
            reply.current.appellationBuffs.Add(new AppellationBuff { buffId = 1, percent = 0.01 * step });
            reply.next.appellationBuffs.Add(new AppellationBuff { buffId = 1, percent = 0.01 * (step + 1) });
            reply.next.appellationBuffs.Add(new AppellationBuff { buffId = 2, percent = 0.005 * (step + 1) });
            if (!top)
            {
                reply.CommonReward.Add(new CommonReward { itemId = 10010, num = Reward(user) });
                reply.appellationCondition.AddRange(Conditions(state, user));
            }
            return new Msg_S2C { protoId = ProtoId.APPELLATION_S2C, appellation_S2C = reply };
        }

        #endregion
    }
}
