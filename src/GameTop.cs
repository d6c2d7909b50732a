/*
 * Owns the game page's top bar and passes each call to one of two bars chosen by battle type: the
 * single-player bar for college and challenge, and the battle bar for the match types. SetProperty
 * has to run first, because it sets CurTop, which every later call uses. It then configures the
 * combo display and the timer, and it resets and shows the chosen bar. The menu button and the
 * title are wired at Start.
 */
using protocol;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class GameTop : MonoBehaviour
{
    public GameBattleTop gameBattleTop;
    public GameSingleTop gameSingleTop;
    public TopCombo topCombo;

    public GameTime gameTime;

    public MultilingualText Title;
    public GameObject btnMenu;


    #region Unity Method
    [HideInInspector]
    public GamePageBase gamePage
    {
        get
        {
            return (GamePageBase)PageManager.Instance.CurrentPage;
        }
    }

    private void Start()
    {
        if (Title != null)
        {
            Title.SetText(GameManager.Instance.GetGameBattleTittle());
        }

        UGUIEventListener.Get(btnMenu).onClick = (go) =>
        {
            gamePage.OpenMenu();
        };
        topCombo.Init();
    }
    #endregion
    private TopBase CurTop;
    public void SetProperty(GameTopSetting topSetting)
    {
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.COLLEGE:
            case GameBattleType.CHALLENGE:
                gameBattleTop.Hide();
                CurTop = gameSingleTop;
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.FRIENDS_BATTLE:
                gameSingleTop.Hide();
                CurTop = gameBattleTop;
                break;
            default:
                // Any other battle type returns before anything is configured, leaving CurTop as
                // it was.
                return;
        }

        // The chosen bar stores its modes first, so the Reset and Show calls below already see the
        // new layout.
        CurTop.SetProperty(topSetting);

        IsCombo = topSetting.IsCombo;
        if (IsCombo)
        {
            topCombo.Show();
        }
        else
        {
            topCombo.Hide();
        }
        SetGameTime(gamePage.gameModel.gameTime);
        CurTop.Reset();
        CurTop.Show();
    }

    public void SetHelpPos(Vector3 _pos)
    {
        CurTop.SetHelpPos(_pos);
    }

    public void Refresh()
    {
        if (Title != null)
        {
            Title.SetText(GameManager.Instance.GetGameBattleTittle());
        }
        CurTop.Refresh();
    }
    public void SetGameTime(float _num)
    {
        // A negative time hides the timer instead of setting it, so -1 gives a game without a
        // clock.
        if (_num >= 0)
        {
            gameTime.SetGameTime(_num);
        }
        gameTime.gameObject.SetActive(_num >= 0);
    }
    public void SetScore(int _value)
    {
        CurTop.SetScore(_value);
    }
    public void SetPlusScore(int currentScore, int targetScore)
    {
        CurTop.SetPlusScore(currentScore, targetScore);
    }
    public void SetTargetScore(int _value)
    {
        CurTop.SetTargetScore(_value);
    }
    public void SetScoring(int _value1, int _value2)
    {
        CurTop.SetScoring(_value1, _value2);
    }
    public void SetTimeSlider(float _value)
    {
        CurTop.SetTimeSlider(_value);
    }
    public void SetElapsingTimeSlider(float _value1, int _value2)
    {
        CurTop.SetTimeSlider(_value1, _value2);
    }
    private bool IsCombo;
    public void SetCombo(float _value1, int _value2)
    {
        // Combo updates are dropped unless the last SetProperty call enabled combo.
        if (IsCombo)
        {
            topCombo.SetCombo(_value1, _value2);
        }
    }
    public void RefreshBattleInfo(string userId)
    {
        CurTop.RefreshBattleInfo(userId);
    }

}
