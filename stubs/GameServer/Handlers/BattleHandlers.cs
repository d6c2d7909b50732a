// Stand-in for the game's server: matches against a robot opponent (random PK, qualifying, group-match rounds)
// or between two friends (an accepted friend PK):
// the search and its cancel, the ready countdown, the robot's scores, the results; qualifying info; group
// matches (list, sign-up with its entry fee, cancel, give up, state, rounds).
using System;
using System.Collections.Generic;
using System.Threading;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The battle centre's and the matches' requests, answered from ServerState; the games themselves are
    /// GameFlow's (the match's parts join through ServerState.BattleReady, BattleReported and BattleSettled).
    /// </summary>
    public static class BattleHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            gate.On(ProtoId.GAME_MATCH_C2S, (s, m) => Search(state, s, m.gameMatch_C2S));
            gate.On(ProtoId.CANCEL_GAME_MATCH_C2S, (s, m) => Cancel(state, s, m.cancelGameMatch_C2S));
            gate.On(ProtoId.SHUT_DOWN_MATCHES_C2S, (s, m) => GiveUp(s.User));
            gate.On(ProtoId.QUALIFYING_INFO_C2S, (s, m) => s.Send(QualifyingInfo(state, s.User)));
            gate.On(ProtoId.GROUP_MATCHES_LIST_C2S, (s, m) =>
            {
                GroupMatchesList_S2C reply = new GroupMatchesList_S2C();
                JsonData rows = state.GameFlow.CommonTable("signupbattleconfig");
                for (int i = 0; rows != null && i < rows.Count; i++)
                {
                    reply.groupMatchesList.Add(ItemOf(state, s.User, rows[i]));
                }
                s.Send(new Msg_S2C { protoId = ProtoId.GROUP_MATCHES_LIST_S2C, groupMatchesList_S2C = reply });
            });
            gate.On(ProtoId.SIGN_UP_MATCH_C2S, (s, m) => SignUp(state, gate, s, m.signUpMatch_C2S));
            gate.On(ProtoId.REQUEST_GROUP_MATCHES_STATUS_C2S, (s, m) =>
            {
                GroupEntry entry = s.User.Group;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.REQUEST_GROUP_MATCHES_STATUS_S2C,
                    requestGroupMatchesStatus_S2C = new RequestGroupMatchesStatus_S2C { matchItem = entry == null ? null : ItemOf(state, s.User, Row(state, entry.ItemId)) }
                });
            });
            gate.On(ProtoId.GROUP_MATCHES_FINISH_ROUND_C2S, (s, m) => FinishRound(state, gate, s.User));

            state.BattleReady = (s, req, run) => PlayerReady(state, s.User.Match, run);
            state.BattleReported = run => RobotAnswers(state, run);
            state.BattleSettled = (run, settle) => Settled(state, run, settle);
            state.BattleFinished = run => WaitForPartner(state, run);
        }

        #region matches

        /// <summary>
        /// GAME_MATCH (random PK in a game, or qualifying in a battle game): refused when the power is short;
        /// else the wait time, and the robot is found MatchDelay seconds later unless the search is cancelled.
        /// </summary>
        private static void Search(ServerState state, Session s, GameMatch_C2S req)
        {
            if (req == null || (req.gameBattleType != GameBattleType.BATTLE && req.gameBattleType != GameBattleType.QUALIFY))
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_SERVER);
                return;
            }
            int gameId = req.gameBattleType == GameBattleType.BATTLE ? req.gameId : state.BattleGameIds[state.GameRandom.Next(state.BattleGameIds.Count)];
            if (GameRules.Of(gameId) == null)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_GAME_ID);
                return;
            }
            User user = s.User;
            if (user.Power < state.GamePower)
            {
                UserHandlers.SendError(s, ErrorCode.ERROR_POWER_IS_NOT_ENOUGH);
                return;
            }
            Drop(user.Match);
            BattleMatch match = new BattleMatch { User = user, Session = s, Type = req.gameBattleType, GameId = gameId };
            user.Match = match;
            s.Send(new Msg_S2C
            {
                protoId = ProtoId.GAME_MATCH_WAIT_TIME_S2C,
                gameMatchWaitTime_S2C = new GameMatchWaitTime_S2C { gameBattleType = match.Type, seconds = state.MatchWaitSeconds }
            });
            Later(state, match, state.MatchDelay, () => Found(state, match));
        }

        /// <summary>
        /// The robot is found: the game is made (power spent for PK and qualifying), GAME_MATCH_RESULT sent with
        /// the robot and the config, and the ready countdown starts; the robot gets ready RobotReadyDelay later.
        /// </summary>
        private static void Found(ServerState state, BattleMatch match)
        {
            User user = match.User;
            if (user.Match != match || match.Run != null) return;
            int power = match.Type == GameBattleType.GROUP_MATCHES ? 0 : state.GamePower;
            if (user.Power < power)
            {
                user.Match = null;
                UserHandlers.SendError(match.Session, ErrorCode.ERROR_POWER_IS_NOT_ENOUGH);
                return;
            }
            if (power > 0)
            {
                user.Power -= power;
                match.Session.Send(UserHandlers.PowerOf(user));
            }
            match.Robot = NewRobot(state, user);
            int level = match.Type == GameBattleType.BATTLE ? user.RecordOf(match.GameId).Level
                : match.Type == GameBattleType.QUALIFY ? user.BattleLevel + 1 : user.Group.Round;
            match.Run = state.GameFlow.NewRun(match.Session, GameRules.Of(match.GameId), match.Type, level);
            match.Run.Opponents.Add(new BattlePlayerResult { userId = match.Robot.userId, score = 0 });
            match.RobotErrorsLeft = match.Run.Config.GameCommonConfig.Error;
            match.ReadyLeft = state.ReadyTime;
            match.Session.Send(new Msg_S2C
            {
                protoId = ProtoId.GAME_MATCH_RESULT_S2C,
                gameMatchResult_S2C = new GameMatchResult_S2C
                {
                    matchUser = match.Robot,
                    gameBattleType = match.Type,
                    gameConfig = match.Run.Config,
                    readyTime = state.ReadyTime,
                    power = power
                }
            });
            Later(state, match, state.RobotReadyDelay, () =>
            {
                if (user.Match != match || match.Loading) return;
                match.RobotReady = true;
                match.Robot.isReady = true;
                match.Session.Send(ReadyOf(match.Robot.userId, match.Type));
                if (match.PlayerReady) Load(match);
            });
            Tick(state, match);
        }

        /// <summary>
        /// A friend PK accepted: each player gets a match of the inviter's game at the invited grade, the other
        /// player its opponent, the same game config for both, and it goes on as a PK against a robot does
        /// (power spent, match result, ready countdown); refused when the inviter is offline or either's power is short.
        /// </summary>
        public static void FriendPk(ServerState state, Gate gate, User inviter, Session invitee, int gameId, int gameGrade)
        {
            List<Session> sessions = gate.SessionsOf(inviter);
            GameHardLevel grade = GameRules.Of(gameId) == null ? null : state.GameFlow.Grades(inviter, gameId).Find(g => g.gameGrade == gameGrade);
            if (sessions.Count == 0 || grade == null)
            {
                UserHandlers.SendError(invitee, ErrorCode.ERROR_SERVER);
                return;
            }
            BattleMatch[] matches =
            {
                new BattleMatch { User = inviter, Session = sessions[sessions.Count - 1], Type = GameBattleType.FRIENDS_BATTLE, GameId = gameId },
                new BattleMatch { User = invitee.User, Session = invitee, Type = GameBattleType.FRIENDS_BATTLE, GameId = gameId }
            };
            foreach (BattleMatch match in matches)
            {
                if (match.User.Power >= state.GamePower) continue;
                UserHandlers.SendError(match.Session, ErrorCode.ERROR_POWER_IS_NOT_ENOUGH);
                return;
            }
            matches[0].Partner = matches[1];
            matches[1].Partner = matches[0];
            foreach (BattleMatch match in matches)
            {
                User user = match.User, other = match.Partner.User;
                Drop(user.Match);
                user.Match = match;
                user.Power -= state.GamePower;
                match.Session.Send(UserHandlers.PowerOf(user));
                match.Robot = new MatchUser
                {
                    userId = other.UserId,
                    nickName = other.Nick,
                    headUrl = other.HeadImgUrl,
                    battleLevel = other.BattleLevel,
                    sex = other.Sex,
                    appellationId = other.AppellationId,
                    appellationLevel = other.AppellationLevel
                };
                match.Run = state.GameFlow.NewRun(match.Session, GameRules.Of(gameId), match.Type, grade.currentLevel);
                if (match == matches[1])
                {
                    match.Run.Config = matches[0].Run.Config;
                    match.Run.Reset();
                }
                match.Run.Opponents.Add(new BattlePlayerResult { userId = other.UserId, score = 0 });
                match.ReadyLeft = state.ReadyTime;
                match.Session.Send(new Msg_S2C
                {
                    protoId = ProtoId.GAME_MATCH_RESULT_S2C,
                    gameMatchResult_S2C = new GameMatchResult_S2C
                    {
                        matchUser = match.Robot,
                        gameBattleType = match.Type,
                        gameConfig = match.Run.Config,
                        readyTime = state.ReadyTime,
                        power = state.GamePower
                    }
                });
                Tick(state, match);
            }
        }

        /// <summary>READY_TIME each second down to 0; at 0 the game loads whoever is ready.</summary>
        private static void Tick(ServerState state, BattleMatch match)
        {
            Later(state, match, 1, () =>
            {
                if (match.User.Match != match || match.Loading) return;
                match.ReadyLeft--;
                match.Session.Send(new Msg_S2C { protoId = ProtoId.READY_TIME_S2C, readyTime_S2C = new ReadyTime_S2C { time = match.ReadyLeft } });
                if (match.ReadyLeft <= 0) Load(match);
                else Tick(state, match);
            });
        }

        /// <summary>
        /// SYNC_READY_STATE of a match's game: the player's ready mark (to the friend too in a friend PK);
        /// both ready, the game loads (for both friends).
        /// </summary>
        private static void PlayerReady(ServerState state, BattleMatch match, GameRun run)
        {
            if (match == null || match.Run != run || match.Loading) return;
            match.PlayerReady = true;
            match.Session.Send(ReadyOf(match.User.UserId, match.Type));
            BattleMatch partner = match.Partner;
            if (partner != null && partner.User.Match == partner && !partner.Loading)
            {
                partner.RobotReady = true;
                partner.Session.Send(ReadyOf(match.User.UserId, match.Type));
                if (partner.PlayerReady) Load(partner);
            }
            if (match.RobotReady) Load(match);
        }

        private static void Load(BattleMatch match)
        {
            match.Loading = true;
            match.StopTimers();
            match.Session.Send(new Msg_S2C { protoId = ProtoId.START_LOAD_GAME_S2C });
        }

        private static Msg_S2C ReadyOf(string userId, GameBattleType type)
        {
            return new Msg_S2C
            {
                protoId = ProtoId.SYNC_READY_STATE_S2C,
                syncReadyState_S2C = new SyncReadyState_S2C { userId = userId, isReady = true, gameBattleType = type }
            };
        }

        /// <summary>
        /// After each of the player's scored answers the robot answers too: right with RobotHitRate (the game's
        /// points), else a mistake while it has mistakes left. Its score goes to the player (REPORT_OPERATION_ACTION_S2C).
        /// In a friend PK the player's score goes to the friend instead, as the friend's opponent's score.
        /// </summary>
        private static void RobotAnswers(ServerState state, GameRun run)
        {
            BattleMatch match = run.User.Match;
            if (match == null || match.Run != run) return;
            if (match.Partner != null)
            {
                GameRun theirs = match.Partner.Run;
                if (theirs.User.Game != theirs || theirs.Over) return;
                theirs.Opponents[0].score = run.Score;
                theirs.Session.Send(new Msg_S2C
                {
                    protoId = ProtoId.REPORT_OPERATION_ACTION_S2C,
                    reportOperationAction_S2C = new ReportOperationAction_S2C
                    {
                        userId = run.User.UserId,
                        gameId = run.GameId,
                        gameBattleType = run.Type,
                        currentGameScore = run.Score,
                        errorLeftTime = run.ErrorsLeft,
                        comboCount = run.Combo,
                        comboCountMultiple = run.ComboMultiple
                    }
                });
                return;
            }
            if (match.RobotErrorsLeft <= 0) return;
            BattlePlayerResult robot = run.Opponents[0];
            if (state.GameRandom.NextDouble() < state.RobotHitRate) robot.score += run.Rules.Points(run);
            else match.RobotErrorsLeft--;
            run.Session.Send(new Msg_S2C
            {
                protoId = ProtoId.REPORT_OPERATION_ACTION_S2C,
                reportOperationAction_S2C = new ReportOperationAction_S2C
                {
                    userId = robot.userId,
                    gameId = run.GameId,
                    gameBattleType = run.Type,
                    currentGameScore = robot.score,
                    errorLeftTime = match.RobotErrorsLeft,
                    comboCountMultiple = 1
                }
            });
        }

        /// <summary>
        /// A friend PK's game has ended: it waits while the friend's game runs. Once both are over each has the
        /// other's final score, and the friend's game that waited for this one is settled.
        /// </summary>
        private static bool WaitForPartner(ServerState state, GameRun run)
        {
            BattleMatch match = run.User.Match;
            if (match == null || match.Run != run || match.Partner == null) return false;
            GameRun theirs = match.Partner.Run;
            if (!theirs.Over) return true;
            run.Opponents[0].score = theirs.Score;
            theirs.Opponents[0].score = run.Score;
            if (theirs.Settle == null && theirs.User.Game == theirs) state.GameFlow.Settle(theirs);
            return false;
        }

        /// <summary>
        /// The settle of a match's game: each player's result from the scores; qualifying pays its win gold and
        /// tells the new battle level; a group round gives its round, and the prize to the champion.
        /// </summary>
        private static void Settled(ServerState state, GameRun run, Msg_S2C settle)
        {
            User user = run.User;
            BattleMatch match = user.Match;
            if (match == null || match.Run != run) return;
            user.Match = null;
            switch (run.Type)
            {
                case GameBattleType.BATTLE:
                case GameBattleType.FRIENDS_BATTLE:
                    MarkResults(settle.collegeBattleSettle_S2C.battlePlayerResult);
                    break;
                case GameBattleType.QUALIFY:
                    CompetitionCenterRankingSettle_S2C ranking = settle.competitionCenterRankingSettle_S2C;
                    ranking.mainTitleId = state.QualifyMainTitleId;
                    if (MarkResults(ranking.battlePlayerResult)[user.UserId] == MatchResult.WIN)
                    {
                        ranking.CommonReward.Add(Gold(state.QualifyWinGold));
                        Pay(run.Session, user, state.QualifyWinGold);
                    }
                    run.Session.Send(new Msg_S2C
                    {
                        protoId = ProtoId.GET_BATTLE_LEVEL_INFO_S2C,
                        getBattleLevelInfo_S2C = new GetBattleLevelInfo_S2C { battleLevel = user.BattleLevel, battleLevelNum = user.BattleLevelNum }
                    });
                    break;
                case GameBattleType.GROUP_MATCHES:
                    GroupEntry entry = user.Group;
                    GroupMatchesSettle_S2C group = settle.groupMatchesSettle_S2C;
                    entry.RoundWon = MarkResults(group.battlePlayerResult)[user.UserId] == MatchResult.WIN;
                    group.currentRound = entry.Round;
                    group.maxRound = entry.MaxRound;
                    JsonData row = Row(state, entry.ItemId);
                    // The match's board holds each player's best round score.
                    int best;
                    if (!user.SignUpScore.TryGetValue(entry.ItemId, out best) || run.Score > best)
                    {
                        user.SignUpScore[entry.ItemId] = run.Score;
                        state.GameFlow.RecordRank(user, RankType.SignUp_World, entry.ItemId, row["Title"].ToString());
                    }
                    if (entry.Round == entry.MaxRound && entry.RoundWon == true)
                    {
                        int prize = Prize(state, row);
                        group.CommonReward.Add(Gold(prize));
                        Pay(run.Session, user, prize);
                    }
                    group.matchItem = ItemOf(state, user, row);
                    break;
            }
        }

        /// <summary>
        /// Sets each player's result from the scores: the one best score wins, the others lose; players
        /// sharing the best score draw. Returns the results by user id.
        /// </summary>
        public static Dictionary<string, MatchResult> MarkResults(List<BattlePlayerResult> results)
        {
            int best = int.MinValue, atBest = 0;
            foreach (BattlePlayerResult result in results)
            {
                if (result.score > best)
                {
                    best = result.score;
                    atBest = 1;
                }
                else if (result.score == best)
                {
                    atBest++;
                }
            }
            Dictionary<string, MatchResult> byUser = new Dictionary<string, MatchResult>();
            foreach (BattlePlayerResult result in results)
            {
                result.matchResult = result.score < best ? MatchResult.FAIL : atBest > 1 ? MatchResult.DRAW : MatchResult.WIN;
                byUser[result.userId] = result.matchResult;
            }
            return byUser;
        }

        /// <summary>CANCEL_GAME_MATCH: a PK or qualifying search ends; otherwise the sign-up to item gameId (not yet playing) is taken back and its fee returned.</summary>
        private static void Cancel(ServerState state, Session s, CancelGameMatch_C2S req)
        {
            User user = s.User;
            if (req == null) return;
            if (req.gameBattleType == GameBattleType.BATTLE || req.gameBattleType == GameBattleType.QUALIFY)
            {
                if (user.Match == null || user.Match.Run != null) return;
                Drop(user.Match);
                user.Match = null;
            }
            else
            {
                GroupEntry entry = user.Group;
                if (entry == null || entry.ItemId != req.gameId || entry.Status != MatchStatus.READY) return;
                if (entry.Timer != null) entry.Timer.Dispose();
                user.Group = null;
                Pay(s, user, entry.Fee);
            }
            s.Send(new Msg_S2C { protoId = ProtoId.CANCEL_GAME_MATCH_S2C, cancelGameMatch_S2C = new CancelGameMatch_S2C { userId = user.UserId } });
        }

        /// <summary>SHUT_DOWN_MATCHES: the player gives up the match (search, ready or group match; the fee stays paid).</summary>
        private static void GiveUp(User user)
        {
            Drop(user.Match);
            user.Match = null;
            if (user.Group != null && user.Group.Timer != null) user.Group.Timer.Dispose();
            user.Group = null;
        }

        private static void Drop(BattleMatch match)
        {
            if (match != null) match.StopTimers();
        }

        /// <summary>A robot near the player's battle level, with a name, head and title.</summary>
        private static MatchUser NewRobot(ServerState state, User user)
        {
            Random rnd = state.GameRandom;
            int id = state.NextRobotId++;
            return new MatchUser
            {
                userId = id.ToString(),
                nickName = state.RobotNames[rnd.Next(state.RobotNames.Length)],
                headUrl = "robot_head_" + (id % 6 + 1),
                battleLevel = Math.Max(0, user.BattleLevel + rnd.Next(-1, 2)),
                sex = rnd.Next(2),
                isRobot = true,
                appellationId = rnd.Next(1, 4),
                appellationLevel = rnd.Next(1, 6)
            };
        }

        /// <summary>Runs an action under the state lock after some seconds, unless the match's timers are stopped first.</summary>
        private static void Later(ServerState state, BattleMatch match, float seconds, Action action)
        {
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ =>
            {
                lock (state)
                {
                    if (!match.Timers.Remove(timer)) return;
                    timer.Dispose();
                    action();
                }
            }, null, Timeout.Infinite, Timeout.Infinite);
            match.Timers.Add(timer);
            timer.Change(TimeSpan.FromSeconds(seconds), Timeout.InfiniteTimeSpan);
        }

        #endregion

        #region qualifying

        /// <summary>The season's titles, banner and win reward, and the player's battle level.</summary>
        private static Msg_S2C QualifyingInfo(ServerState state, User user)
        {
            QualifyingInfo_S2C info = new QualifyingInfo_S2C
            {
                mainTitleId = state.QualifyMainTitleId,
                subTitleId = state.QualifySubTitleId,
                introduceId = state.QualifyIntroduceId,
                titleUrl = state.HttpAddress + "/image/" + state.QualifyBanner,
                battleLevel = user.BattleLevel,
                battleLevelNum = user.BattleLevelNum,
                power = state.GamePower
            };
            info.reward.Add(Gold(state.QualifyWinGold));
            return new Msg_S2C { protoId = ProtoId.QUALIFYING_INFO_S2C, qualifyingInfo_S2C = info };
        }

        #endregion

        #region group matches

        /// <summary>The signupbattleconfig row of a group match, or null.</summary>
        private static JsonData Row(ServerState state, int itemId)
        {
            return state.GameFlow.RowOf("signupbattleconfig", "BattleID", itemId.ToString());
        }

        /// <summary>Rounds of a group match: halving its MemberCnt players down to one (8: 3).</summary>
        public static int Rounds(JsonData row)
        {
            int rounds = 0;
            for (int count = int.Parse(row["MemberCnt"].ToString()); count > 1; count /= 2) rounds++;
            return rounds;
        }

        private static int Fee(ServerState state, JsonData row)
        {
            return state.GroupFeePerRound * Rounds(row);
        }

        private static int Prize(ServerState state, JsonData row)
        {
            return state.GroupPrizePerMember * int.Parse(row["MemberCnt"].ToString());
        }

        /// <summary>Open today: weekly ones (TimeDim 1) on the days their Time lists (1 Monday ... 7 Sunday); others every day.</summary>
        private static bool OpenToday(JsonData row)
        {
            if (row["TimeDim"].ToString() != "1") return true;
            int today = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Today.DayOfWeek;
            return Array.IndexOf(row["Time"].ToString().Split(','), today.ToString()) >= 0;
        }

        /// <summary>A group match as the player sees it: players signed up, the player's state, the fee and the prize.</summary>
        private static GroupMatchesItem ItemOf(ServerState state, User user, JsonData row)
        {
            int id = int.Parse(row["BattleID"].ToString());
            int count = 0;
            foreach (User other in state.Users.Values)
            {
                if (other.Group != null && other.Group.ItemId == id) count++;
            }
            GroupMatchesItem item = new GroupMatchesItem
            {
                id = id,
                userCount = count,
                status = user.Group != null && user.Group.ItemId == id ? user.Group.Status : OpenToday(row) ? MatchStatus.NORMAL : MatchStatus.DISANBLE,
                consumeMoney = Gold(Fee(state, row)),
                power = 0
            };
            item.commonReward.Add(Gold(Prize(state, row)));
            return item;
        }

        /// <summary>
        /// SIGN_UP_MATCH: refused (SIGN_UP_ERROR) for an unknown or closed match, when already signed up to one,
        /// or when the gold is short of the fee; else the fee is taken and the first round starts GroupStartDelay later.
        /// </summary>
        private static void SignUp(ServerState state, Gate gate, Session s, SignUpMatch_C2S req)
        {
            User user = s.User;
            JsonData row = req == null ? null : Row(state, req.itemId);
            int fee = row == null ? 0 : Fee(state, row);
            if (row == null || !OpenToday(row) || user.Group != null || user.Gold < (ulong)fee)
            {
                s.Send(new Msg_S2C { protoId = ProtoId.SIGN_UP_ERROR_S2C, signUpError_S2C = new SignUpError_S2C() });
                return;
            }
            Pay(s, user, -fee);
            GroupEntry entry = new GroupEntry { ItemId = req.itemId, Fee = fee, MaxRound = Rounds(row) };
            user.Group = entry;
            s.Send(new Msg_S2C
            {
                protoId = ProtoId.SIGN_UP_MATCH_SUCCESS_S2C,
                signUpMatchSuccess_S2C = new SignUpMatchSuccess_S2C { item = ItemOf(state, user, row) }
            });
            NextRound(state, gate, user, entry, state.GroupStartDelay);
        }

        /// <summary>Starts the entry's round after some seconds: a match against a robot, pushed to the player (again later while the player is offline or in another game).</summary>
        private static void NextRound(ServerState state, Gate gate, User user, GroupEntry entry, float seconds)
        {
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ =>
            {
                lock (state)
                {
                    timer.Dispose();
                    if (user.Group != entry || entry.Timer != timer) return;
                    List<Session> sessions = gate.SessionsOf(user);
                    if (sessions.Count == 0 || (user.Game != null && user.Game.Started && !user.Game.Over)
                        || (user.Match != null && (user.Match.Run == null || !user.Match.Run.Over)))
                    {
                        NextRound(state, gate, user, entry, 1);
                        return;
                    }
                    entry.Status = MatchStatus.PLAYING;
                    entry.RoundWon = null;
                    Drop(user.Match);
                    BattleMatch match = new BattleMatch
                    {
                        User = user,
                        Session = sessions[sessions.Count - 1],
                        Type = GameBattleType.GROUP_MATCHES,
                        GameId = state.BattleGameIds[state.GameRandom.Next(state.BattleGameIds.Count)]
                    };
                    user.Match = match;
                    Found(state, match);
                }
            }, null, Timeout.Infinite, Timeout.Infinite);
            entry.Timer = timer;
            timer.Change(TimeSpan.FromSeconds(seconds), Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// GROUP_MATCHES_FINISH_ROUND (the return from a round's result): a won round that is not the last
        /// leads to the next round; a lost or the last round ends the player's group match.
        /// </summary>
        private static void FinishRound(ServerState state, Gate gate, User user)
        {
            GroupEntry entry = user.Group;
            if (entry == null || entry.RoundWon == null) return;
            if (entry.RoundWon == true && entry.Round < entry.MaxRound)
            {
                entry.Round++;
                entry.RoundWon = null;
                NextRound(state, gate, user, entry, state.GroupRoundDelay);
                return;
            }
            user.Group = null;
        }

        #endregion

        private static CommonReward Gold(int num)
        {
            return new CommonReward { itemId = 1, itemType = 0, num = num };
        }

        /// <summary>Adds gold (a negative amount takes it) and tells the player.</summary>
        private static void Pay(Session s, User user, int gold)
        {
            user.Gold = (ulong)((long)user.Gold + gold);
            s.Send(GameFlow.GoldOf(user));
        }
    }
}
