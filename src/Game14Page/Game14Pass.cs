/*
 * Runs the direction quiz. Each question picks one enabled rule plus random scroll and facing
 * directions, sets the answer, lights the matching tip, and starts both the map scrolling and a
 * timeout coroutine. A swipe on InputArea is reduced to its dominant axis and compared with the
 * answer. A swipe, a successful help or the timeout plays the result animation and then starts the
 * next question. The page calls Init once and LoadRound before StartRound, and EndRound or
 * GamePause stops input, scrolling and the timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Game14Page {
    public class Game14Pass : MonoBehaviour {
        public Game14Page Main;
        public RollMap rollMap;
        public Result result;
        public GameObject Bottom;
        public GameObject InputArea;

        //显示的状态的种类 列表
        private List<STATETIPS> StateTypeList;
        //显示的 提示 对象数组
        StateTips[] StateTipsArray;

        //输入是否超时
        private bool IsInputTimeOut;
        private bool IsGamePause;

        private Vector2 PressPoint;
        private Vector2 ReleasePoint;

        //结果
        private Vector2 answerDir;

        //按下坐标和抬起坐标的移动距离
        private float xMoveDistance;
        private float yMoveDistance;

        private Coroutine coroutine;

        private void Awake() {
            // Press records the start point and release evaluates the swipe; both do nothing while
            // paused.
            UGUIEventListener.Get(InputArea, "BtnClick").onDown = OnPress;
            UGUIEventListener.Get(InputArea, "BtnClick").onUp = OnClick;
        }

        private void OnClick(GameObject go) {
            if (IsGamePause) {
                return;
            }

            ReleasePoint = InputUtils.GetTouchPosition(0);
            xMoveDistance = Mathf.Abs(ReleasePoint.x - PressPoint.x);
            yMoveDistance = Mathf.Abs(ReleasePoint.y - PressPoint.y);

            // The larger axis wins, ties go to vertical, and a tap with no movement counts as
            // down. Example: press (100,100) and release (130,90) give 30 against 10, so the swipe
            // is right.
            if (xMoveDistance > yMoveDistance) {
                if ((ReleasePoint.x - PressPoint.x) > 0) {
                    ChangeResult(Vector2.right);
                }
                else {
                    ChangeResult(Vector2.left);
                }
            }
            else {
                if ((ReleasePoint.y - PressPoint.y) > 0) {
                    ChangeResult(Vector2.up);
                }
                else {
                    ChangeResult(Vector2.down);
                }
            }
        }

        private void OnPress(GameObject go) {
            if (IsGamePause) {
                return;
            }
            PressPoint = InputUtils.GetTouchPosition(0);
        }

        public void Init(Game14Page game14Page) {
            Main = game14Page;
            rollMap.Init(this);
            // Tips are collected and widened by canvasWidthScale only on the first Init. Each
            // child of Bottom must have a StateTips, and its CurStateTips value becomes its index
            // in the array, so those values must be distinct and below the child count.
            if (StateTipsArray == null) {
                StateTipsArray = new StateTips[Bottom.transform.childCount];

//找出游戏开始后 添加状态 的四个标签
                for (int i = 0; i < Bottom.transform.childCount; i++) {
                    Bottom.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(Bottom.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta.x * PageManager.canvasWidthScale, Bottom.transform.GetChild(i).GetComponent<RectTransform>().sizeDelta.y);
                    StateTips _tips = Bottom.transform.GetChild(i).GetComponent<StateTips>();
                    StateTipsArray[(int)_tips.CurStateTips] = _tips;
                }
            }
        }

        //加载回合
        public void LoadRound() {
            // Stays paused after loading, so no swipe or question starts until StartRound.
            IsGamePause = true;
            SearchStateTips();
            rollMap.LoadRound();
            result.Init();

        }

        //开始每回合---第二个调用
        public void StartRound() {
            IsGamePause = false;
            ReflushActorState();
            rollMap.StartRound();

        }

        //结束每回合
        public void EndRound() {
            GamePause();
            if (coroutine != null) {
                StopCoroutine(coroutine);
            }
        }

        /// <summary>
        /// 改变结果
        /// </summary>
        /// <param name="_DragDir">拖拽方向</param>
        public void ChangeResult(Vector2 _DragDir) {
            if (IsGamePause) {
                return;
            }

            // After a swipe, a help or a timeout, swipes are ignored until ReflushActorState
            // starts the next question.
            if (IsInputTimeOut) {
                return;
            }
            IsInputTimeOut = true;

            if (coroutine != null) {
                StopCoroutine(coroutine);
            }
            rollMap.PauseRoll();
            // Both branches show the result icon, then the actors' result animation, then call
            // ReflushActorState, which does nothing if the game was paused in the meantime.
            if (_DragDir == answerDir) {
                Main.RightAction();
                result.PlayResult(true, delegate () {
                    rollMap.PalyResult(ReflushActorState);
                });
            }
            else {
                Main.WrongAction();
                RuntimeTool.ShakeScreen(true, true);
                result.PlayResult(false, delegate () {
                    rollMap.PalyResult(ReflushActorState);
                });
            }
        }

        //游戏暂停
        public void GamePause() {
            IsGamePause = true;
            rollMap.PauseRoll();
            if (coroutine != null) {
                StopCoroutine(coroutine);
            }
        }

        private void ReflushActorState() {
            if (IsGamePause) {
                return;
            }
            // StateTypeList must not be empty here; it holds only the rules that SearchStateTips
            // found enabled for the round.
            int _random = 0;

            _random = Random.Range(0, StateTypeList.Count);
            STATETIPS _state = StateTypeList[_random];

            // Scroll and facing directions are drawn independently from the MOVETYPE values 0 to
            // 3.
            _random = Random.Range(0, 4);
            MOVETYPE _moveDir = (MOVETYPE)_random;

            _random = Random.Range(0, 4);
            MOVETYPE _forwardDir = (MOVETYPE)_random;

            switch (_state) {
                // Example: with REVERSEMOVINGDIR and a scroll direction of UP, the expected swipe
                // is down. FORWARDDIR ignores the scroll direction and uses the facing direction.
                case STATETIPS.MOVINGDIR:
                    answerDir = ConvertMoveType(_moveDir);
                    break;
                case STATETIPS.FORWARDDIR:
                    answerDir = ConvertMoveType(_forwardDir);
                    break;
                case STATETIPS.REVERSEMOVINGDIR:
                    answerDir = ConvertMoveType(ConvertReverseMoveType(_moveDir));
                    break;
                case STATETIPS.REVERSEFORWARDDIR:
                    answerDir = ConvertMoveType(ConvertReverseMoveType(_forwardDir));
                    break;
            }

            SetStateTips(_state);
            rollMap.SetRoundState(_state, _moveDir, _forwardDir);
            rollMap.PlayRoll();

            // The timer restarts for every question, and coroutine keeps its handle so that a
            // swipe, help, pause or round end can stop it.
            IsInputTimeOut = false;
            coroutine = StartCoroutine("CheckInputTimeOut");
        }

        /// <summary>
        /// 检查 超时
        /// </summary>
        /// <returns></returns>
        private IEnumerator CheckInputTimeOut() {
            // A realtime wait, so Time.timeScale does not stretch the time limit.
            yield return new WaitForSecondsRealtime(Main.Record.NoInputAutoSwitchTime);
            // The flag is set even when paused, so swipes stay blocked. When not paused, the
            // timeout counts as a wrong answer and moves on like a wrong swipe, but without the
            // screen shake.
            IsInputTimeOut = true;

            if (!IsGamePause) {
                Main.WrongAction();
                result.PlayResult(false, delegate () {
                    rollMap.PalyResult(ReflushActorState);
                });
            }
        }

        /// <summary>
        /// 设置提示进行状态切换
        /// </summary>
        private void SetStateTips(STATETIPS _state) {
            //设置hide和normal
            for (int index = 0; index < StateTipsArray.Length; index++) {
                // Only the tip whose index equals the state value is lit; hidden tips are
                // recolored too.
                if (index == (int)_state) {
                    StateTipsArray[index].SetLight();
                }
                else {
                    StateTipsArray[index].SetNormal();
                }
            }
        }

        /// <summary>
        /// 搜索出要显示的状态有几个
        /// </summary>
        private void SearchStateTips() {
            // Rebuilt each round from the record's four flags. Indices 0 to 3 are paired with
            // MOVINGDIR, FORWARDDIR, REVERSEMOVINGDIR and REVERSEFORWARDDIR in that order, which
            // must match each tip's CurStateTips value used as its index in Init.
            StateTypeList = new List<STATETIPS>();
            for (int i = 0; i < StateTipsArray.Length; i++) {
                StateTipsArray[i].Hide();
            }

            if (Main.Record.IsMove) {
                StateTypeList.Add(STATETIPS.MOVINGDIR);
                StateTipsArray[0].Show();
            }
            if (Main.Record.IsReverse) {
                StateTypeList.Add(STATETIPS.FORWARDDIR);
                StateTipsArray[1].Show();
            }
            if (Main.Record.IsAntiMove) {
                StateTypeList.Add(STATETIPS.REVERSEMOVINGDIR);
                StateTipsArray[2].Show();
            }
            if (Main.Record.IsAntiReverse) {
                StateTypeList.Add(STATETIPS.REVERSEFORWARDDIR);
                StateTipsArray[3].Show();
            }
        }

        //转换为反方向
        private MOVETYPE ConvertReverseMoveType(MOVETYPE _dir) {
            if (_dir == MOVETYPE.UP) {
                return MOVETYPE.DOWN;
            }
            else if (_dir == MOVETYPE.DOWN) {
                return MOVETYPE.UP;
            }
            else if (_dir == MOVETYPE.LEFT) {
                return MOVETYPE.RIGHT;
            }
            else if (_dir == MOVETYPE.RIGHT) {
                return MOVETYPE.LEFT;
            }
            // Any value other than the four directions comes back unchanged.
            return _dir;
        }

        //转换为Vector2
        private Vector2 ConvertMoveType(MOVETYPE _dir) {
            switch (_dir) {
                case MOVETYPE.UP:
                    return Vector2.up;
                case MOVETYPE.DOWN:
                    return Vector2.down;
                case MOVETYPE.LEFT:
                    return Vector2.left;
                case MOVETYPE.RIGHT:
                    return Vector2.right;
            }

            // Unmatched values give Vector2.zero, which no swipe direction equals.
            return Vector2.zero;
        }

        /// <summary>
        /// Help counts as a right answer and goes straight from the result icon to the next
        /// question, skipping the actors' result animation. Unlike a swipe, it does not check
        /// IsGamePause.
        /// </summary>
        public void OnHelp() {
            if (coroutine != null) {
                StopCoroutine(coroutine);
            }
            IsInputTimeOut = true;
            rollMap.PauseRoll();
            Main.RightAction();
            result.PlayResult(true, ReflushActorState);
        }
    }
}
