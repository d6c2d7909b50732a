/*
 * Counts down a game page's time each frame while running. It reports the remaining seconds
 * through setTimeAction, and in elapsing mode a fraction and a shrinking score through
 * setElapsingTimeAction. Init must run first because every other method reads page.gameModel.
 * StartTime and Pause switch the frame loop on and off, and Stop also zeroes playTime.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using XLua;
 [Hotfix]
public class GameCountDown : MonoBehaviour
{
    [HideInInspector]
    public GamePageBase page;
    [HideInInspector]
    public GameCountDownType gameCountDownType;

    public UnityAction<float, int> setElapsingTimeAction;
    public UnityAction<float> setTimeAction;
    public UnityAction endTimerAction;

    //正在游戏
    bool isPlaying = false; 

    private void Update()
    {
        if (isPlaying)
        {
            Playing();
        }
    }

    //正在游戏
    private void Playing()
    {
        page.gameModel.playTime += Time.deltaTime; //游戏时间
        if (page.gameModel.playTime >= page.gameModel.gameTime)
        { //结束游戏
            // Stop runs before the callback, so playTime is already 0 when endTimerAction runs,
            // and no final time report is sent for this frame.
            Stop();

            if (endTimerAction != null)
            {
                endTimerAction();
            }
        }
        else
        { //继续游戏
            SetTimer();
        }
    }

    //初始化计时器
    public void Init(GamePageBase _page, GameCountDownType type, UnityAction _endGameCallBack = null)
    {
        page = _page;
        gameCountDownType = type;
        endTimerAction = _endGameCallBack;

        Stop();
    }

    public void SetCurrentPlayTime(float time)
    {
        // Takes the remaining time, not the elapsed time: gameTime 60 and time 20 give playTime
        // 40.
        page.gameModel.playTime = page.gameModel.gameTime - time;
    }

    //设置计时器
    public void SetTimer()
    {
        float currentTime = page.gameModel.gameTime - page.gameModel.playTime; //计时器剩余时间
        if (gameCountDownType == GameCountDownType.ELAPSING_COUNTDOWN)
        {
            // A gameTime of 60 and a playTime of 15 give 45/60 = 0.75; with maxScore 100 the
            // truncating cast yields a currentScore of 75.
            float value = (float)currentTime / page.gameModel.gameTime;
            page.gameModel.currentScore = (int)(value * page.gameModel.maxScore);
            if (setElapsingTimeAction != null)
            {
                setElapsingTimeAction(value, page.gameModel.currentScore);
            }
        }
        if (setTimeAction != null)
        {
            setTimeAction(currentTime);
        }
    }

    //启动计时器
    public void StartTime()
    {
        // A gameTime of zero or less never starts the loop, which also keeps the division in
        // SetTimer away from zero while running.
        if (page.gameModel.gameTime > 0)
        {
            isPlaying = true;
        }
    }

    //暂停计时器
    public void Pause()
    {
        isPlaying = false;
    }

    //关闭计时器
    public void Stop()
    {
        page.gameModel.playTime = 0;
        isPlaying = false;
    }
}
