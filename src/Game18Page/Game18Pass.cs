/*
 * Runs the in-round behaviour of the track game: state switching, speed-ups, collisions and battle
 * scoring. Game18Page calls LoadAndRest once to wire the track, ground, obstacle pool and mileage
 * parts to this object. It then calls LoadRound, GameRoundStart, GamePause and ReStart as the
 * round progresses. NORMAL applies the current speed stage from Main.Record, and INVINCIBLE
 * applies the invincible settings and schedules a return to NORMAL. An obstacle hit in NORMAL
 * counts a failure and either freezes the track for CollisonTime through a coroutine or, past the
 * failure limit, pauses the game. Speed-ups, NORMAL obstacle hits and pickups are reported to the
 * server.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using protocol;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;

namespace Game18Page
{
    public class Game18Pass : MonoBehaviour
    {
        public Game18Page Main;

        public HDWTrackManager TrackManager;
        public HDWObsPool ObsPool;
        public HDWRoll RollLand;
        public HDWMileageCtrl MileageCtrl;

        /// <summary>
        /// Only NORMAL allows speed-ups and counts obstacle hits; INVINCIBLE knocks obstacles away.
        /// </summary>
        public GAMESTATE CurState;

        /// <summary>
        /// True between CollisionPause and CollisionRenum.
        /// </summary>
        public bool IsCollisonPause;
        /// <summary>
        /// Pending collision resume, kept so that a pause or a new hit can stop it before it
        /// restarts the track.
        /// </summary>
        private Coroutine Delay;
        /// <summary>
        /// Created on the first pickup and reused for later ones.
        /// </summary>
        private AudioSource PlusSound;

        /// <summary>
        /// Player currently shaking from a hit; its shake stops when the freeze ends or when
        /// another hit replaces it.
        /// </summary>
        private HDWPlayer HitPlayer;

        /// <summary>
        /// Must run before any other call, since the other methods reach Main or the wired parts.
        /// </summary>
        public void LoadAndRest(Game18Page _page)
        {
            Main = _page;
            TrackManager.LoadAndRest(this);
            RollLand.LoadAndRest(this);
            ObsPool.LoadAndRest(this);
            MileageCtrl.LoadAndRest(this);
        }

        public void LoadRound()
        {
            SetState(GAMESTATE.NORMAL);
            MileageCtrl.LoadRound();
        }

        public void GameRoundStart()
        {            
            TrackManager.GameRoundStart();
            RollLand.GameStart();
        }

        public void ReStart()
        {
            RollLand.Reset();
            ObsPool.Reset();
            MileageCtrl.Reset();
            TrackManager.GameReset();
        }

        public void ChangePlusSpeed()
        {
            // SetPlusSpeed is the last condition, so it only overwrites the Cur* values when the
            // state is NORMAL and mileage has reached the limit. Example: at stage 0 with limit
            // 100, mileage 120 and three stages, stage 1 is applied and CurPlusSpeedNum becomes 1.
            // At stage 2, SetPlusSpeed(3) fails and nothing changes.
            if (CurState == GAMESTATE.NORMAL && Main.Record.Mileage >= Main.Record.CurPlusSpeedLimit && Main.Record.SetPlusSpeed(Main.Record.CurPlusSpeedNum + 1))
            {
                // Incremented only after SetPlusSpeed succeeds, so the index names the stage just
                // applied.
                Main.Record.CurPlusSpeedNum++;
                RollLand.SetSpeed(Main.Record.CurMoveSpeed);
                // Reports the new speed and rate together with the mileage and score at the moment
                // of the switch.
                MessageProcessor.SendMessage(new Msg_C2S()
                {
                    protoId = ProtoId.REPORT_G18_OPERATION_ACTION_C2S,
                    reportG18OperationAction_C2S = new ReportG18OperationAction_C2S
                    {
                        actionType = G18OperationActionType.VARIABLE_SPEED,
                        distance = (int)Main.Record.Mileage,
                        total = Main.Record.currentScore,
                        speed = Main.Record.CurMoveSpeed,
                        displusscore = Main.Record.CurDisPlusScore,
                        gameBattleType = GameManager.Instance.gameBattleType
                    }
                });
            }
        }

        public void GameRoundEnd()
        {
            ObsPool.ClearTarckObs();
        }

        public void GamePause()
        {
            if (Delay != null)
            {
                StopCoroutine(Delay);
                Delay = null;
            }
            RollLand.GamePause();
            TrackManager.GamePause();
            ObsPool.AllPauseMove();
        }

        public void CalculatScore(float _time)
        {
            // Score is added only in battle modes, as time × speed × rate truncated to int on each
            // call. For example, 0.5 s at speed 10 with rate 2 adds 10, while 0.1 s at speed 10
            // with rate 1.5 adds 1 because the fraction is dropped.
            if (GameManager.Instance.gameBattleType == GameBattleType.BATTLE || GameManager.Instance.gameBattleType == GameBattleType.FRIENDS_BATTLE || GameManager.Instance.gameBattleType == GameBattleType.QUALIFY || GameManager.Instance.gameBattleType == GameBattleType.GROUP_MATCHES)
            {              
                BattlePlayerInfo player = MatchManager.Instance.GetBattlePlayer(string.Empty);
                player.currentScore += (int)(_time * player.MoveSpeed * player.DisPlusScore);
                Main.GameTopRefresh();
            }
        }

        public void SetState(GAMESTATE _state)
        {
            CurState = _state;
            switch (CurState)
            {
                case GAMESTATE.NORMAL:
                    TrackManager.SetCarState(CurState);
                    // Reapplies the current stage, which restores the normal speeds after
                    // invincibility.
                    Main.Record.SetPlusSpeed(Main.Record.CurPlusSpeedNum);
                    RollLand.SetSpeed(Main.Record.CurMoveSpeed);
                    break;
                case GAMESTATE.INVINCIBLE:
                    TrackManager.SetCarState(CurState);
                    Main.Record.SetInvincible();
                    RollLand.SetSpeed(Main.Record.CurMoveSpeed);
                    // Cancelling first means a second help during invincibility restarts the full
                    // duration instead of ending at the earlier time.
                    CancelInvoke("SetNormalState");
                    Invoke("SetNormalState", Main.Record.CurCDTime);
                    break;
            }
        }


        void SetNormalState()
        {
            // Obstacles are cleared before speed returns to normal, so none from the invincible
            // phase remain once NORMAL starts counting hits.
            ObsPool.ClearTarckObs();
            SetState(GAMESTATE.NORMAL);
        }

        /// <summary>
        /// Freezes ground, track and obstacles and shakes the screen; CollisionRenum undoes each
        /// step.
        /// </summary>
        void CollisionPause()
        {
            IsCollisonPause = true;
            RollLand.Pause();
            TrackManager.GamePause();
            ObsPool.AllPauseMove();
            RuntimeTool.ShakeScreen(true, true);
        }

        void CollisionRenum()
        {
            // Resumes the track through the same call used at round start.
            TrackManager.GameRoundStart();
            ObsPool.AllRenumMove();
            RollLand.Play();
            IsCollisonPause = false;
        }

        IEnumerator DelayCall()
        {
            // Uses a real-time wait, so the freeze length does not depend on Time.timeScale.
            yield return new WaitForSecondsRealtime(Main.Record.CollisonTime);
            if(HitPlayer!=null)
            {
                HitPlayer.StopShank();
                HitPlayer = null;
            }
            CollisionRenum();
            // Cleared so that later pauses and hits do not try to stop a finished coroutine.
            Delay = null;
        }

        public void OnHelp()
        {
            SetState(GAMESTATE.INVINCIBLE);
        }

        public void Collision(HDWPlayer hDWPlayer,HDWObj _obj)
        {
            switch (_obj.OBJType)
            {
                case HDWObj.HDWOBJTYPE.OBSTACLE:
                    if (CurState == GAMESTATE.NORMAL)
                    {
                        // The failure is counted before the limit check: with maxFailCount 3, the
                        // fourth hit pauses the game instead of freezing it.
                        Main.Record.currentFailCount++;
                        // A new hit during a freeze cancels the old timer and the old shake, so
                        // only the latest hit's freeze runs.
                        if (Delay != null)
                        {
                            StopCoroutine(Delay);
                            Delay = null;
                        }
                        if (HitPlayer != null)
                        {
                            HitPlayer.StopShank();
                        }
                        HitPlayer = hDWPlayer;
                        if (Main.Record.currentFailCount > Main.Record.maxFailCount)
                        {                       
                            GamePause();
                        }
                        else
                        {                          
                            HitPlayer.PlayShank();
                            CollisionPause();
                            Delay = StartCoroutine(DelayCall());
                        }
                        // Sent for both a freeze and a final hit, after the failure count is
                        // updated.
                        MessageProcessor.SendMessage(new Msg_C2S()
                        {
                            protoId = ProtoId.REPORT_G18_OPERATION_ACTION_C2S,                           
                            reportG18OperationAction_C2S = new ReportG18OperationAction_C2S
                            {
                                actionType = G18OperationActionType.COLLIDE_OBSTACLE,
                                distance = (int)Main.Record.Mileage,
                                total = Main.Record.currentScore,
                                speed = Main.Record.CurMoveSpeed,
                                displusscore = Main.Record.CurDisPlusScore,
                                gameBattleType = GameManager.Instance.gameBattleType
                            }
                        });
                        _obj.Die();
                    }
                    else if (CurState == GAMESTATE.INVINCIBLE)
                    {
                        // Hits while invincible are neither counted nor reported.
                        _obj.HitFly(null);
                    }
                    break;
                case HDWObj.HDWOBJTYPE.PLUS:
                    // Pickups score in any state; PerPlusScore comes from the round config.
                    Main.Record.currentScore += Main.Record.PerPlusScore;
                    if (PlusSound == null)
                    {
                        PlusSound = Main.PlayTempSound("plus");
                    }
                    PlusSound.Play();
                    MessageProcessor.SendMessage(new Msg_C2S()
                    {
                        protoId = ProtoId.REPORT_G18_OPERATION_ACTION_C2S,
                        reportG18OperationAction_C2S = new ReportG18OperationAction_C2S
                        {
                            actionType = G18OperationActionType.COLLIDE_GOLD,
                            distance = (int)Main.Record.Mileage,
                            total = Main.Record.currentScore,
                            speed = Main.Record.CurMoveSpeed,
                            displusscore = Main.Record.CurDisPlusScore,
                            gameBattleType = GameManager.Instance.gameBattleType
                        }
                    });
                    // Shrinks the pickup to zero over 0.2 s before removing it; on completion the
                    // scale is set to zero again, so the object ends hidden.
                    _obj.transform.DOScale(Vector3.zero, 0.2f).OnComplete(() =>
                    {
                        _obj.transform.localScale = Vector3.zero;
                        _obj.Die();
                        return;
                    });
                    break;
            }
        }
    }
}
