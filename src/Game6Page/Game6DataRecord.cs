/*
 * Holds level six's round list and the layout values of the round being played. The constructor
 * takes the round list from GameConfig and sets the base round count from it. GetCurRound turns
 * the base class's currentRound into a list index, and EnCodePassRound copies that round's config
 * into the public fields that the page and grid cells read.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

namespace Game6Page
{
    /// <summary>
    ///关卡六数据模型 
    /// </summary>
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Game6DataRecord : GameCheckPointDataModel
    {
        List<Game6RoundConfig> GameRoundList;
        /// <summary>
        /// 行数
        /// </summary>
        public int Row;

        public int Col;
        /// <summary>
        /// 图像宽度
        /// </summary>
        public float GridWidth;
        /// <summary>
        /// 图像高度
        /// </summary>
        public float GridHeight;
        /// <summary>
        /// 干扰喷射数
        /// </summary>
        public int JammingEjectionCnt;
        /// <summary>
        /// 喷射次数
        /// </summary>
        public int EjectionTimes;

        public Game6DataRecord(GameConfig _config) : base(_config)
        {
            GameRoundList = _config.Game6Round;
            allRoundNum = GameRoundList.Count;
        }
        /// <summary>
        /// 获取指定回合的 回合信息配置
        /// </summary>
        /// <param name="round"></param>
        /// <returns></returns>
        public Game6RoundConfig GetRoundConfig(int round)
        {
            // Out-of-range rounds, including negative ones, return null instead of throwing.
            if (round >= 0 && round < GameRoundList.Count)
                return GameRoundList[round];
            return null;
        }
        /// <summary>
        /// 获取当前回合的 回合信息配置
        /// </summary>
        /// <returns></returns>
        public Game6RoundConfig GetCurRound()
        {
            // Subtracts 1, so a currentRound of 1 reads index 0 and a currentRound of 0 yields
            // null.
            return GetRoundConfig(currentRound - 1);
        }

        /// <summary>
        /// 加载关卡信息
        /// </summary>
        /// <param name="_roundConfig"></param>
        public void EnCodePassRound(Game6RoundConfig _roundConfig)
        {
            Row = _roundConfig.Row;
            Col = _roundConfig.Col;
            // Both sizes use the canvas width scale; for example, a Width of 120 at scale 0.5
            // gives a GridWidth of 60.
            GridWidth = _roundConfig.Width * PageManager.canvasWidthScale;
            GridHeight = _roundConfig.Height * PageManager.canvasWidthScale;
            JammingEjectionCnt = _roundConfig.JammingEjection;
            EjectionTimes = _roundConfig.EjectionTimes;
        }
    }
}
