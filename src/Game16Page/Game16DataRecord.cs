/*
 * Holds game 16's settings for the current round, plus two running counters. The round list is
 * taken from the game config when the record is built. GetCurRound turns the base class's 1-based
 * currentRound into a list index. EnCodePassRound then copies the chosen entry's values into the
 * public fields, and the page reads those fields when deciding on special spawns.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using protocol;
using DG.Tweening;
using LitJson;
using System;
using UnityEngine.UI;

using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using XLua;

namespace Game16Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game16DataRecord : GameCheckPointDataModel
    {

        
        public float CurMoveSpeed;


        public float CurGenMaxTime;                  //当前关卡生成数的最大时间

        
        public float CurGenMinTime;                  //当前关卡生成数的最小时间
        
        public int SpecialGenScore;               //几分生成一次特殊符号
        
        public int LerpScore;
        
        public float LerpGenTime;
        
        public float LerpMoveSpeed;
        
        public string Operator;
        
        public int OperatorMinNum;
        
        public int OperatorMaxNum;   
        
        public int MinDigitsNum;
       
        public int MaxDigitsNum;
        
        /// <summary>
        /// Reset zeroes this counter, and EnCodePassRound does not set it, so otherwise it carries
        /// over between rounds.
        /// </summary>
        public int CurLerpTime;
        
        /// <summary>
        /// Counts the special spawns so far. The page spawns a special once currentScore reaches
        /// CurSpecialGenTime * SpecialGenScore, then increments this. EnCodePassRound leaves it
        /// unchanged.
        /// </summary>
        public int CurSpecialGenTime;
        
        
        
        private List<Game16RoundConfig> gameRoundList;         //关卡数据集合

        public Game16DataRecord(GameConfig config):base(config)
        {
            gameRoundList = config.Game16Round;
        }
        
        //重置数据
        public  void Reset()
        {
            CurLerpTime = 0;
            ResetAllData();
        }
        public Game16RoundConfig GetCurRound()
        {
            // currentRound counts from 1, so round 1 reads index 0, while round 0 gives -1 and so
            // null.
            return GetRoundConfig(currentRound-1);
        }

        private Game16RoundConfig GetRoundConfig(int round)
        {
            // Any index outside the list yields null instead of throwing, so callers must check,
            // as Game16Page.LoadRoundConfig does.
            if (round >= 0 && round < gameRoundList.Count)
            {
                return gameRoundList[round];
            }
            return null;
        }
        
        //记录过关数据
        public void EnCodePassRound(Game16RoundConfig _roundConfig)
        {
            CurMoveSpeed = _roundConfig.MoveSpeed;
            CurGenMaxTime = _roundConfig.GenMaxTime;
            CurGenMinTime = _roundConfig.GenMinTime;
            SpecialGenScore = _roundConfig.SpecialGenScore;
            LerpScore = _roundConfig.LerpScore;
            LerpGenTime = _roundConfig.LerpGenTime;
            LerpMoveSpeed = _roundConfig.LerpMoveSpeed;
            Operator = _roundConfig.Operator;
            OperatorMinNum = _roundConfig.OperatorMinNum;
            OperatorMaxNum = _roundConfig.OperatorMaxNum;
            MinDigitsNum = _roundConfig.MinDigitsNum;
            MaxDigitsNum = _roundConfig.MaxDigitsNum;
          
        }

    }
}
