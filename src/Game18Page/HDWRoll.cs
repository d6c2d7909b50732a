/*
 * Scrolls the road background downward and drives distance and score while playing. LoadAndRest
 * stacks the child land tiles one canvas height apart. While rolling, AutoRoll moves them by
 * RollSpeed × deltaTime and moves any tile that has gone a full screen below to the top of the
 * stack. The same step increases mileage and score and is passed on to the track manager, which
 * moves the obstacles. GameStart turns rolling and time-based scoring on; GamePause and Reset turn
 * both off.
 */
using UnityEngine;
using XLua;

namespace Game18Page
{
    [Hotfix]
    public class HDWRoll : MonoBehaviour
    {
        public Game18Pass gamePass;

        public float RollSpeed;//向下运动的速度

        public Vector3 Dir;

        HDWRollLand[] RollArray;

        bool IsRoll;

        /// <summary>
        /// True between GameStart and GamePause/Reset. While it is true, Update also adds
        /// time-based score and refreshes the mileage display.
        /// </summary>
        bool IsGamePause;

        /// <summary>
        /// Index of the tile currently at the top of the stack, used as the anchor when a tile is
        /// moved up.
        /// </summary>
        int LastLandIndex;

        private void Update()
        {
            if (IsRoll)
            {
                AutoRoll();
            }
            if (IsGamePause)
            {
                gamePass.CalculatScore(Time.deltaTime);
                gamePass.MileageCtrl.ReflushMileage();
            }
        }

        void AutoRoll()
        {
            float roll = RollSpeed * Time.deltaTime;
            for (int i = 0; i < RollArray.Length; i++)
            {
                Vector3 pos = RollArray[i].transform.localPosition;
                if (pos.y <= -(PageManager.canvasHeight))//下滑一整屏
                {
                    // The tile is placed one canvas height above the top tile. Example: with a
                    // canvas height of 1000, a top tile at 950 and Dir.y × roll = -5, the tile
                    // moves to 1945, which matches where it would be after this frame's shift.
                    RollArray[i].transform.localPosition = new Vector3(0, RollArray[LastLandIndex].transform.localPosition.y + PageManager.canvasHeight + (Dir.y * roll), 0);
                    LastLandIndex = i;
                }
                else
                {
                    RollArray[i].transform.localPosition += Dir * roll;
                }
            }
            gamePass.Main.Record.Mileage += roll;
            // Distance score is the step multiplied by the current per-distance bonus, truncated
            // to an int each frame.
            gamePass.Main.Record.currentScore += (int)(roll * gamePass.Main.Record.CurDisPlusScore);
            gamePass.ChangePlusSpeed();
            gamePass.TrackManager.AutoRoll(roll);
        }

        public void Reset()
        {
            IsRoll = false;
            IsGamePause = false;
        }

        public void LoadAndRest(Game18Pass _gamePass)
        {
            gamePass = _gamePass;
            Vector2 rollSize = new Vector2(transform.GetComponent<RectTransform>().rect.width, transform.GetComponent<RectTransform>().rect.height);
            RollArray = new HDWRollLand[transform.childCount];
            for (int i = 0; i < RollArray.Length; i++)
            {
                RollArray[i] = transform.GetChild(i).GetComponent<HDWRollLand>();
                // Tiles are stacked upward from 0, so the last child starts on top and becomes the
                // first LastLandIndex.
                RollArray[i].transform.localPosition = new Vector3(0, i * PageManager.canvasHeight, 0);
                RollArray[i].transform.GetComponent<RectTransform>().sizeDelta = rollSize;
                RollArray[i].RestSize();
                LastLandIndex = i;
            }
        }

        public void SetSpeed(float moveSpeed)
        {
            RollSpeed = moveSpeed;
        }

        public void Play()
        {
            IsRoll = true;
        }

        public void Pause()
        {
            IsRoll = false;
        }

        public void GamePause()
        {
            Pause();
            IsGamePause = false;
        }

        public void GameStart()
        {
            Play();
            IsGamePause = true;
        }
    }
}
