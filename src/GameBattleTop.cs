/*
 * Runs the top bar of a two-player match, with the left panel for the local user and the right
 * panel for the opponent record that MatchManager returns. SetProperty picks the layout from the
 * scoring mode, and Reset zeroes both panels. Refresh and RefreshBattleInfo pull live scores and
 * fail counts from the game model and the match record. In score-combine mode, a shared bar is
 * split by each side's share of the combined score.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using protocol;
using XLua;

[Hotfix]
public class GameBattleTop : TopBase
{
    public BattlePlayer leftPalyer;
    public BattlePlayer rightPalyer;
    public PatternSlider patternSlider;
    public override void Show()
    {
        leftPalyer.InitSelf();
        rightPalyer.Init(MatchManager.Instance.GetBattlePlayer());
        // Both heads are filled before base.Show activates the bar.
        base.Show();
    }
    public override void Reset()
    {
        leftPalyer.SetFill(1);
        leftPalyer.SetScore(0);
        // The left fail count starts from the model's current value, while the opponent's count
        // starts at zero.
        leftPalyer.SetScoring(Top.gamePage.gameModel.currentFailCount, Top.gamePage.gameModel.maxFailCount);
        rightPalyer.SetFill(1);
        rightPalyer.SetScore(0);
        rightPalyer.SetScoring(0, Top.gamePage.gameModel.maxFailCount);
        patternSlider.SetData(0f, 0f);
    }
    public override void Refresh()
    {
        leftPalyer.SetScore(Top.gamePage.gameModel.currentScore);
        leftPalyer.SetScoring(Top.gamePage.gameModel.currentFailCount, Top.gamePage.gameModel.maxFailCount);
        var battlePlayer = MatchManager.Instance.GetBattlePlayer();
        rightPalyer.SetScore(battlePlayer.currentScore);
        rightPalyer.SetScoring(battlePlayer.currentFailCount, Top.gamePage.gameModel.maxFailCount);
        if (scoringModel == SCORINGMODEL.ScoreCombine)
        {
            int sum = Top.gamePage.gameModel.currentScore + battlePlayer.currentScore;
            if (sum > 0)
            {
                // The opponent takes the second value: own 30 and opponent 10 give a sum of 40 and
                // a percent of 0.25, so the bar is set to 0.75 and 0.25. When both scores are
                // zero, the division is skipped and the bar keeps its last values.
                float percent = battlePlayer.currentScore / (float)sum;
                patternSlider.SetData(1 - percent, percent);
            }
        }
    }

    public override void SetProperty(GameTopSetting topSetting)
    {
        base.SetProperty(topSetting);
        switch (scoringModel)
        {
            case SCORINGMODEL.ScoreCombine:
                //对战模式，如果Top.gamePage.gameModel.maxFailCount为-1，则表对战模式取消错误计数。隐藏错误计数
                if (Top.gamePage.gameModel.maxFailCount >= 0)
                {
                    leftPalyer.Scoring.Show();
                    rightPalyer.Scoring.Show();
                }
                else
                {
                    leftPalyer.Scoring.Hide();
                    rightPalyer.Scoring.Hide();
                }
                // Combined mode replaces the per-player sliders with the single shared bar.
                leftPalyer.Slider.Hide();
                rightPalyer.Slider.Hide();
                patternSlider.Show();
                break;
            case SCORINGMODEL.Countdown:
                leftPalyer.Scoring.Hide();
                // Countdown mode starts each player's slider full, and it hides both fail counts
                // and the shared bar.
                leftPalyer.Slider.SetData(1f);
                leftPalyer.Slider.Show();
                rightPalyer.Scoring.Hide();
                rightPalyer.Slider.SetData(1f);
                rightPalyer.Slider.Show();
                patternSlider.Hide();
                break;
        }
        // Both score panels are shown in every mode, including modes the switch doesn't handle.
        leftPalyer.Score.Show();
        rightPalyer.Score.Show();
    }

    public override void SetTimeSlider(float _value, int _value2)
    {
        // One time value drives both sliders, and one number is written as both scores, so the two
        // panels match after this call.
        leftPalyer.SetFill(_value);
        rightPalyer.SetFill(_value);
        leftPalyer.SetScore(_value2);
        rightPalyer.SetScore(_value2);
    }
    public override void RefreshBattleInfo(string userId)
    {
        var battlePlayer = MatchManager.Instance.GetBattlePlayer();
        // Only the panel of the player named by userId is updated; any id other than the local
        // user's is treated as the opponent.
        if (userId == UserInfoModel.Instance.userId)
        {
            leftPalyer.SetScore(Top.gamePage.gameModel.currentScore);
            leftPalyer.SetScoring(Top.gamePage.gameModel.currentFailCount, Top.gamePage.gameModel.maxFailCount);
        }
        else
        {
            rightPalyer.SetScore(battlePlayer.currentScore);
            rightPalyer.SetScoring(battlePlayer.currentFailCount, Top.gamePage.gameModel.maxFailCount);
        }
        // The shared bar is recomputed here just as in Refresh, whichever side changed.
        if (scoringModel == SCORINGMODEL.ScoreCombine)
        {
            int sum = Top.gamePage.gameModel.currentScore + battlePlayer.currentScore;
            if (sum > 0)
            {
                float percent = battlePlayer.currentScore / (float)sum;
                patternSlider.SetData(1 - percent, percent);
            }
        }
    }
}
