/*
 * Holds game eight's settings, taken from the shared GameConfig and from one Game8RoundConfig at a
 * time. The constructor stores the round list. EnCodePassRound must run for a round before the
 * speed-step lookups work, because it fills PlusSpeedConfig. MoveSpeed, the generation times and
 * the next speed threshold are not set here; Game8Pass writes them when it decodes a speed step.
 * Game8Page advances PlusNum and TransfNum as the score grows.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using LitJson;

namespace Game8Page
{
    /// <summary>
    /// 游戏八的数据缓存
    /// </summary>
    [XLua.Hotfix]
    public class Game8DataRecord : GameCheckPointDataModel
    {
        List<Game8RoundConfig> GameRoundList; // 游戏配置数据

        public int TrackCnt; // 赛道数量
        public int AckRightScore; // 攻击正确的得分
        public int AckErrorScore; // 攻击错误的得分
        public int RecoryRightScore; // 反馈正确得分
        public int RecoryErrorScore; // 反馈错误得分
        public int TransfTrackScore; // 转轨道所需分数
        public float AckHight; // 攻击块高
        public float AckPosY; // 攻击块位置
        public int AckEffectNum; // 攻击块闪动数
        public float FanceScal; // 赛道分割栏比例
        public float BulletScal; // 子弹大小比例
        public int TransfNum;
        public int PlusNum;

        public string[] PlusSpeedConfig; // 加速配置
        public float PlusSpeedLimitScore; // 加速分数限制

        public float MoveSpeed; // 子弹速度
        public float MinGenTime; // 最低生成时间
        public float MaxGenTime; // 最高生成时间

        /// <summary>
        /// 重写父类构造
        /// </summary>
        public Game8DataRecord(GameConfig _config) : base(_config)
        {
            // Starting at 1 puts the first lane swap at TransfTrackScore points, the next at twice
            // that, and so on.
            TransfNum = 1;
            GameRoundList = _config.Game8Round;
            allRoundNum = GameRoundList.Count;
        }

        /// <summary>
        /// 根据加速次数读取加速配置
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public string GetPlusSpeedConfig(int num)
        {
            // An index past the last step returns null, which Game8Pass.DecodePlusSpeed treats as
            // no change to the current speed values.
            if (PlusSpeedConfig != null && PlusSpeedConfig.Length > num)
            {
                return PlusSpeedConfig[num];
            }
            return null;
        }
        
        public int GetPlusSpeedCnt()
        {
            // This reads the array filled by EnCodePassRound, so it needs a round to have been
            // decoded first.
            return PlusSpeedConfig.Length;
        }

        /// <summary>
        /// 根据回合数读取配置
        /// </summary>
        /// <param name="round"></param>
        /// <returns></returns>
        public Game8RoundConfig GetRoundConfig(int round)
        {
            if (round < GameRoundList.Count)
            {
                return GameRoundList[round];
            }
            return null;
        }

        /// <summary>
        /// 读取当前轮次配置
        /// </summary>
        /// <returns></returns>
        public Game8RoundConfig GetCurRoundConfig()
        {
            // currentRound counts from 1, so round 1 reads list entry 0.
            return GetRoundConfig(currentRound - 1);
        }

        /// <summary>
        /// 解码轮次
        /// </summary>
        /// <param name="_roundConfig"></param>
        public void EnCodePassRound(Game8RoundConfig _roundConfig)
        {
            TrackCnt = _roundConfig.TrackCnt;
            // Each ';'-separated entry is one speed step, which Game8Pass.DecodePlusSpeed later
            // splits on ','.
            PlusSpeedConfig = _roundConfig.PlusSpeed.Split(';');
            TransfTrackScore = _roundConfig.TransfTrackScore;
            AckHight = _roundConfig.AckHight;
            AckPosY = _roundConfig.AckPosY;
            AckEffectNum = _roundConfig.AckEffectNum;
            FanceScal = _roundConfig.FanceScal;
            BulletScal = _roundConfig.BulletScal;
        }
    }
}
