/*
 * Holds the round settings and live values for a scrolling track game, and connects them to the
 * page that drives it. The page builds a Game18DataRecord from the game config. On each round load
 * it parses the current round's ';'-separated speed stages and comma-separated invincible
 * settings, applies stage 0, and then hands control to Game18Pass. The Cur* fields are the one
 * shared view of speed, spawn spacing and scoring rate, filled either by a speed stage or by the
 * invincible settings. In battle modes the page also copies them into the match's player record,
 * which server reports can later overwrite.
 */
using System;
using UnityEngine;
using protocol;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class Game18DataRecord : GameCheckPointDataModel
    {
        /// <summary>
        /// Round configs indexed from 0; GetCurRound maps round n to entry n-1.
        /// </summary>
        private List<Game18RoundConfig> GameRoundList;
        /// <summary>
        /// Speed stages parsed from the current round; SetPlusSpeed indexes this array by stage
        /// number.
        /// </summary>
        private PlusSpeedConfig[] PlusSpeedConfigArray;
        private InvincibleConfig InvincibleConfig;

        //local data
        public int PerPlusScore;
        /// <summary>
        /// Index of the active speed stage in PlusSpeedConfigArray; ChangePlusSpeed only moves it
        /// forward.
        /// </summary>
        public int CurPlusSpeedNum;
        public int MileageSpace;
        public float CurMoveSpeed;//当前移动速度
        public float CurGenMinSpace;//当前生成间隔
        public float CurGenMaxSpace;//最大
        public float CurDisPlusScore;//每次加分的间隔
        /// <summary>
        /// Mileage at or above which ChangePlusSpeed may move to the next stage; only SetPlusSpeed
        /// sets it, so invincibility keeps the stage's limit.
        /// </summary>
        public float CurPlusSpeedLimit;
        /// <summary>
        /// Seconds invincibility lasts; only SetInvincible sets it, and Game18Pass reads it when
        /// scheduling the return to normal.
        /// </summary>
        public float CurCDTime;
        public float Mileage;
        public float CollisonTime;//玩家撞击停留时间

        public Game18DataRecord(GameConfig _config) : base(_config)
        {
            GameRoundList = _config.Game18Round;
            // Reset only zeroes Mileage; the stage values stay unset until EnCodePassRound and
            // SetPlusSpeed run for a round.
            Reset();
        }

        public void Reset()
        {
            Mileage = 0;
        }

        /// <summary>
        /// Rebuilds the stage array and invincible settings from a round config. Each ';'-separated
        /// entry becomes one stage, so "a;b;c" gives stages 0 to 2. It applies no stage to the Cur*
        /// fields; SetPlusSpeed does that.
        /// </summary>
        public void EnCodePassRound(Game18RoundConfig _roundConfig)
        {
            CurPlusSpeedNum = 0;
            string[] _plusSpeeds = _roundConfig.PlusSpeed.Split(';');
            PlusSpeedConfigArray = new PlusSpeedConfig[_plusSpeeds.Length];
            for (int i = 0; i < _plusSpeeds.Length; i++)
            {
                PlusSpeedConfigArray[i] = new PlusSpeedConfig(_plusSpeeds[i]);
            }
            InvincibleConfig = new InvincibleConfig(_roundConfig.Invincible);

            PerPlusScore = _roundConfig.PerPlusScore;
            MileageSpace = _roundConfig.MileageSpace;
            CollisonTime = _roundConfig.CollisonTime;
        }

        public Game18RoundConfig GetCurRound()
        {
            // Round n reads entry n-1, so round 1 reads entry 0; an out-of-range round gives null,
            // which LoadRoundConfig checks.
            return GetRoundConfig(currentRound - 1);
        }

        private Game18RoundConfig GetRoundConfig(int round)
        {
            if (round >= 0 && round < GameRoundList.Count)
            {
                return GameRoundList[round];
            }
            return null;
        }

        /// <summary>
        /// Copies stage _num into the Cur* fields and returns true. When _num is past the last
        /// stage it returns false and leaves them untouched. With three stages SetPlusSpeed(2)
        /// succeeds and SetPlusSpeed(3) fails, which is how ChangePlusSpeed stops at the top stage.
        /// </summary>
        public bool SetPlusSpeed(int _num)
        {
            if (_num < PlusSpeedConfigArray.Length)
            {
                CurMoveSpeed = PlusSpeedConfigArray[_num].MoveSpeed;
                CurGenMinSpace = PlusSpeedConfigArray[_num].MinGenSpace;
                CurGenMaxSpace = PlusSpeedConfigArray[_num].MaxGenSpace;
                CurDisPlusScore = PlusSpeedConfigArray[_num].DisPlusScore;
                CurPlusSpeedLimit = PlusSpeedConfigArray[_num].PlusSpeedLimit;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites speed, spawn spacing and scoring rate with the invincible settings and sets
        /// the duration. CurPlusSpeedLimit and CurPlusSpeedNum are untouched, so
        /// SetPlusSpeed(CurPlusSpeedNum) can restore the stage afterwards.
        /// </summary>
        public void SetInvincible()
        {
            CurMoveSpeed = InvincibleConfig.MoveSpeed;
            CurGenMinSpace = InvincibleConfig.MinGenSpace;
            CurGenMaxSpace = InvincibleConfig.MaxGenSpace;
            CurDisPlusScore = InvincibleConfig.DisScore;
            CurCDTime = InvincibleConfig.CDTime;
        }
    }

    [Hotfix]
    public class PlusSpeedConfig
    {
        public float MoveSpeed;
        public float MinGenSpace;
        public float MaxGenSpace;
        public float PlusSpeedLimit;
        public float DisPlusScore;
        public PlusSpeedConfig(string _config)
        {
            SetPerporty(_config);
        }

        /// <summary>
        /// Expects five comma-separated fields in this order: move speed, min spawn spacing, max
        /// spawn spacing, speed-up mileage limit and score rate. The last two go through int.Parse,
        /// so they must be whole numbers, e.g. "8,2,4,100,3".
        /// </summary>
        private void SetPerporty(string _config)
        {
            string[] _values = _config.Split(',');
            MoveSpeed = float.Parse(_values[0]);
            MinGenSpace = float.Parse(_values[1]);
            MaxGenSpace = float.Parse(_values[2]);
            PlusSpeedLimit = int.Parse(_values[3]);
            DisPlusScore = int.Parse(_values[4]);
        }
    }

    [Hotfix]
    public class InvincibleConfig
    {
        public float MoveSpeed;
        public float MinGenSpace;
        public float MaxGenSpace;
        public float CDTime;
        public float DisScore;

        /// <summary>
        /// Uses the same five-field layout as a speed stage, except that the fourth field is the
        /// duration in seconds and every field is parsed as a float.
        /// </summary>
        public InvincibleConfig(string _config)
        {
            string[] _configs = _config.Split(',');
            MoveSpeed = float.Parse(_configs[0]);
            MinGenSpace = float.Parse(_configs[1]);
            MaxGenSpace = float.Parse(_configs[2]);
            CDTime = float.Parse(_configs[3]);
            DisScore = float.Parse(_configs[4]);
        }
    }

    [Hotfix]
    public class Game18Page : GamePageBase
    {
        public Game18Pass GamePass;
        public Game18DataRecord Record;

        public Game18Page() : base()
        {

        }
        public override void Open()
        {
            base.Open();
            // Routes REPORT_G18_OPERATION_ACTION_S2C server messages to ReportG18OperationAction.
            MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.REPORT_G18_OPERATION_ACTION_S2C, ReportG18OperationAction);
        }


        public override void InitGameModel()
        {
            // The record is also stored as the base page's gameModel, so base-class round handling
            // and this page share one object; GamePass is wired after it exists because Game18Pass
            // reads Main.Record.
            Record = new Game18DataRecord(GameManager.Instance.GetGameConfig());
            this.gameModel = Record;
            GamePass.LoadAndRest(this);

            AllInit(GameCountDownType.Time, false);
        }

        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);
            // Clears obstacles left on the track from the previous round before the new settings
            // are applied.
            GameRoundEnd();
            Game18RoundConfig _roundConfig = Record.GetCurRound();
            if (_roundConfig != null)
            {
                Record.EnCodePassRound(_roundConfig);
                // Starts the round at stage 0 and applies it, so speeds from a previous round or
                // from invincibility do not carry over.
                Record.CurPlusSpeedNum = 0;
                Record.SetPlusSpeed(Record.CurPlusSpeedNum);
                // Only these battle modes keep a BattlePlayerInfo; its speed and rate feed
                // Game18Pass.CalculatScore, and its mileage restarts at 0 each round.
                if (GameManager.Instance.gameBattleType == GameBattleType.BATTLE || GameManager.Instance.gameBattleType == GameBattleType.FRIENDS_BATTLE || GameManager.Instance.gameBattleType == GameBattleType.QUALIFY || GameManager.Instance.gameBattleType == GameBattleType.GROUP_MATCHES)
                {
                    BattlePlayerInfo player = MatchManager.Instance.GetBattlePlayer(string.Empty);
                    player.MoveSpeed = Record.CurMoveSpeed;
                    player.Mileage = 0.0f;
                    player.DisPlusScore = Record.CurDisPlusScore;
                }
                // LoadRound sets the NORMAL state, which applies the stage speed to the rolling
                // ground.
                GamePass.LoadRound();
            }
        }

        void GameRoundEnd()
        {
            GamePass.GameRoundEnd();
        }

        public override void GameRoundStart()
        {
            base.GameRoundStart();
            GamePass.GameRoundStart();
        }

        public override void InitGameDataAndPnl()
        {
            base.InitGameDataAndPnl();

            // Pausing first stops any pending collision resume before the track and mileage are
            // reset.
            GamePause();
            // Skipped while no record has been created yet.
            if(Record!=null)
            {
                Record.Reset();
                GamePass.ReStart();
            }
        }

        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            // Only a successful help request switches the pass to invincible mode.
            if(msg.gameUseHelp_S2C.isSuccess)
            {
                GamePass.OnHelp();
            }
        }

        void ReportG18OperationAction(Msg_S2C msg)
        {
            // Server values replace the player record's mileage, total, speed and rate outright
            // rather than adding to them; the top bar is then redrawn.
            BattlePlayerInfo player = MatchManager.Instance.GetBattlePlayer(string.Empty);
            if (player != null)
            {
                player.Mileage = msg.reportG18OperationAction_S2C.distance ;
                player.currentScore = msg.reportG18OperationAction_S2C.total ;
                player.MoveSpeed = msg.reportG18OperationAction_S2C.speed;
                player.DisPlusScore = msg.reportG18OperationAction_S2C.displusscore;
                gameTop.Refresh();
            }
        }

        protected override void GamePause()
        {
            base.GamePause();
            // The pass pause also cancels a pending collision resume coroutine.
            GamePass.GamePause();
        }
    }
}
