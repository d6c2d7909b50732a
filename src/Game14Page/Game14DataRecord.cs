/*
 * Holds one round's settings for Game14. It keeps the config's Game14Round list, picks the entry
 * for the current round, and copies that entry's flags and numbers into public fields that the
 * page, the pass logic and the scrolling map read during play.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

namespace Game14Page {
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Game14DataRecord : GameCheckPointDataModel {
        //是否移动
        public bool IsMove;
        //是否翻转
        public bool IsReverse;

        //是否反向移动
        public bool IsAntiMove;
        //是否反向翻转
        public bool IsAntiReverse;

        //滚动速度
        public float MoveSpeed;
        //无操作自动切换的时间
        public float NoInputAutoSwitchTime;

        private List<Game14RoundConfig> gameRoundList;

        public Game14DataRecord(GameConfig config) : base(config) {
            gameRoundList = config.Game14Round;
        }

        //获取当前回合
        public Game14RoundConfig GetCurRound() {
            // currentRound is treated as 1-based here: round 1 reads list index 0, and any round
            // outside the list gives null.
            return GetRoundConfig(currentRound - 1);
        }

        private Game14RoundConfig GetRoundConfig(int round) {
            if (round >= 0 && round < gameRoundList.Count) {
                return gameRoundList[round];
            }
            return null;
        }

        /// <summary>
        /// 进行数据编码
        /// </summary>
        /// <param name="_roundConfig">回合数据</param>
        public void EnCodePassRound(Game14RoundConfig _roundConfig) {
            // Any nonzero config value turns a flag on; only 0 turns it off.
            IsMove = _roundConfig.IsMove == 0 ? false : true;
            IsReverse = _roundConfig.IsReverse == 0 ? false : true;

            IsAntiMove = _roundConfig.IsAntiMove == 0 ? false : true;
            IsAntiReverse = _roundConfig.IsAntiReverse == 0 ? false : true;

            MoveSpeed = _roundConfig.MoveSpeed;
            NoInputAutoSwitchTime = _roundConfig.NoInputAutoSwitchTime;
        }
    }
}
