/*
 * Stores the level's round configs from the game config and maps the shared 1-based current round
 * onto that list, alongside the checker dimensions that level setup fills in.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System;
using XLua;
using System.Linq;
using LitJson;

namespace Game15Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game15DataRecord : GameCheckPointDataModel
    {
        List<Game15RoundConfig> GameRoundList;

        public Vector2 GridSize;
        public Vector2Int CheckerDim;

        public Game15DataRecord(GameConfig _config) : base(_config)
        {
            GameRoundList = _config.Game15Round;
            Rest();
        }

        public void Rest()
        {
            ResetAllData();
        }

        public Game15RoundConfig GetRoundConfig(int round)
        {
            if (round >= 0 && round < GameRoundList.Count)
            {
                return GameRoundList[round];
            }
            return null;
        }
        /// <summary>
        /// Rounds are counted from 1, so currentRound 1 reads index 0; a round of 0 or one past the
        /// list end gives null.
        /// </summary>
        public Game15RoundConfig GetCurRound()
        {
            return GetRoundConfig(this.currentRound - 1);
        }

        public void EnCodePassRound(Game15RoundConfig roundConfig)
        {
            return;
        }
    }
}
