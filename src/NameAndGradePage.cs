/*
 * Connects the appellation (title) server messages to the NamePage view. Init stores the owning
 * node and registers three reply listeners on this GameObject, so it must run before any reply can
 * be handled. Showing the page sends an info request, and its reply fills NamePage with the
 * current and next title, buffs, rewards, conditions, cost and progress. Training and unlock
 * requests are sent from NamePage through this class, and their replies come back here, update
 * NamePage's fields and slider, and re-evaluate which button is visible.
 */
using UnityEngine;
using protocol;
using LitJson;
using XLua;

[Hotfix]
public class NameAndGradePage : MonoBehaviour
{
    public NamePage namePage;
    public CollegeTaskNode BaseNode;
    public GameObject lastLevelPanl;
    [HideInInspector]public bool isSuccess;
    /// <summary>
    /// NamePage.ShowResult sets this to true after a successful unlock.
    /// </summary>
    [HideInInspector]public bool isAutoRefresh = true;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="collegeTaskNode"></param>
    public void Init(CollegeTaskNode collegeTaskNode)
    {
        BaseNode = collegeTaskNode;
		BindMsgEvent();
    }
    /// <summary>
    /// 显示称谓界面
    /// </summary>
    public void SetActive(bool isActivity)
    {
        gameObject.SetActive(isActivity);
        if (isActivity)
		{
            SendMessageAppellation();
            // Moves the condition list back to its origin each time the page is shown.
            namePage.conditionParent.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        }
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public void Close()
    {

    }
	/// <summary>
	/// 接收称谓信息
	/// </summary>
	private void BindMsgEvent()
	{
		// Listeners are registered against this GameObject, which is passed with each one.
		MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.APPELLATION_S2C, ApplationInfo);
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.REACH_APPELLATION_S2C, ReachApplelation);
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.ADD_APPELLATION_PROGRESS_S2C, AddAppellationProgress); 
    }
    /// <summary>
    /// 发送称谓信息
    /// </summary>
    public void SendMessageAppellation()
    {
        MessageProcessor.SendMessage(ProtoId.APPELLATION_C2S);
    }
    /// <summary>
    /// 达到某个称谓界面
    /// </summary>
    public void SendMessageReachAppellation()
    {
        MessageProcessor.SendMessage(ProtoId.REACH_APPELLATION_C2S);
    }
    /// <summary>
    /// 添加称谓进度
    /// </summary>
    public void SendMessageAddPercent()
    {
        Msg_C2S msg = new Msg_C2S();
        msg.protoId = ProtoId.ADD_APPELLATION_PROGRESS_C2S;
        msg.addAppellationProgress_C2S = new AddAppellationProgress_C2S();
        // appellationId holds the current title id stored by NamePage.InitCurAppellationAndBuff
        // from the latest info reply.
        msg.addAppellationProgress_C2S.applicationId = namePage.appellationId;
        MessageProcessor.SendMessage(msg);
    }
    /// <summary>
    /// 称谓界面信息
    /// </summary>
    /// <param name="msg"></param>
    private void ApplationInfo(Msg_S2C msg)
    {
        Appellation_S2C appellation = msg.appellation_S2C;
        namePage.maxLevelTips.SetActive(appellation.isMaxLv);
        // At the last title and max level only the final panel is shown, and the detail widgets
        // keep whatever they showed before.
        if (appellation.isMaxLv && appellation.isLast)
        {
            lastLevelPanl.SetActive(true);
        }
        else
        {
            lastLevelPanl.SetActive(false);
            namePage.InitCurAppellationAndBuff(appellation.current);
            namePage.InitNextAppellationAndBuff(appellation.next);
            namePage.InitOpenAwards(appellation.CommonReward);
            namePage.InitAppellationOpenConditions(appellation.appellationCondition);
            namePage.ShowPayCount(appellation.costId, appellation.costNum);
            // process is a fraction, so 0.456 puts the slider at 0.456 and the text at "46%" after
            // "f0" rounding.
            namePage.SliderValue.value = (float)appellation.process;
            namePage.percentTxt.text = string.Format("{0}%", (namePage.SliderValue.value * 100).ToString("f0"));
        }
        // These flags are set in both branches because OpenNameBtnClick and the button state
        // depend on them.
        namePage.isLastAppelation = appellation.isLast;
        namePage.isMaxLevel = appellation.isMaxLv;
        namePage.JudgeTrainBtnStation();
    }
    /// <summary>
    /// 称谓开启信息
    /// </summary>
    /// <param name="msg"></param>
    private void ReachApplelation(Msg_S2C msg)
    {
        ReachAppellation_S2C reachAppellation = msg.reachAppellation_S2C;
        // The title id is converted to a string to look up the display name used in the success
        // text.
        string roleLevelNameStr = RoleNameManager.Instance.GetLevelName(reachAppellation.appellationId.ToString());
        namePage.ShowResult(reachAppellation.isSuccess, roleLevelNameStr);
    }
    /// <summary>
    /// 添加进度
    /// </summary>
    /// <param name="msg"></param>
    private void AddAppellationProgress(Msg_S2C msg)
    {
        AddAppellationProgress_S2C achiveNameInfo = msg.addAppellationProgress_S2C;
        // TrainingBtnClick reads this flag after it sends a request.
        namePage.isAddSuccess = achiveNameInfo.isSuccess;
        namePage.SliderValue.value = (float)achiveNameInfo.process;
        namePage.percentTxt.text = ((float)achiveNameInfo.process * 100f).ToString("f0") + "%";
        namePage.JudgeTrainBtnStation();
    }
}
