/*
 * Builds the settlement screen for a college delegation run, along with the small components it
 * uses. OpenNode opens the node and fills it from the delegation part of the server message: the
 * title from success and difficulty, the rewards through GameOverReword, the player's own rank
 * row, then one row per ranked player. Reward entries are pooled and reused between fills, while
 * rank rows are destroyed and created anew each time. Sharing shows SchoolDelegateSharePanl with
 * the current title and captures the screen, and any share callback then reports to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 学校委托结算
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameOverCollegeDelegationNode : Node
{
    public GameObject light;
    public GameObject shareBtn;
    public GameObject returnBtn;
    public MultilingualText titleResultTxt;
    public GameOverReword gameOverReword;
    public SingleRankItem mySingleRankItem;
    public GameObject singleRankInfoItemPrefab;
    public Transform singleRankParent;  
    public ScrollRect scrollRect;
    private List<GameObject> singRankList;
    /// <summary>
    /// 学校委托分享面板
    /// </summary>
    public SchoolDelegateSharePanl SchoolDelegateShare;

	public static void OpenNode(protocol.Msg_S2C msg)
	{
        var node = NodeManager.OpenFloatNode<GameOverCollegeDelegationNode>();
        var data = msg.collegeDelegationSettle_S2C;
        node.SetTitle(data.isSuccess, data.difficulty);
        node.gameOverReword.InitRewardInfo(data.commonReward);
        node.mySingleRankItem.Init(data.userRank);
        node.InitSingleRankInfo(data.rankList);
	}

	public override void Init()
	{
		base.Init();
        singRankList = new List<GameObject>();
        UGUIEventListener.Get(shareBtn).onClick = ShareBtnEvent;
		UGUIEventListener.Get(returnBtn).onClick = ReturnBtnEvent;
        // Each share callback ignores its error code, so any result reported sends the message.
        // Unity's null check stops the call once this node is destroyed, since nothing here
        // detaches the handlers.
        ShareManager.Instance.shareWechatCallback += (WechatErrorCode f) =>
        {
            if(this != null)
                ShareSuccessCallBack();
        };
        ShareManager.Instance.shareQQCallback += (QQErrorCode f) =>
        {
            if (this != null)
                ShareSuccessCallBack();
        };
    }

	public override void Open()
	{
		base.Open();
        // Open empties the title and destroys the rank rows, so anything that fills them must run
        // after Open.
        titleResultTxt.text = string.Empty;
        ClearRankList();
    }

	private void ShareBtnEvent(GameObject go)
	{
        UIUtils.Log("TODO:分享");
        // The share panel copies the title as it currently stands, so SetTitle must have run for
        // the panel to show the result.
        SchoolDelegateShare.ResultTxt(titleResultTxt.text);
        SchoolDelegateShare.gameObject.SetActive(true);
        UIUtils.PrintScreenNextFrame(delegate (Texture2D texture2d) {
            SchoolDelegateShare.gameObject.SetActive(false);
            ShareNode.OpenSharePanelForPrintScreen(go.name + "GameOverCollegeDelegation", texture2d, "450200012", "450200013");
        });
	}

    //发送事件
    private void ShareSuccessCallBack()
    {
        MessageProcessor.SendMessage(protocol.ProtoId.COLLEGE_TASK_CONSUMPTION_C2S, false);
    }

    private void ReturnBtnEvent(GameObject go)
	{
        GameManager.Instance.GameExit();
    }

    /// <summary>
    /// 初始化单人排名信息
    /// </summary>    
    public void InitSingleRankInfo(List<protocol.DelegateSingleRankInfo> singleList)
    {
        ClearRankList();
        for (var i = 0; i < singleList.Count; i++)
        {
            GameObject go = GameObject.Instantiate(singleRankInfoItemPrefab, singleRankParent, false) as GameObject;
            SingleRankItem item = go.GetComponent<SingleRankItem>();
            item.Init(singleList[i]);
            singRankList.Add(go);
        }
        // Scrolling is turned on only beyond three rows; with exactly three rows the list stays
        // fixed.
        scrollRect.enabled = singRankList.Count > 3;
    }

    /// <summary>
    /// 清理排行榜
    /// </summary>
    private void ClearRankList()
    {
        // Rows are destroyed rather than pooled, and the null check covers a call made before Init
        // created the list.
        if (singRankList != null && singRankList.Count > 0)
        {
            for (int i = 0; i < singRankList.Count; i++)
            {
                Destroy(singRankList[i].gameObject);
                singRankList[i] = null;
            }
            singRankList.Clear();
        }
    }

    private void SetTitle(bool isSuccess,string difficulty)
    {
        string titleText = string.Empty;
        light.SetActive(isSuccess);
        if (isSuccess)
        {           
            titleText = MultilingualManager.Instance.GetTextDescribeFromId("10300012");
        }
        else
        {            
            titleText = MultilingualManager.Instance.GetTextDescribeFromId("10300011");
        }
        // The chosen text is a format string whose {0} receives the difficulty.
        titleResultTxt.text = string.Format(titleText, difficulty); 
    }
}
/// <summary>
///学校委托分享
/// </summary>
public class SchoolDelegateSharePanl : MonoBehaviour
{
    public Text resultTxt;
    public SelfInfo SelfInfo;

    private void OnEnable()
    {
        // Refreshes the player info each time the panel is activated, which the share button does
        // just before the capture.
        SelfInfo.Refresh();
    }
    /// <summary>
    /// 设置委托标题
    /// </summary>
    /// <param name="text"></param>
    public void ResultTxt(string text)
    {
        resultTxt.text = text;
    }
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SingleRankItem : MonoBehaviour
{
    public Text nikeTxt;
    public Text rankNum;
    public Text hightScort;

    public void Init(protocol.DelegateSingleRankInfo singleRankInfo)
    {

        // The nickname is shortened to length 10, and the rank and best score become strings by
        // concatenation with an empty string.
        nikeTxt.text = RuntimeTool.ReduceNickNameToLength(singleRankInfo.nick, 10);
        rankNum.text = "" + singleRankInfo.sort;
        hightScort.text = "" + singleRankInfo.maxScord;
    }
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameOverReword : MonoBehaviour
{
    /// <summary>
    /// 奖励父物体
    /// </summary>
    public Transform rewardParent;
    /// <summary>
    /// 无奖励时显示的文本
    /// </summary>
    public GameObject nullTextGo;
    public GameObject rewordPrefab;
    /// <summary>
    /// 回收列表
    /// </summary>
    private List<GameObject> recycleList;
    /// <summary>
    /// 显示的列表
    /// </summary>
    private List<GameObject> viewList;

    /// <summary>
    /// The lists are created in the constructor rather than in a Unity callback, so InitRewardInfo
    /// works as soon as the component exists.
    /// </summary>
    public GameOverReword()
    {
        recycleList = new List<GameObject>();
        viewList = new List<GameObject>();
    }

    public void InitRewardInfo(List<protocol.CommonReward> commonReward)
    {
        // Every shown entry goes back to the pool first, so a second call replaces the rewards
        // instead of appending to them. A null or empty list shows only the no-reward text.
        TryRecycleAll();       
        if (commonReward != null && commonReward.Count > 0)
        {
            nullTextGo.gameObject.SetActive(false);
            for (int i = 0; i < commonReward.Count; i++)
            {
                GameObject go = Creator();
                BattleCentreRewardItem rewardItem = go.GetComponent<BattleCentreRewardItem>();
                rewardItem.SetProperty(commonReward[i]);
                viewList.Add(go);
            }           
        }
        else
        {
            nullTextGo.gameObject.SetActive(true);
        }
    }

    private GameObject Creator()
    {
        GameObject go = null;
        // Pooled entries are taken from the front, in the order they were recycled, and are only
        // reactivated, keeping their place under rewardParent. A new entry is instantiated there
        // as the last child.
        if (recycleList.Count > 0)
        {
            go = recycleList[0];
            recycleList.RemoveAt(0);
            go.SetActive(true);
        }
        else
        {
            go = GameObject.Instantiate(rewordPrefab, rewardParent, false) as GameObject;
        }
        return go;
    }

    private void TryRecycleAll()
    {
        // Entries are hidden and moved to the pool rather than destroyed, and their slots are
        // nulled before the list is cleared.
        if (viewList.Count > 0)
        {
            for (int i = 0; i < viewList.Count; i++)
            {               
                recycleList.Add(viewList[i]);
                viewList[i].SetActive(false);
                viewList[i] = null;
            }
            viewList.Clear();
        }
    }
}
