/*
 * Runs the find-the-lone-item page. LoadRoundConfig builds the board through RefreshGame while
 * itemParent is hidden, and GameRoundStart shows it. RefreshGame spawns num copies of each model
 * from Game2CheckPointDataModel, stores the copy with num 1 as rightItem, shuffles the sibling
 * order and sizes the grid. RefreshGame is also hooked to the end of the right and wrong icon
 * animations.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game2Page : GamePageBase
{
    /// <summary>
    /// 当前dataModel
    /// </summary>
    private Game2CheckPointDataModel game2DataModel;
    /// <summary>
    /// 游戏物体
    /// </summary>
    public Game2Item game2ItemPf;
    /// <summary>
    /// 正确的物体
    /// </summary>
    [HideInInspector]
    public Game2Item rightItem;
    /// <summary>
    /// 物体父节点
    /// </summary>
    public Transform itemParent;
    /// <summary>
    /// 正确/错误prefab
    /// </summary>
    public GameObject rightIcon, wrongIcon;
    /// <summary>
    /// 游戏内容图片
    /// </summary>
    public List<Game2Sprite> sprites;
    /// <summary>
    /// 游戏颜色
    /// </summary>
    public List<Game2Color> colors;
    /// <summary>
    /// 单行最大个数
    /// </summary>
    public int maxColumn;
    /// <summary>
    /// 默认格子大小
    /// </summary>
    public Vector2 defaultCellSize;

    public Game2Page()
    {
        maxColumn = 5;
    }

    public override void Init()
    {
        base.Init();
        //动画完成后刷新界面
        rightIcon.GetComponent<CommonAnimation>().scaleEndAction = RefreshGame;
        wrongIcon.GetComponent<CommonAnimation>().scaleEndAction = RefreshGame;
    }

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        //清空数据
        UIUtils.DestroyChildren(itemParent);
        //关闭界面显示
        itemParent.gameObject.SetActive(false);
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void RefreshGame()
    {
        //清空数据
        UIUtils.DestroyChildren(itemParent);
        //生成item
        var allItems = game2DataModel.GetCurrentRoundAllItem();
        for (int i = 0; i < allItems.Count; i++)
        {
            for (int j = 0; j < allItems[i].num; j++)
            {
                var clone = Instantiate(game2ItemPf, itemParent);
                // A model with num 1 spawns exactly one clone, which is flagged as alone and
                // becomes rightItem.
                clone.Init(allItems[i], allItems[i].num == 1);
                //选出正确物体
                if (allItems[i].num == 1)
                {
                    rightItem = clone;
                }
            }
        }

        //随机顺序
        var items = itemParent.GetComponentsInChildren<Game2Item>();
        for (int i = 0; i < items.Length; i++)
        {
            // GridLayoutGroup places children in sibling order, so random indexes scatter the
            // copies across the grid.
            items[i].transform.SetSiblingIndex(Random.Range(0, itemParent.childCount));
        }

        // 获取并设置列
        int column = Mathf.Min(maxColumn, GetColumn());
        var layout = itemParent.GetComponent<GridLayoutGroup>();
        layout.constraintCount = column;
        layout.cellSize = defaultCellSize * maxColumn * 1f / column;
    }

    private int GetColumn()
    {
        // Rounds the square root up: 9 gives 3 and 10 gives 4.
        int tempSqrt = (int)Mathf.Sqrt(game2DataModel.currentConfig.elementCount);
        return tempSqrt * tempSqrt == game2DataModel.currentConfig.elementCount ? tempSqrt : tempSqrt + 1;
    }

    #region 帮助重写
    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        // A successful help reveals the lone item and counts as a right answer.
        if (msg.gameUseHelp_S2C.isSuccess == true)
        {
            rightIcon.SetActive(true);
            rightItem.PlayResult();
            RightAction();
        }
    }
    #endregion

    #region 生命周期重写
    public override void InitGameModel()
    {
        game2DataModel = new Game2CheckPointDataModel(GameManager.Instance.GetGameConfig(),this);
        gameModel = game2DataModel;
        AllInit(GameCountDownType.Time);
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        RefreshGame();
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        // The board was hidden in InitGameDataAndPnl and built in LoadRoundConfig, so it appears
        // only when the round starts.
        itemParent.gameObject.SetActive(true);
    }
    #endregion
}
