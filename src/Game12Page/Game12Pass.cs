/*
 * Runs one round of the Game12 mini-game. LoadAndRest stores the page and passes this object to
 * the actor manager, the environment manager and the turret. LoadRound scatters target and
 * interference actors inside a screen-derived rectangle and configures the turret from the page's
 * Record. RoundStart then reveals the turret. SetResult scores each outcome on the page and shows
 * a pooled result whose callback may end the round. LoadAndRest must run before LoadRound, because
 * LoadRound reads Main.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using XLua;

namespace Game12Page
{
    [Hotfix]
    public class Game12Pass : MonoBehaviour
    {
        public Game12Page Main;
        public Game12ActorManager ActorManager;
        public Game12EnvManager EnvManager;
        public Game12Turret Turret;
        public Transform ActorNode;
        public ResultPool ResultPool;

        /// <summary>
        /// Margin in pixels kept clear of each screen edge when placing actors; LimitArea is
        /// derived from it in LoadRound.
        /// </summary>
        public float LimitDis = 150;
        /// <summary>
        /// Half-extents of the spawn rectangle around ActorNode's origin, recomputed on every
        /// LoadRound.
        /// </summary>
        public Vector2 LimitArea;

        /// <summary>
        /// 加载资源
        /// </summary>
        public void LoadAndRest(Game12Page page)
        {
            Main = page;

            ActorManager.LoadAndRest(this);
            EnvManager.LoadAndRest(this);
            Turret.LoadAndRest(this);

            // The turret stays hidden until RoundStart activates it.
            Turret.gameObject.SetActive(false);

        }

        public void LoadRound()
        {
            // Example: on a 1920x1080 screen with LimitDis 150, LimitArea becomes (810, 390), so
            // actors spawn with x between -810 and 810 and y between -390 and 390.
            float width = Screen.width * 0.5f - LimitDis;
            float height = Screen.height * 0.5f - LimitDis;
            LimitArea = new Vector2(width, height);

            GenerateTarget(Main.Record.TargetID, Main.Record.TargetNum, Main.Record.TargetScale, Main.Record.CurMoveSpeed, Main.Record.CurRotateSpeed);
            GenerateInterferon(Main.Record.InterferonID, Main.Record.InterferonNum, Main.Record.InterferonScale, Main.Record.CurMoveSpeed, Main.Record.CurRotateSpeed);

            // The turret receives the reload cooldown together with the number of targets just
            // generated.
            Turret.SetPerporty(Main.Record.CurLoadBulletCDTime, Main.Record.TargetNum);
        }

        public void RoundStart()
        {
            Turret.gameObject.SetActive(true);
            Turret.RoundStart();
        }

        public void RoundEnd()
        {
            ActorManager.ClearActorPool();
            EnvManager.ClearActorPool();
        }

        /// <summary>
        /// Help shoots at whatever actor GetUnUserActor returns; when it returns null, the call
        /// does nothing.
        /// </summary>
        public void OnHelp()
        {
            var fish = ActorManager.GetUnUserActor();
            if (fish != null)
            {
                Shoot(fish);
            }
        }

        /// <summary>
        /// Passed to ResultPool as the callback; when ChangeMagezine returns false, the page is
        /// told the round is over.
        /// </summary>
        public void ChangeRoundEnd()
        {
            if (!Turret.ChangeMagezine())
            {
                Main.SetRoundOver(true);
            }
        }

        private void GenerateInterferon(string interferonID, int interferonNum, float interferonScale, float curMoveSpeed, float curRotateSpeed)
        {
            for (int i = 0; i < interferonNum; i++)
            {
                Game12ActorBase actor = ActorManager.CreateActor(ActorNode, Game12ActorBase.ACTORTYPE.INTERFERON, interferonID, interferonScale, curMoveSpeed, curRotateSpeed);
                float positionX = UnityEngine.Random.Range(LimitArea.x, -LimitArea.x);
                float positionY = UnityEngine.Random.Range(LimitArea.y, -LimitArea.y);
                actor.transform.localPosition = new Vector3(positionX, positionY, 0);
                // The int overload of Random.Range excludes its upper bound, so the spin about Z
                // is a whole number of degrees from 0 to 359.
                actor.transform.localRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.forward);

                actor.Active();
            }
        }

        /// <summary>
        /// Places actors the same way as GenerateInterferon but creates NORMAL actors, one for each
        /// requested target.
        /// </summary>
        private void GenerateTarget(string id, int curGenNum, float curScale, float curMoveSpeed, float curRotateSpeed)
        {
            for (int i = 0; i < curGenNum; i++)
            {
                Game12ActorBase actor = ActorManager.CreateActor(ActorNode, Game12ActorBase.ACTORTYPE.NORMAL, id, curScale, curMoveSpeed, curRotateSpeed);
                float positionX = UnityEngine.Random.Range(LimitArea.x, -LimitArea.x);
                float positionY = UnityEngine.Random.Range(LimitArea.y, -LimitArea.y);
                actor.transform.localPosition = new Vector3(positionX, positionY, 0);
                actor.transform.localRotation = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 360), Vector3.forward);
                actor.Active();
            }
        }

        /// <summary>
        /// Right or wrong is reported to the page before the result is shown at the target, with
        /// ChangeRoundEnd handed over as the callback.
        /// </summary>
        public void SetResult(Transform _target, bool _result)
        {
            if (_result)
            {
                Main.RightAction();
            }
            else
            {
                Main.WrongAction();
            }

            ResultPool.ShowResult(_target, _result, ChangeRoundEnd);
        }

        public void Shoot(Game12Fish _fish)
        {
            Turret.Shoot(_fish);
        }
    }
}
