/*
 * Keeps this game's round list on top of the shared checkpoint data and maps the 1-based current
 * round to its config. The chosen round's colour count is then copied into ColorCount for the pass
 * logic to read.
 */
using System;
using System.Collections.Generic;
using protocol;

namespace Game9Page
{
    public class Game9DataRecord : GameCheckPointDataModel
    {
        private List<Game9RoundConfig> gameRoundList;

        public int ColorCount;

        public Game9DataRecord(GameConfig config) : base(config)
        {
            gameRoundList = config.Game9Round;
            ResetAllData();
        }

        public Game9RoundConfig GetCurRound()
        {
            // currentRound starts at 1, so round 1 reads index 0, and a round past the list gives
            // null.
            return GetRoundConfig(currentRound - 1);
        }

        private Game9RoundConfig GetRoundConfig(int round)
        {
            if (round >= 0 && round < gameRoundList.Count)
            {
                return gameRoundList[round];
            }
            else
            {
                return null;
            }
        }

        public void EnCodePassRound(Game9RoundConfig _roundConfig)
        {
            ColorCount = _roundConfig.ColorCount ;
        }
    }
}
