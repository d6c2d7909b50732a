/*
 * Page controller for game eight. It creates the data record, loads the lane configuration table
 * and hands round flow to Game8Pass. For each round it tears down the previous round's lanes,
 * decodes the current round config and rebuilds the scene. Server results for the local user then
 * trigger speed steps and lane swaps whenever the score crosses the matching thresholds.
 */
using UnityEngine;
using protocol;
using LitJson;

namespace Game8Page
{
    /// <summary>
    /// 专注游戏敏捷度
    /// </summary>
    [XLua.Hotfix]
    public class Game8Page : GamePageBase
    {

        public Game8DataRecord Record; // 数据记录器
        public Game8Pass gamePass; // 游戏主体逻辑
        public JsonData TrackConfig; // 赛道配置表
        
        /// <summary>
        /// 初始化游戏
        /// </summary>
        public override void InitGameModel()
        {
            Record = new Game8DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;
            TrackConfig = BundleManager.Instance.GetJsonData("Game8Trackconfig", PageManager.Instance.CurrentPage.name);
            gamePass.Init(this);
            AllInit(GameCountDownType.Time, false);
        }

        /// <summary>
        /// 加载轮次配置
        /// </summary>
        /// <param name="targetRound"></param>
        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);

            // 结束上轮
            GameRoundEnd();
            // The current round is read after the base call. If no config exists for it, the lanes
            // cleared by GameRoundEnd stay empty.
            Game8RoundConfig roundConfig = Record.GetCurRoundConfig();
            if (roundConfig != null)
            {
                Record.EnCodePassRound(roundConfig);
                gamePass.LoadRound();
                
            }
        }

        /// <summary>
        /// 游戏回合结束
        /// </summary>
        void GameRoundEnd()
        {
            gamePass.EndRound();
        }

        /// <summary>
        /// 回合开始
        /// </summary>
        public override void GameRoundStart()
        {
            base.GameRoundStart();
            gamePass.StartRound();
        }

        /// <summary>
        /// 答题结果返回
        /// </summary>
        /// <param name="msg"></param>
        public override void OperationResult(Msg_S2C msg)
        {
            base.OperationResult(msg);
            if (msg.reportOperationAction_S2C.userId == UserInfoModel.Instance.userId)
            {
                // Each decoded speed step resets PlusSpeedLimitScore to the score at that moment
                // plus the step's fourth field, so each step is measured from when the previous
                // one applied.
                if (Record.currentScore >= Record.PlusSpeedLimitScore)
                {
                    Record.PlusNum++;
                    gamePass.PlusSpeed(Record.PlusNum);
                }
                // A TransfTrackScore of -1 turns swapping off. Otherwise, with a value of 20,
                // swaps happen at 20, 40 and 60 points as TransfNum counts up.
                if (Record.TransfTrackScore != -1 && Record.currentScore >= Record.TransfNum * Record.TransfTrackScore)
                {
                    Record.TransfNum++;
                    gamePass.TransfTrack();
                }
            }
        }

        /// <summary>
        /// 暂停游戏
        /// </summary>
        protected override void GamePause()
        {
            base.GamePause();
            gamePass.GamePause();
        }

        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            // Game8Pass clears the bullets only when the server reports the help as successful.
            if (msg.gameUseHelp_S2C.isSuccess)
            {
                gamePass.HelpResponse();
            }
        }
    }

}
