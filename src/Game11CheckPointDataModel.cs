/*
 * Keeps the Game11 round list taken from GameConfig and switches currentConfig whenever the base
 * model refreshes a round. GetElement uses that config to pick a random element id, choosing
 * between the right elements and the interfering ones according to interfereRatio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using XLua;

[Hotfix]
public class Game11CheckPointDataModel : GameCheckPointDataModel
{
    /// <summary>
    /// 当前回合元素数据
    /// </summary>
   public protocol.Game11RoundConfig currentConfig;

    private List<Game11RoundConfig> gameRoundList;

    public Game11CheckPointDataModel(GameConfig config, Game11Page page) : base(config)
    {
        gameRoundList = config.Game11Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public int GetElement()
    {
     
        // Random.value is in [0,1]. With interfereRatio 0.3, about 70% of picks come from
        // rightElementId and the rest from interfereId.
        if (UnityEngine.Random.value > currentConfig.interfereRatio)
        {
            return currentConfig.rightElementId[UnityEngine.Random.Range(0, currentConfig.rightElementId.Count)];
        }
        else
        {
            return currentConfig.interfereId[UnityEngine.Random.Range(0, currentConfig.interfereId.Count)];
        }
    }



    /// <summary>
    /// 获取当前回合配置文件
    /// </summary>
    /// <returns></returns>
    public protocol.Game11RoundConfig GetTargetConfig(int round)
    {
        // Rounds are 1-based, so round 1 maps to index 0. Zero or negative rounds are clamped to
        // the first config.
        round = round - 1;
        if (round <0)
        {
            round = 0;
        }
        return gameRoundList[round];
    }
}
