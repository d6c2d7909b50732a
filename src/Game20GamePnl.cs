/*
 * Generates and shows a randomized Sudoku-style puzzle on an N×N board whose boxes are irregular
 * connected regions rather than fixed squares. CreateGame records the size and the count of given
 * cells. A coroutine then runs CreateSudoku (random regions, then row-by-row filling), CreateMap
 * (pooled Game20Item cells filed by region, row and column) and DeletePartData (blanking cells for
 * the player), in that order. sudokuAllData holds the solved values and sudokuGroupData mirrors
 * them per region, so region membership and region values come from shared state. RefreshGroupData
 * must run after each row is written to keep the two in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game20GamePnl : MonoBehaviour
{
    /// <summary>
    /// Cloned under itemParent only when the pooled items list has fewer than palaceNum*palaceNum
    /// entries.
    /// </summary>
    public Game20Item g20ItemPfb;
    public Transform itemParent;

    /// <summary>
    /// Indexed by region index in CreateMap, so it needs at least palaceNum colors.
    /// </summary>
    public Color[] groupColors;
    /// <summary>
    /// When true, a region grows from the block added last, giving winding shapes. When false, each
    /// new block must touch the region's first block until that block has no free neighbours left.
    /// </summary>
    public bool isRandom;
    /// <summary>
    /// Pooled cells reused across games. Cell (row, column) sits at index palaceNum*row + column,
    /// and entries past palaceNum*palaceNum stay hidden.
    /// </summary>
    [HideInInspector]
    public List<Game20Item> items = new List<Game20Item>();

    /// <summary>
    /// 宫
    /// </summary>
    public Dictionary<int, List<Game20Item>> groupItems = new Dictionary<int, List<Game20Item>>();
    /// <summary>
    /// 行
    /// </summary>
    public Dictionary<int, List<Game20Item>> rowItems = new Dictionary<int, List<Game20Item>>();
    /// <summary>
    /// 列
    /// </summary>
    public Dictionary<int, List<Game20Item>> columnItems = new Dictionary<int, List<Game20Item>>();

    // 九宫格的个数
    private int palaceNum;

    // 已知数字格的个数
    private int knownNum;

    // 调用生成数组的最大重试次数
    private int MAX_CALL_RANDOM_ROW_TIMES = 80;

    // 重置数组的最大次数
    private int MAX_RESET_ARRAY_TIMES = 220;

    /// <summary>
    /// 划分的 group
    /// </summary>
    private List<Dictionary<Vector2, int>> sudokuGroupData = new List<Dictionary<Vector2, int>>();
    /// <summary>
    /// 所有的游戏数据
    /// </summary>
    private int[,] sudokuAllData;
    /// <summary>
    /// 用来生成的原始数据列表
    /// </summary>
    private List<int> originalData = new List<int>();

    /// <summary>
    /// Upper bounds in UI units: the board is never wider than gridMaxWidth and a cell is never
    /// larger than cellMaxWidth.
    /// </summary>
    private const int gridMaxWidth = 800;
    private const int cellMaxWidth = 150;

    #region 划分宫格
    /// <summary>
    /// 还没有被划分为宫的剩余的4方块的坐标
    /// </summary>
    private List<Vector2> allSurplusBlock = new List<Vector2>();
    /// <summary>
    /// 初始化item组
    /// </summary>
    private void InitItemGroup()
    {
        // Keys 0..palaceNum-1 are emptied or created. Keys left over from an earlier, larger board
        // are not touched here and are not filled by CreateMap.
        for (int i = 0; i < palaceNum; i++)
        {
            if (groupItems.ContainsKey(i))
            {
                groupItems[i].Clear();
            }
            else
            {
                groupItems.Add(i, new List<Game20Item>());
            }
        }
        for (int i = 0; i < palaceNum; i++)
        {
            if (rowItems.ContainsKey(i))
            {
                rowItems[i].Clear();
            }
            else
            {
                rowItems.Add(i, new List<Game20Item>());
            }
        }
        for (int i = 0; i < palaceNum; i++)
        {
            if (columnItems.ContainsKey(i))
            {
                columnItems[i].Clear();
            }
            else
            {
                columnItems.Add(i, new List<Game20Item>());
            }
        }
    }

    /// <summary>
    /// 顺序创建游戏
    /// </summary>
    public void CreateGame(int palaceNum, int knownNum)
    {
        // Both counts must be set, and originalData and sudokuAllData sized, before the coroutine
        // starts, since every generation step reads them.
        this.palaceNum = palaceNum;
        this.knownNum = knownNum;

        CreateOriginalData();
        sudokuAllData = new int[palaceNum, palaceNum];

        InitItemGroup();
        StartCoroutine(CreateGameAc());
    }

    /// <summary>
    /// 异步创建游戏棋盘
    /// </summary>
    /// <returns></returns>
    IEnumerator CreateGameAc()
    {
        // 等待1帧，让Loading界面弹出来
        LoadingNode.OpenLoadingNode("Creating game...");
        yield return new WaitForEndOfFrame();

        // Order matters: CreateMap reads the finished sudokuAllData and regions, and
        // DeletePartData blanks cells on the items CreateMap has just set up.
        CreateSudoku();
        CreateMap();
        DeletePartData();
        LoadingNode.CloseLoadingNode();
    }

    /// <summary>
    /// 更据数据重建地图
    /// </summary>
    private void CreateMap()
    {
        GetGridSize();

        // 先隐藏所有的item
        for (int i = 0; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < palaceNum; i++)
        {
            for (int j = 0; j < palaceNum; j++)
            {
                Game20Item item;
                // Reuses a pooled cell when one exists at this index, otherwise instantiates and
                // appends one, so after the loops the pool holds at least palaceNum*palaceNum
                // items.
                if (palaceNum * i + j >= items.Count)
                {
                    item = Instantiate(g20ItemPfb, itemParent);
                    items.Add(item);
                }
                else
                {
                    item = items[palaceNum * i + j];
                }

                // Every cell lies in one of the palaceNum regions of palaceNum blocks, so this
                // lookup yields the index used for both the color and groupItems.
                var targetGroupIndex = sudokuGroupData.FindIndex(ss => ss.ContainsKey(new Vector2(i, j)));

                // Init shows the solution value; DeletePartData later clears some of the cells.
                item.Init(sudokuAllData[i, j], i, j, targetGroupIndex, groupColors[targetGroupIndex]);
                groupItems[targetGroupIndex].Add(item);
                rowItems[i].Add(item);
                columnItems[j].Add(item);
            }
        }
    }

    /// <summary>
    /// 获取每宫子项的size
    /// </summary>
    private void GetGridSize()
    {
        var gridLayoutGroup = itemParent.GetComponent<GridLayoutGroup>();
        gridLayoutGroup.constraintCount = palaceNum;
        // Example with spacing 10: palaceNum 4 needs 4*150+3*10 = 630, under 800, so cells stay
        // 150 wide. palaceNum 9 needs 1430, which is capped to 800.
        var gridWidth = Mathf.Min(gridMaxWidth, palaceNum * cellMaxWidth + (palaceNum - 1) * gridLayoutGroup.spacing.x);
        if (gridWidth < gridMaxWidth)
        {
            gridLayoutGroup.cellSize = new Vector2(cellMaxWidth, cellMaxWidth);
        }
        else
        {
            // Shrinks cells so that palaceNum cells and palaceNum-1 gaps exactly fill
            // gridMaxWidth. For 9 cells and spacing 10: (800+10)/9-10 = 80, and 9*80+8*10 = 800.
            float cellWidth = (gridMaxWidth + gridLayoutGroup.spacing.x) / palaceNum - gridLayoutGroup.spacing.x;
            gridLayoutGroup.cellSize = new Vector2(cellWidth, cellWidth);
        }
    }

    /// <summary>
    /// 删除部分数据,并刷新item数据
    /// </summary>
    private void DeletePartData()
    {
        // Cells to blank = total cells minus the given ones, capped by the board size and the
        // pool. For example, palaceNum 4 and knownNum 6 give 10 cells and a per-cell chance of
        // 10/16 = 0.625. If knownNum is at least palaceNum*palaceNum, nothing is blanked.
        int targetDeleteNum = Mathf.Min(palaceNum * palaceNum - knownNum, palaceNum * palaceNum, items.Count);
        var basePercent = targetDeleteNum * 1f / (palaceNum * palaceNum);
        List<Game20Item> copyItemsList = items.GetRange(0, palaceNum * palaceNum);
        List<Game20Item> deleteItemsList = new List<Game20Item>();

        // Random passes over the not-yet-picked cells repeat until exactly targetDeleteNum have
        // been picked. A picked cell leaves copyItemsList, so it cannot be picked twice.
        while (deleteItemsList.Count < targetDeleteNum)
        {
            for (int i = 0; i < copyItemsList.Count; i++)
            {
                if (Random.value < basePercent)
                {
                    var item = copyItemsList[i];
                    deleteItemsList.Add(item);
                    copyItemsList.Remove(item);
                    if (deleteItemsList.Count == targetDeleteNum)
                    {
                        break;
                    }
                }
            }
        }
        for (int i = 0; i < deleteItemsList.Count; i++)
        {
            // Clearing goes through InputNumWithRefresh so the page's counters update; the cell is
            // then marked player-editable.
            deleteItemsList[i].InputNumWithRefresh(0);
            deleteItemsList[i].ChangeItemStatu(false);
        }
    }

    /// <summary>
    /// 初始化所有剩余block
    /// </summary>
    private void InitAllSurplusBlock()
    {
        allSurplusBlock.Clear();
        for (int i = 0; i < palaceNum; i++)
        {
            for (int j = 0; j < palaceNum; j++)
            {
                allSurplusBlock.Add(new Vector2(i, j));
            }
        }
    }

    /// <summary>
    /// 随机生成宫数据
    /// </summary>
    private void CreateRandomGroup(int gongNum)
    {
        // Regions are rebuilt from scratch, with every board position free again.
        sudokuGroupData.Clear();
        InitAllSurplusBlock();

        // 创建一个宫的数据
        for (int i = 0; i < gongNum; i++)
        {
            var subGrossData = new Dictionary<Vector2, int>();

            // The predicate ignores its argument. It scans the free blocks starting from (gongNum,
            // gongNum) and keeps a block whenever its x or y is below the kept one's; Find then
            // returns that block. Example: free blocks (0,1),(0,2),(1,0) keep (0,1), skip (0,2),
            // then keep (1,0) because 0 < 1.
            var randomStartPos = allSurplusBlock.Find(target =>
            {
                var lastValue = Vector2.one * gongNum;
                for (int index = 0; index < allSurplusBlock.Count; index++)
                {
                    if (allSurplusBlock[index].x < lastValue.x || allSurplusBlock[index].y < lastValue.y)
                    {
                        lastValue = allSurplusBlock[index];
                    }
                }
                return lastValue.Equals(target);
            });

            subGrossData.Add(randomStartPos, 0);
            allSurplusBlock.Remove(randomStartPos);

            // If the region cannot reach palaceNum blocks, all regions are discarded. Setting i =
            // -1, plus the loop's increment, restarts at region 0 on a fully free board.
            if (!RandomGetPosition(randomStartPos, subGrossData))
            {
                i = -1;
                sudokuGroupData.Clear();
                InitAllSurplusBlock();
                continue;
            }

            sudokuGroupData.Add(subGrossData);
        }
    }

    /// <summary>
    /// 从起点出发随机寻找相邻的方块
    /// </summary>
    private bool RandomGetPosition(Vector2 startPos, Dictionary<Vector2, int> targetGroup)
    {
        var currentPos = startPos;
        // palaceNum-1 additions on top of the start block give a region of exactly palaceNum
        // blocks.
        for (int i = 0; i < palaceNum - 1; i++)
        {
            if (targetGroup.Count < palaceNum)
            {
                List<Vector2> currentArroundPos;
                if (isRandom)
                {
                    currentArroundPos = GetAdjoinBlock(currentPos);
                }
                else
                {
                    currentArroundPos = GetAdjoinBlock(startPos);
                }

                // 如果当前位置周围的所有的块都被占用了,则随机选取当前宫里的其他位置
                if (currentArroundPos.Count == 0)
                {
                    // Fallback: take the free neighbours of the first block in this region that
                    // has any.
                    foreach (var key in targetGroup.Keys)
                    {
                        currentArroundPos = GetAdjoinBlock(key);
                        if (currentArroundPos.Count > 0)
                        {
                            break;
                        }
                    }
                }

                // 如果当前宫里的所有块周围的格子都被占用了，则重新尝试生成宫
                if (currentArroundPos.Count < 1)
                {
                    // The region is enclosed by board edges or other regions; the caller then
                    // restarts all regions.
                    return false;
                }

                var randomIndex = Random.Range(0, currentArroundPos.Count);
                currentPos = currentArroundPos[randomIndex];
                // The chosen block joins this region and leaves the free list, so later regions
                // cannot take it.
                targetGroup.Add(currentPos, 0);
                allSurplusBlock.Remove(currentPos);
            }
        }

        return true;
    }

    /// <summary>
    /// 获取相邻的方块
    /// </summary>
    /// <param name="targetPos"></param>
    /// <returns></returns>
    private List<Vector2> GetAdjoinBlock(Vector2 targetPos)
    {
        List<Vector2> result = new List<Vector2>();

        // Only orthogonal neighbours that are still free are returned. Positions off the board are
        // never in allSurplusBlock, so edges need no bounds check.
        var left = new Vector2(targetPos.x - 1, targetPos.y);
        if (allSurplusBlock.Contains(left))
        {
            result.Add(left);
        }

        var right = new Vector2(targetPos.x + 1, targetPos.y);
        if (allSurplusBlock.Contains(right))
        {
            result.Add(right);
        }

        var down = new Vector2(targetPos.x, targetPos.y - 1);
        if (allSurplusBlock.Contains(down))
        {
            result.Add(down);
        }

        var up = new Vector2(targetPos.x, targetPos.y + 1);
        if (allSurplusBlock.Contains(up))
        {
            result.Add(up);
        }

        return result;
    }

    /// <summary>
    /// 刷新宫数据
    /// </summary>
    private void RefreshGroupData()
    {
        for (int i = 0; i < sudokuAllData.GetLength(0); i++)
        {
            for (int j = 0; j < sudokuAllData.GetLength(1); j++)
            {
                var pos = new Vector2(i, j);
                // Copies each cell value into its region's dictionary so BuildRandomArray can test
                // region values with ContainsValue. Unfilled cells hold 0, which is never a
                // candidate.
                sudokuGroupData[GetGroupIndex(pos)][pos] = sudokuAllData[i, j];
            }
        }
    }

    /// <summary>
    /// 获取指定位置的宫数据
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    private int GetGroupIndex(Vector2 position)
    {
        for (int i = 0; i < sudokuGroupData.Count; i++)
        {
            if (sudokuGroupData[i].ContainsKey(position))
            {
                return i;
            }
        }
        // Returns -1 when no region holds the position.
        return -1;
    }

    /// <summary>
    /// 生成数独数据
    /// </summary>
    private void CreateSudoku()
    {
        // 记录重置随机数组的次数 
        var resetArrayTimes = 0;

        // Regions are fixed first, because each row's values are constrained by the regions its
        // cells fall in.
        CreateRandomGroup(palaceNum);

        // 按行生成数据
        for (int i = 0; i < palaceNum; i++)
        {
            // null means the row could not be completed within BuildRandomArray's retry limit.
            var randomArray = BuildRandomArray(i);

            // 如果为空,则表示生成数据的时候有问题
            if (randomArray == null)
            {
                resetArrayTimes++;

                // 由于生成下一行数据的时候向当前行插入了数据，所以需要回退重新生成
                i = -1;
                // Below the limit, the board is zeroed and filling restarts from row 0 with the
                // same regions. At the limit, new regions are generated and filling restarts from
                // row 0. The counter rises by two per failure, so with a limit of 220 the regions
                // are regenerated on the 111th failure since they were last built.
                if (resetArrayTimes < MAX_RESET_ARRAY_TIMES)
                {
                    resetArrayTimes++;
                    ResetAllValuesToZeros();
                    RefreshGroupData();
                    continue;
                }
                else
                {
                    // 直接生成宫
                    resetArrayTimes = 0;
                    CreateRandomGroup(palaceNum);
                    continue;
                }
            }

            for (int temp = 0; temp < randomArray.Length; temp++)
            {
                sudokuAllData[i, temp] = randomArray[temp];
            }

            // Mirrors the new row into the region dictionaries before the next row checks region
            // values.
            RefreshGroupData();
        }
    }

    /// <summary>
    /// 重置所有的值为0
    /// </summary>
    private void ResetAllValuesToZeros()
    {
        for (int i = 0; i < palaceNum; i++)
        {
            for (int j = 0; j < palaceNum; j++)
            {
                sudokuAllData[i, j] = 0;
            }
        }
    }

    /// <summary>
    /// 生成原始数据
    /// </summary>
    private void CreateOriginalData()
    {
        originalData.Clear();
        for (int i = 0; i < palaceNum; i++)
        {
            originalData.Add(i + 1);
        }
    }

    /// <summary>
    /// 生成指定行的数组
    /// </summary>
    /// <returns></returns>
    private int[] BuildRandomArray(int row)
    {
        // Fills one row left to right. Each column's candidates are 1..palaceNum minus values
        // already in this row, minus values above it in the same column, minus values already in
        // its region. One remaining candidate is picked at random.
        var callNum = 0;
        var copyArray = new List<int>();
        var result = new List<int>();
        for (int i = 0; i < palaceNum; i++)
        {
            copyArray.Clear();
            copyArray.AddRange(originalData);

            // 移除掉result里的值
            copyArray.RemoveAll(terget =>
            {
                return result.Contains(terget);
            });

            if (copyArray.Count > 0)
            {
                // 将与当前行的可能性列表进行匹配
                for (int comparisonRow = 0; comparisonRow < row; comparisonRow++)
                {
                    // Only rows already filled are compared against this column.
                    var targetValue = sudokuAllData[comparisonRow, i];
                    if (copyArray.Contains(targetValue))
                    {
                        copyArray.Remove(targetValue);
                    }
                }

                if (copyArray.Count > 0)
                {
                    var groupIndex = GetGroupIndex(new Vector2(row, i));
                    copyArray.RemoveAll(terget =>
                    {
                        // Region values come from sudokuGroupData, which holds only rows committed
                        // through RefreshGroupData. This row's earlier picks were already excluded
                        // via result.
                        return sudokuGroupData[groupIndex].ContainsValue(terget);
                    });
                }
            }

            if (copyArray.Count > 0)
            {
                result.Add(copyArray[Random.Range(0, copyArray.Count)]);
            }
            else
            {
                // 生成失败,则计数器自增
                callNum++;

                // 如果未达到最大重试次数，则重试
                if (callNum < MAX_CALL_RANDOM_ROW_TIMES)
                {
                    // A dead end restarts the row from column 0 with an empty result; i = -1
                    // becomes 0 after the loop increment.
                    i = -1;
                    result.Clear();
                    continue;
                }
                else
                {
                    // 达到最大重试次数则返回null
                    callNum = 0;
                    // After MAX_CALL_RANDOM_ROW_TIMES dead ends, the caller decides how to restart
                    // the board.
                    return null;
                }
            }
        }
        return result.ToArray();
    }
    #endregion
}
