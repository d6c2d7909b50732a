/*
 * Owns the grid of Actor objects that fills the screen. LoadRound rebuilds the grid, and
 * SetRoundState gives every actor the question's state and facing direction and stores the scroll
 * direction. While PlayRoll has set IsRoll, Update moves all actors by MoveSpeed times the frame
 * time. PalyResult plays each actor's result and hands the caller's callback to the last one.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Game14Page {
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class RollMap : MonoBehaviour {
        public Game14Pass gamePass;
        public GameObject ActorClone;

        private List<Actor> ActorList;
        private bool IsRoll;

        private MOVETYPE CurRollDir;

        private void Update() {
            if (IsRoll) {
                AutoRoll();
            }
        }

        //自动滚动
        private void AutoRoll() {
            // Time.deltaTime follows Time.timeScale, so scrolling slows or stops with it.
            float _moveDistance = gamePass.Main.Record.MoveSpeed * Time.deltaTime;
            for (int i = 0; i < ActorList.Count; i++) {
                ActorList[i].Roll(CurRollDir, _moveDistance);
            }
        }

        public void Init(Game14Pass _gamepass) {
            gamePass = _gamepass;
        }

        /// <summary>
        /// 加载回合
        /// </summary>
        public void LoadRound() {
            GenActor();
        }

        public void StartRound() {
            for (int i = 0; i < ActorList.Count; i++) {
                ActorList[i].Show();
            }
        }

        //暂停滚动
        public void PauseRoll() {
            IsRoll = false;
        }

        public void PlayRoll() {
            IsRoll = true;
        }

        /// <summary>
        /// 设置回合
        /// </summary>
        /// <param name="state">显示状态</param>
        /// <param name="moveDir">滚动方向</param>
        /// <param name="forwardDir">显示方向</param>
        public void SetRoundState(STATETIPS state, MOVETYPE moveDir, MOVETYPE forwardDir) {
            // Facing is set per actor, but the scroll direction is stored here and applied to
            // every actor in AutoRoll.
            for (int i = 0; i < ActorList.Count; i++) {
                ActorList[i].SetRoundState(state, forwardDir);
            }
            CurRollDir = moveDir;
        }


        /// <summary>
        /// 清空 ActorList
        /// </summary>
        private void ClearActorList() {
            // Old actors are destroyed, with Unity deferring the removal to the end of the frame,
            // and the list is reused; the first call only creates it.
            if (ActorList != null) {
                for (int i = 0; i < ActorList.Count; i++) {
                    GameObject.Destroy(ActorList[i].gameObject);
                }
            }
            else {
                ActorList = new List<Actor>();
            }
            ActorList.Clear();
        }

        //创建并排列 Actor
        private void GenActor() {
            ClearActorList();

            //一个实例化对象的尺寸
            Vector2 ActorSize = ActorClone.GetComponent<RectTransform>().sizeDelta;
            //加上扩充后的总尺寸
            Vector2 AllSize = new Vector2(Screen.width + ActorSize.x, Screen.height + ActorSize.y);

            //一共循环的次数
            int forwardCount = Mathf.FloorToInt(AllSize.x / ActorSize.x);
            int backCount = Mathf.FloorToInt(AllSize.y / ActorSize.y);

            // Example: a screen width of 1080 and an actor width of 200 give AllSize.x 1280,
            // forwardCount 6 and widthOffset (1280 - 1200) / 6, about 13.3, so the leftover width
            // is spread as equal gaps between columns.
            float widthOffset = (AllSize.x - forwardCount * ActorSize.x) / forwardCount;
            float heightOffset = (AllSize.y - backCount * ActorSize.y) / backCount;

            //矫正一开始的位置
            Vector2 ClonePos = new Vector2(AllSize.x * -0.5f, AllSize.y * 0.5f);
            ClonePos.y -= heightOffset * 0.5f;
            ClonePos.x += widthOffset * 0.5f;

            for (int backIndex = 0; backIndex < backCount; backIndex++) {
                float heightY = ClonePos.y - ActorSize.y * 0.5f - backIndex * ActorSize.y - backIndex * heightOffset;

                for (int forwardIndex = 0; forwardIndex < forwardCount; forwardIndex++) {
                    GameObject _cloneActor = Instantiate(ActorClone);
                    _cloneActor.transform.SetParent(transform, false);

                    // Every second column (forwardIndex 1, 3, ...) sits half an actor height lower
                    // than its neighbours.
                    if ((forwardIndex + 1) % 2 == 0) {
                        _cloneActor.transform.localPosition = new Vector3(ClonePos.x + ActorSize.x * 0.5f + forwardIndex * ActorSize.x + forwardIndex * widthOffset, heightY - ActorSize.y * 0.5f, 0);
                    }
                    else {
                        _cloneActor.transform.localPosition = new Vector3(ClonePos.x + ActorSize.x * 0.5f + forwardIndex * ActorSize.x + forwardIndex * widthOffset, heightY, 0);
                    }

                    Actor _actor = _cloneActor.GetComponent<Actor>();
                    _actor.Reset();
                    ActorList.Add(_actor);
                }
            }
        }

        //播放结果
        public void PalyResult(UnityAction ua) {
            for (int i = 0; i < ActorList.Count; i++) {
                // Only the last actor receives the callback, so it runs once per call; with no
                // actors it never runs.
                if (i == ActorList.Count - 1) {
                    ActorList[i].PalyResult(ua);
                }
                else {
                    ActorList[i].PalyResult(null);
                }
            }
        }
    }
}
