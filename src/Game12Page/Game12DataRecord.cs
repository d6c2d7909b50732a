/*
 * Holds the Game12 round list from the game config and decodes the current round into flat fields
 * for spawning and the turret. GetCurRound maps currentRound to a list index. EnCodePassRound
 * splits the round's comma strings and copies its reload time and speed values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using LitJson;
using protocol;
using XLua;

namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12DataRecord : GameCheckPointDataModel
    {
        private List<Game12RoundConfig> GameRoundList;
        public string TargetID;
        public float TargetScale;
        public int TargetNum;
        public string InterferonID;
        public float InterferonScale;
        public int InterferonNum;
        public string EnvID;
        public float EnvScale;
        public int EnvNum;
        public float CurLoadBulletCDTime;
        public float CurMoveSpeed;
        public float CurRotateSpeed;
  
        public Game12DataRecord(GameConfig _config) : base(_config)
        {
            GameRoundList = _config.Game12Round;
        }

        /// <summary>
        /// currentRound 1 reads index 0. An out-of-range round yields null from GetRoundConfig.
        /// </summary>
        public Game12RoundConfig GetCurRound()
        {
            return GetRoundConfig(currentRound - 1);
        }

        Game12RoundConfig GetRoundConfig(int round)
        {
            if (round >= 0 && round < GameRoundList.Count)
            {
                return GameRoundList[round];
            }
            return null;
        }

        public void EnCodePassRound(Game12RoundConfig _roundConfig)
        {
            // GenTarget is read as id,scale,count. For example, "x,0.8,4" gives TargetID "x",
            // TargetScale 0.8 and TargetNum 4. The scale is parsed with the invariant culture, so
            // the dot works in any locale.
            string[] targetInfos = _roundConfig.GenTarget.Split(',');
            TargetID = targetInfos[0];
            TargetScale = float.Parse(targetInfos[1], CultureInfo.InvariantCulture);
            TargetNum = int.Parse(targetInfos[2]);
            

            // Empty or "-1" means no distractors. Only InterferonID is set to "-1", so
            // InterferonScale and InterferonNum keep the previous round's values.
            if (!string.IsNullOrEmpty(_roundConfig.GenInterferon) && _roundConfig.GenInterferon != "-1")
            {
                string[] interferonInfos = _roundConfig.GenInterferon.Split(',');
                InterferonID = interferonInfos[0];
                InterferonScale = float.Parse(interferonInfos[1], CultureInfo.InvariantCulture);
                InterferonNum = int.Parse(interferonInfos[2]);
            }
            else
            {
                InterferonID = "-1";
            }

            // Environment entries follow the same id,scale,count format and the same "-1" rule.
            if (!string.IsNullOrEmpty(_roundConfig.GenEnv) && _roundConfig.GenEnv != "-1")
            {
                string[] envInfos = _roundConfig.GenEnv.Split(',');
                EnvID = envInfos[0];
                EnvScale = float.Parse(envInfos[1], CultureInfo.InvariantCulture);
                EnvNum = int.Parse(envInfos[2]);
            }
            else
            {
                EnvID = "-1";
            }
            CurLoadBulletCDTime = _roundConfig.CDTime;
            CurMoveSpeed = _roundConfig.MoveSpeed;
            CurRotateSpeed = _roundConfig.RotateSpeed;
        }
    }
}
