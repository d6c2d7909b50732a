/*
 * Holds the progress data shared by game pages: settings decoded from the common config, the
 * running score, fail and round counters, and help allowances by type. Construction decodes the
 * config and then resets progress, while per-round counters are cleared separately by
 * RefreshRoundData.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class GameCheckPointDataModel
{
    public int gameId;

    public int gameTime;

    public float playTime;

    public int currentRound = 1;

    /// <summary>
    /// 当前得分
    /// </summary>
    public int currentScore;

    /// <summary>
    /// 当前错误次数
    /// </summary>
    public int currentFailCount;

    /// <summary>
    /// 完成次数，包括成功，失败
    /// </summary>
    public int doneCount;

    /// <summary>
    /// 最大允许错误次数
    /// </summary>
    public int maxFailCount;

    /// <summary>
    /// 最大分数
    /// </summary>
    public int maxScore;

    //帮助容器
    public Dictionary<HelpType, GameHelpModel> gameHelpModel = new Dictionary<HelpType, GameHelpModel>();

    public int helpAllCount;
    public int levelUpScore;
    public int allRoundNum;

    // 当局连续正确回答的次数
    public int currentRoundContinueRightCount;

    // 当局允许错误的次数
    public int currentRoundMaxFailCount;

    // 当局实际错误次数
    public int currentRoundFailCount;



    public GameCheckPointDataModel(GameConfig config)
    {
        // Init is virtual and runs before any subclass constructor body, so an override must not
        // rely on fields that the subclass constructor sets.
        Init(config);
    }

    public virtual void Init(GameConfig config)
    {
        this.gameId = config.GameID;
        this.allRoundNum = config.GameCommonConfig.RoundCount;
        //解码游戏配置
        this.DecodeGameConfig(config.GameCommonConfig);
        //重置参数
        this.ResetAllData();
    }

    public virtual void ResetAllData()
    {
        // Replaces the config's GameID set in Init with the manager's current ID; per-round
        // counters and decoded settings are left as they are.
        this.gameId = GameManager.Instance.GameID;
        this.playTime = 0;
        this.currentScore = 0;
        this.currentFailCount = 0;
        this.doneCount = 0;
        this.currentRound = 1;
    }

    public GameHelpModel GetCurrentGameHelpModel()
    {
        // Returns the first type with help left, in the dictionary's enumeration order, or null
        // once every allowance is used up.
        foreach (HelpType type in gameHelpModel.Keys)
        {
            if (gameHelpModel[type].HelpCount > 0)
            {
                return gameHelpModel[type];
            }
        }
        return null;
    }

    public virtual void RefreshRoundData(int targetRoundIndex)
    {
        // 刷新局数信息
        this.currentRoundContinueRightCount = 0;
        this.currentRoundFailCount = 0;
    }

    /// <summary>
    /// 解码游戏配置文件
    /// </summary>
    /// <param name="gameConfig"></param>
    public void DecodeGameConfig(GameCommonConfig gameConfig)
    {
        this.gameTime = gameConfig.GameTime;
        this.maxScore = gameConfig.TimerStartScore;
        this.levelUpScore = gameConfig.LevelUpScore;
        this.maxFailCount = gameConfig.Error;

        // 计算求助类型
        this.helpAllCount = 0;
        // Clearing first lets the config be decoded again without old entries; a config listing
        // the same HelpType twice makes Add throw.
        this.gameHelpModel.Clear();
        for (int i = 0; i < gameConfig.GameHelpModel.Count; i++)
        {
            // 将帮助数据存储到容器中
            GameHelpModel model = gameConfig.GameHelpModel[i];
            this.gameHelpModel.Add(model.HelpType, model);
            // Totals every type's allowance, so types with 2 and 3 helps give helpAllCount 5.
            helpAllCount += model.HelpCount;
        }
    }
}
