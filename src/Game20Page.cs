/*
 * Runs a number-grid puzzle round on a palaceNum-by-palaceNum grid, where every group, row and
 * column of n cells must hold each number from 1 to n. The number buttons under numsTf set which
 * value is highlighted. btnSelect and btnDelete switch currentStatu between Input and Delete, and
 * an animated selector shows the current mode. CheckClash marks repeated values, and
 * RefreshGameResult calls RightAction once inputCount reaches palaceNum squared and every line
 * passes. inputCount starts at knownCount in GameRoundStart, and ChangeSurplusCount also reads it.
 * Help takes two steps: RequestHelp only enters Tip mode, and RequestHelpFinish makes the base
 * request.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game20Page : GamePageBase
{
    /// <summary>
    /// 游戏Pnl
    /// </summary>
    public Game20GamePnl gamePnl;
    /// <summary>
    /// 选择按钮
    /// </summary>
    public GameObject btnSelect;
    /// <summary>
    /// 删除按钮
    /// </summary>
    public GameObject btnDelete;
    /// <summary>
    /// 提示
    /// </summary>
    public GameObject tip;
    /// <summary>
    /// 数字选择父节点
    /// </summary>
    public Transform numsTf;
    /// <summary>
    /// 当前选择的数字
    /// </summary>
    [HideInInspector]
    public GameObject currentSelectNum;
    /// <summary>
    /// 当前选择的格子
    /// </summary>
    [HideInInspector]
    public Game20Item currentSelectItem;
    /// <summary>
    /// Input or Delete as toggled by the two buttons, or Tip while a help request is pending;
    /// CheckClash shows no marks in Delete mode.
    /// </summary>
    [HideInInspector]
    public Game20Statu currentStatu;
    /// <summary>
    /// Mode saved by RequestHelp so that a failed help response can restore it.
    /// </summary>
    [HideInInspector]
    public Game20Statu lastStatu;
    /// <summary>
    /// 当前dataModel
    /// </summary>
    public Game20CheckPointDataModel game20DataModel;
    /// <summary>
    /// Filled-cell count; set to knownCount at round start and compared with palaceNum squared to
    /// decide when the result is checked.
    /// </summary>
    [HideInInspector]
    public int inputCount;
    /// <summary>
    /// 当前提示的目标
    /// </summary>
    [HideInInspector]
    public Game20Item tipTarget;
    /// <summary>
    /// 选择图片动画
    /// </summary>
    public CommonAnimation selectImgCa;
    /// <summary>
    /// 大提示：剩余格子数
    /// </summary>
    public Text surplusCountTxt;

    /// <summary>
    /// 格子冲突表达
    /// </summary>
    public void CheckClash()
    {
        // Every cell is unmarked first so that marks from an earlier state do not linger after a
        // value changes.
        for (int i = 0; i < gamePnl.items.Count; i++)
        {
            gamePnl.items[i].ChangeClashStatu(false);
        }
        if (currentStatu == Game20Statu.Delete)
        {
            return;
        }
        // Groups, rows and columns are scanned independently, so a cell repeated in any one of
        // them stays marked.
        CheckClash(gamePnl.groupItems);
        CheckClash(gamePnl.rowItems);
        CheckClash(gamePnl.columnItems);
    }

    /// <summary>
    /// 游戏结果表达
    /// </summary>
    public void RefreshGameResult()
    {
        // Checking starts only once every cell is filled, e.g. 16 cells for palaceNum 4.
        if (inputCount == game20DataModel.currentConfig.palaceNum * game20DataModel.currentConfig.palaceNum)
        {
            bool isSuccess = true;
            // Each later check runs only if the previous one passed, so the first failing kind of
            // line ends the test.
            isSuccess = GetItemsResult(gamePnl.groupItems);
            if (isSuccess)
            {
                isSuccess = GetItemsResult(gamePnl.rowItems);
            }
            if (isSuccess)
            {
                isSuccess = GetItemsResult(gamePnl.columnItems);
            }
            if (isSuccess)
            {
                RightAction();
            }
        }
    }

    /// <summary>
    /// 游戏结果表达
    /// </summary>
    private bool GetItemsResult(Dictionary<int, List<Game20Item>> itemLists)
    {
        bool result = true;
        // Keys are read as 0 to Count-1, so each dictionary must be keyed by consecutive indexes
        // from zero.
        for (int i = 0; i < itemLists.Count; i++)
        {
            List<Game20Item> items = itemLists[i];
            // A list of n cells passes only if each value 1..n is found in it, which with n cells
            // means each value appears exactly once.
            for (int j = 1; j <= items.Count; j++)
            {
                result = items.FindIndex(item => item.inputNum == j) >= 0;
                if (result == false)
                {
                    return result;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 格子冲突表达
    /// </summary>
    private bool CheckClash(Dictionary<int, List<Game20Item>> itemLists)
    {
        bool isSuccess = true;
        // Same key rule as GetItemsResult: keys must run from 0 to Count-1.
        for (int i = 0; i < itemLists.Count; i++)
        {
            List<Game20Item> items = itemLists[i];
            for (int j = 1; j <= items.Count; j++)
            {
                // FindAll gives an empty list when nothing matches, so only values shared by two
                // or more cells get marked; values outside 1..n are not checked.
                var results = items.FindAll(item => item.inputNum == j);
                if (results != null && results.Count > 1)
                {
                    results.ForEach(item => item.ChangeClashStatu(true));
                }
            }
        }
        // Always true; the public CheckClash ignores it.
        return isSuccess;
    }

    public void ChangeTipStatu(bool openTipStatu)
    {
        tip.SetActive(openTipStatu);
    }

    /// <summary>
    /// 选择输入数字
    /// </summary>
    /// <param name="go">数字格子</param>
    private void SelectInputNum(GameObject go)
    {
        currentSelectNum = go;
        // The button's GameObject name is parsed as the number, so number buttons must be named
        // with digits or int.Parse throws.
        SetSelectStatu(int.Parse(go.name));
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="num">选中状态</param>
    public void SetSelectStatu(int num)
    {
        // Zero means no selection and removes all same-number highlighting.
        if (num == 0)
        {
            for (int i = 0; i < gamePnl.items.Count; i++)
            {
                gamePnl.items[i].SetSameNumStatu(false);
            }
            return;
        }

        for (int i = 0; i < gamePnl.items.Count; i++)
        {
            // Only active cells holding the chosen value are highlighted, and every other cell is
            // explicitly turned off.
            gamePnl.items[i].SetSameNumStatu(gamePnl.items[i].gameObject.activeSelf && gamePnl.items[i].inputNum == num);
        }
    }

    /// <summary>
    /// 改变剩余格子数
    /// </summary>
    public void ChangeSurplusCount()
    {
        // Example: palaceNum 4 and inputCount 10 show 6.
        surplusCountTxt.text = (game20DataModel.currentConfig.palaceNum * game20DataModel.currentConfig.palaceNum - inputCount).ToString();
    }

    #region 生命周期重写
    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        inputCount = 0;
        currentSelectItem = null;
        // Moves the panel 2000 units right of its parent's origin while its cells are cleared.
        gamePnl.transform.localPosition = Vector3.right * 2000;
        for (int i = 0; i < gamePnl.items.Count; i++)
        {
            gamePnl.items[i].Clear();
        }
    }

    public override void InitGameModel()
    {
        // The model keeps a reference to this page, and gameModel holds the same instance so the
        // base class works on it.
        game20DataModel = new Game20CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
        gameModel = game20DataModel;
        AllInit(GameCountDownType.Progress);
    }

    public override void RegisterListener()
    {
        base.RegisterListener();
        foreach (Transform t in numsTf)
        {
            // Every child of numsTf becomes a number button whose name carries its value.
            UGUIEventListener.Get(t.gameObject, "BtnClick").onClick = SelectInputNum;
        }
        UGUIEventListener.Get(btnSelect, "BtnClick").onClick = delegate(GameObject a) 
        {
            // Switching happens only from the other mode, so repeated taps do not replay the
            // selector animation; in Tip mode neither button does anything.
            if (currentStatu == Game20Statu.Delete)
            {
                selectImgCa.isFoward = false;
                selectImgCa.Play();
                currentStatu = Game20Statu.Input;
            }
        };
        UGUIEventListener.Get(btnDelete, "BtnClick").onClick = delegate(GameObject a)
        {
            if (currentStatu == Game20Statu.Input)
            {
                // Delete plays the selector animation forward and Select plays it backward, so the
                // indicator moves between the two buttons.
                selectImgCa.isFoward = true;
                selectImgCa.Play();
                currentStatu = Game20Statu.Delete;
            }
        };
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        gamePnl.CreateGame(game20DataModel.currentConfig.palaceNum, game20DataModel.currentConfig.knownCount);
        // Only the first palaceNum number buttons are switched on; this loop does not hide the
        // rest.
        for (int i = 0; i < game20DataModel.currentConfig.palaceNum; i++)
        {
            numsTf.GetChild(i).gameObject.SetActive(true);
        }
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        // Pre-filled cells count as input, so the remaining count starts at palaceNum squared
        // minus knownCount.
        inputCount = game20DataModel.currentConfig.knownCount;
        gamePnl.GetComponent<CommonAnimation>().Play();
    }
    #endregion

    #region 帮助重写
    public override void RequestHelp()
    {
        // The base request is deferred: this only enters Tip mode and shows the tip, and
        // RequestHelpFinish makes the base call.
        lastStatu = currentStatu;
        currentStatu = Game20Statu.Tip;
        this.ChangeTipStatu(true);
    }

    public void RequestHelpFinish()
    {
        base.RequestHelp();
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        if (msg.gameUseHelp_S2C.isSuccess == true)
        {
            // tipTarget must already be set when a successful response arrives.
            tipTarget.TipFinish();
        }
        else
        {
            // On failure the mode from before the help request is restored and the tip is hidden.
            currentStatu = lastStatu;
            this.ChangeTipStatu(false);
        }
    }
    #endregion
}
