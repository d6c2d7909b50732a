/*
 * Manages one Game4 round and keeps the IsDarg and IsGameEnd flags that every grid cell reads.
 * Update polls for pointer release while a drag is active and then tells Checker the drag has
 * ended. LoadRound passes the round config to Checker, Bottom and the result panel and hides the
 * answer display.
 */
using DG.Tweening;
using protocol;
using UnityEngine;
using XLua;

namespace Game4Page;

/// <summary>
/// 每轮的信息管理器
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class Game4Pass : MonoBehaviour
{
    public Game4Page Main;
    public Game4Checker Checker;
    public Game4Bottom Bottom;
    public Game4Result PassResult;

    public GameObject Answer;
    public MultilingualText AnswerName;
    /// <summary>
    /// Set by Game4Grid.OnDown and cleared on pointer release, RoundEnd and GameRoundStart.
    /// </summary>
    public bool IsDarg = false;
    public bool IsGameEnd = false;

    private void Update()
    {
        if (IsDarg && !IsGameEnd)
        {
            // The release is polled every frame because a drag can end outside any cell, where no
            // cell event fires.
            TouchSelected();
        }
    }

    /// <summary>
    /// 触控选择
    /// </summary>
    private void TouchSelected()
    {
        if (InputUtils.OnReleased(0))
        {
            IsDarg = false;
            Checker.EndDrag();
        }
    }

    /// <summary>
    /// 加载每一轮内容
    /// </summary>
    /// <param name="_gameConfig"></param>
    public void LoadRound(Game4RoundConfig _gameConfig)
    {
        Checker.LoadRound(this, _gameConfig);
        Bottom.LoadRound(this);
        PassResult.LoadRound(this);
        // Zero scale hides the answer display without deactivating it.
        Answer.transform.localScale = Vector3.zero;
    }

    public void RoundEnd()
    {
        IsDarg = false;
    }

    public void GameRoundStart()
    {
        Checker.ShowChecker();
        IsGameEnd = false;
        IsDarg = false;
    }

    public void ReStart()
    {
        Checker.ReStart();
    }

    /// <summary>
    /// 帮助响应
    /// </summary>
    public void HelpResponse()
    {
        Checker.OnHelp();
    }
}
