/*
 * Hosts three tabbed pages (challenging task, school delegate, name and grade) and keeps exactly
 * one of them visible. OpenCollegeTask opens the node through NodeManager and shows the requested
 * page, or falls back to CurTaskPage when given NONE. Init wires the pages and tab clicks, which
 * go through OpenPnl and then ShowPage. CurTaskPage is the state they share: OpenCollegeTask and
 * OpenPnl read it, and ShowPage writes it.
 */
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class CollegeTaskNode : Node
{
    public ChallengingTaskPage ChallengingTaskPage;

    public SchoolDelegatePage SchoolDelegatePage;

    public NameAndGradePage NameAndGradePage;

    public MultilingualText Tittle;

    public GameObject OnHelp;

    public GameObject closeBtn;
    public Tab togChallengingTask;
    public Tab togSchoolDelegate;
    public Tab togNameAndGrade;

    /// <summary>
    /// Defaults to the challenging page, so a NONE request before any page has been shown opens
    /// that page.
    /// </summary>
    public TASKTYPE CurTaskPage = TASKTYPE.CHALLENGINGTASK;

    public enum TASKTYPE
    {
        /// <summary>
        /// NONE only means "use CurTaskPage" in OpenCollegeTask; passed straight to ShowPage it
        /// would hide all three pages.
        /// </summary>
        NONE,
        CHALLENGINGTASK,
        SCHOOLDELEGATE,
        NAMEANDGRADE
    }

    public static void OpenCollegeTask(TASKTYPE targetPnl = TASKTYPE.NONE, BRAIN_TYPE brainType = BRAIN_TYPE.MEMORY)
    {
        CollegeTaskNode node = NodeManager.OpenNode<CollegeTaskNode>();
        if (targetPnl == TASKTYPE.NONE)
        {
            targetPnl = node.CurTaskPage;
        }
        node.ShowPage(targetPnl, brainType);
    }

    public override void Init()
    {
        base.Init();
        // Each page gets this node so it can call back into it.
        ChallengingTaskPage.Init(this);
        SchoolDelegatePage.Init(this);
        NameAndGradePage.Init(this);
        UGUIEventListener.Get(OnHelp, "BtnClick").onClick = OnHelpClick;
        UGUIEventListener.Get(togChallengingTask.gameObject, "BtnClick").onClick = delegate
        {
            // Passes the challenging page's own CurAbility so switching back keeps its brain type
            // instead of the MEMORY default.
            OpenPnl(TASKTYPE.CHALLENGINGTASK,ChallengingTaskPage.CurAbility);
        };
        UGUIEventListener.Get(togSchoolDelegate.gameObject, "BtnClick").onClick = delegate
        {
            OpenPnl(TASKTYPE.SCHOOLDELEGATE);
        };
        UGUIEventListener.Get(togNameAndGrade.gameObject, "BtnClick").onClick = delegate
        {
            OpenPnl(TASKTYPE.NAMEANDGRADE);
        };
    }

    public override void Close(bool isOpenLast = true)
    {
        base.Close(isOpenLast);
        // The pages are closed after the base close has run.
        ChallengingTaskPage.Close();
        SchoolDelegatePage.Close();
        NameAndGradePage.Close();
    }

    private void OnHelpClick(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500003", "250400007");
    }

    public void SetTittle(string _id)
    {
        Tittle.SetMultilingualID(_id);
    }

    #region toggle

    /// <summary>
    /// 根据不同的状态显示不同的面板
    /// </summary>
    void OpenPnl(TASKTYPE taskType, BRAIN_TYPE brainType = BRAIN_TYPE.MEMORY)
    {
        // Clicking the tab that is already shown does nothing, so the page is not rebuilt.
        if (CurTaskPage != taskType)
            ShowPage(taskType, brainType);
    }

    #endregion toggle

    public void ShowPage(TASKTYPE _type, BRAIN_TYPE brainType = BRAIN_TYPE.MEMORY)
    {
        CurTaskPage = _type;

        // Only the challenging page receives brainType; the other two ignore it.
        ChallengingTaskPage.SetActive(_type == TASKTYPE.CHALLENGINGTASK, brainType);
        SchoolDelegatePage.SetActive(_type == TASKTYPE.SCHOOLDELEGATE);
        NameAndGradePage.SetActive(_type == TASKTYPE.NAMEANDGRADE);

        // The toggles use the same comparisons as the pages above, so the highlighted tab always
        // matches the visible page.
        togChallengingTask.isOn = _type == TASKTYPE.CHALLENGINGTASK;
        togSchoolDelegate.isOn = _type == TASKTYPE.SCHOOLDELEGATE;
        togNameAndGrade.isOn = _type == TASKTYPE.NAMEANDGRADE;
    }

}
