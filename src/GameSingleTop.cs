/*
 * Runs the top bar for single-player modes. SetProperty chooses between a score-and-fail-count
 * layout and a time-slider layout, and Refresh reads the game model into whichever layout is
 * visible. The help button turns on a mask layer and asks the game page for help. RefreshHelpInfo
 * shows the cost icon and amount of the current help, or it switches the help controls off when
 * there is no help model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protocol;
using XLua;
[Hotfix]
public class GameSingleTop : TopBase
{
    public TopScore Score;
    public TopScoring Scoring;
    public TopTimeSlider Slider;
    public TopTargetScore TargetScore;
    public GameObject btn_Help;
    public GameObject consume;
    public GameObject maskLayer;
    public TopPlusScore PlusScore;
    /// <summary>
    /// This list is indexed by the integer value of HelpType, so its order has to follow that enum.
    /// </summary>
    public List<Sprite> sprites = new List<Sprite>();

    #region Unity Method
    private void Awake()
    {
        UGUIEventListener.Get(btn_Help).onClick = (go) =>
        {
            // The mask is turned on before the request, and RefreshHelpInfo turns it off when no
            // help model is left.
            maskLayer.SetActive(true);
            Top.gamePage.RequestHelp();
        };
    }
    #endregion
    public override void SetProperty(GameTopSetting topSetting)
    {
        base.SetProperty(topSetting);
        // The target score appears in every layout.
        TargetScore.Show();
        switch (topModelType)
        {
            case TOPMODELTYPE.NOCOUNTDOWN:
                // A negative maxFailCount means there is no fail limit, so the fail counter is
                // hidden.
                if (Top.gamePage.gameModel.maxFailCount >= 0)
                {
                    Scoring.Show();
                }
                else
                {
                    Scoring.Hide();
                }
                Score.Show();
                Slider.Hide();
                break;
            // In this layout the time slider also receives the score, so the separate score and
            // fail widgets are hidden.
            case TOPMODELTYPE.NOWRONGCOUNT:
                Scoring.Hide();
                Score.Hide();
                Slider.Show();
                break;
        }
    }

    public override void Reset()
    {
        SetScore(0);
        SetTimeSlider(0);
        SetTargetScore(0);
        SetScoring(0, 0);
    }
    public override void Refresh()
    {
        btn_Help.SetActive(false);
        RefreshHelpInfo();
        TargetScore.SetData(Top.gamePage.gameModel.levelUpScore);
        switch (topModelType)
        {
            case TOPMODELTYPE.NOCOUNTDOWN:
                SetScore(Top.gamePage.gameModel.currentScore);
                SetScoring(Top.gamePage.gameModel.currentFailCount, Top.gamePage.gameModel.maxFailCount);
                break;
            case TOPMODELTYPE.NOWRONGCOUNT:
                // This is the remaining time as a fraction of the total: gameTime 60 and playTime
                // 15 give (60 - 15) / 60 = 0.75.
                float num = (Top.gamePage.gameModel.gameTime - Top.gamePage.gameModel.playTime) / Top.gamePage.gameModel.gameTime;
                Slider.SetData(num, Top.gamePage.gameModel.currentScore);
                break;
        }
    }
    public override void SetScore(int _value)
    {
        Score.SetData(_value);
    }
    public override void SetPlusScore(int currentScore, int targetScore)
    {
        // PlusScore gets the difference, for example 120 - 100 = 20, and the score widget is set
        // to the target only when its callback runs.
        PlusScore.SetData(targetScore - currentScore, 0.5f, () =>
        {
            SetScore(targetScore);
        });
    }
    public override void SetTimeSlider(float _value1, int _value2)
    {
        Slider.SetData(_value1, _value2);
    }
    public override void SetTargetScore(int _value)
    {
        TargetScore.SetData(_value);
    }
    public override void SetScoring(int _value1, int _value2)
    {
        Scoring.SetData(_value1, _value2);
    }
    public override void SetHelpPos(Vector3 pos)
    {
        base.SetHelpPos(pos);
        btn_Help.transform.localPosition = pos;
    }
    /// <summary>
    /// When count is above zero, the caller's helpType picks the icon, while the amount still comes
    /// from the current help model. When count is zero or less, the model's own type is used.
    /// </summary>
    public void RefreshHelpInfo(HelpType helpType = HelpType.FREE, int count = 0)
    {
        GameHelpModel helpModel = Top.gamePage.gameModel.GetCurrentGameHelpModel();
        if (count > 0)
        {
            // HelpType.NONE, and any value ordered below it, hides the cost display.
            if (helpType > HelpType.NONE)
            {
                consume.SetActive(true);
                consume.transform.Find("Icon").GetComponent<Image>().sprite = sprites[(int)helpType];
                consume.transform.Find("Value").GetComponent<Text>().text = helpModel.HelpConsumeNum.ToString();
            }
            else
            {
                consume.SetActive(false);
            }
        }
        else
        {
            if (helpModel != null)
            {
                if (helpModel.HelpType > HelpType.NONE)
                {
                    consume.SetActive(true);
                    consume.transform.Find("Icon").GetComponent<Image>().sprite = sprites[(int)helpModel.HelpType];
                    consume.transform.Find("Value").GetComponent<Text>().text = helpModel.HelpConsumeNum.ToString();
                }
                else
                {
                    consume.SetActive(false);
                }
            }
            else
            {
                // Without a current help model, both the help button and its mask are switched
                // off.
                btn_Help.SetActive(false);
                maskLayer.SetActive(false);
            }

        }
    }
}
