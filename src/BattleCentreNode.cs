/*
 * Hosts two tabbed battle pages, a qualifying page and a group-match sign-up page, plus a help
 * panel. The tab toggles, the public SignUpPage method and the static opener all go through
 * OpenBattlePage. OpenBattlePage records the shown type in CurBattleType and swaps which page is
 * visible. Opening the node switches the music, and closing it restores the music named after the
 * current page.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;
using XLua;
[Hotfix]
public class BattleCentreNode : Node
{
    public QualifyPage QualifyBattlePage;
    public SignUpPage SignUpBattlePage;
    public BattleHelpInfo BattleInfo;
    public MultilingualText TopTittle;
    public Button BtnTopHelp;
    public Toggle ToggleQuality;
    public Toggle ToggleSignUp;

    /// <summary>
    /// Starts as NONE, so the first OpenBattlePage call with either real type always passes the
    /// early-return check.
    /// </summary>
    GameBattleType CurBattleType = GameBattleType.NONE;
    /// <summary>
    /// Opens the node and selects a page only when no instance exists yet. An instance that is
    /// already open is left on whatever page it shows.
    /// </summary>
    public static void OpenBattleCentrePage(GameBattleType gameBattleType)
    {
        BattleCentreNode node = NodeManager.GetNode<BattleCentreNode>();
        if (node == null)
        {
            node = NodeManager.OpenNode<BattleCentreNode>();
            node.OpenBattlePage(gameBattleType);
        }
    }

    public override void Init()
    {
        base.Init();
        QualifyBattlePage.Init();
        SignUpBattlePage.Init();
        BattleInfo.Init(this);
        BattleInfo.IsShow(false);
        UGUIEventListener.Get(BtnTopHelp.gameObject, "BtnClick").onClick = OnTopHelp;
        UGUIEventListener.Get(ToggleQuality.gameObject, "BtnPageChange").onClick = OnQualityPage;
        UGUIEventListener.Get(ToggleSignUp.gameObject, "BtnPageChange").onClick = OnSignUpPage;
        // Both tab badges start hidden, and callers turn them on with the IsShow methods below.
        IsShowQualityBattleTips(false);
        IsShowSignUpBattleTips(false);

    }

    public override void Open()
    {
        base.Open();
        AudioManager.Instance.PlayMusic("GameSports", "Common");
    }

    public override void Close(bool isOpenLast = true)
    {
        base.Close(isOpenLast);
        AudioManager.Instance.PlayMusic(PageManager.Instance.CurrentPage.name, PageManager.Instance.CurrentPage.name);
    }
    void OnSignUpPage(GameObject go)
    {
        OpenBattlePage(GameBattleType.GROUP_MATCHES);
    }

    void OnQualityPage(GameObject go)
    {
        OpenBattlePage(GameBattleType.QUALIFY);
    }
    public void SignUpPage()
    {
        OpenBattlePage(GameBattleType.GROUP_MATCHES);
    }
    /// <summary>
    /// A repeat call with the current type returns early, so nothing is hidden, shown or toggled
    /// again. A type other than QUALIFY or GROUP_MATCHES is still stored but changes no page.
    /// </summary>
    void OpenBattlePage(GameBattleType type)
    {
        if (CurBattleType == type)
        {
            return;
        }
        CurBattleType = type;
        if (CurBattleType == GameBattleType.QUALIFY)
        {
            SignUpBattlePage.Hide();
            QualifyBattlePage.Show();
            ToggleQuality.isOn = true;
        }
        else if (CurBattleType == GameBattleType.GROUP_MATCHES)
        {
            QualifyBattlePage.Hide();
            SignUpBattlePage.Show();
            ToggleSignUp.isOn = true;
        }
    }

    void OnTopHelp(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500003", "200300002");
    }
    public void SetTopTittle(string str)
    {
        TopTittle.SetText(MultilingualManager.Instance.GetTextDescribeFromId(str));
    }
    public void IsShowQualityBattleTips(bool _res)
    {
        ToggleQuality.transform.Find("Tips").gameObject.SetActive(_res);
    }
    public void IsShowSignUpBattleTips(bool _res)
    {
        ToggleSignUp.transform.Find("Tips").gameObject.SetActive(_res);
    }
}
