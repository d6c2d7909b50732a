/*
 * Floating reminder for group matches that slides in from the left edge of the canvas. On Open it
 * asks the server for the match status. The reply closes the reminder when the match is disabled,
 * normal or absent, and fills in the status text when it is ready or playing. The panel tweens
 * between origPos and a point 258 units further left. After DaltyBackTime a coroutine slides it to
 * that point, and the switch button toggles between the two positions.
 */
using System.Collections;

using DG.Tweening;

using protocol;

using UnityEngine;
using UnityEngine.UI;

using XLua;

[Hotfix]
public class SignUpTipsNode : Node
{
    public GameObject Panel;

    public GameObject BtnSwitch;

    public GameObject BtnOpenBattleCenter;

    public Image SwitchPic;

    public MultilingualText BattleTxt;

    public float DaltyBackTime;

    private bool IsForward;

    //原始位置
    private Vector3 origPos;

    //目标位置
    private Vector3 targetPos;

    private Coroutine CoroutineFun;

    /// <summary>
    /// True opens the node. False closes an existing instance and does nothing when none is open.
    /// </summary>
    public static void IsShow(bool _res)
    {
        if (_res)
        {
            NodeManager.OpenFloatNode<SignUpTipsNode>();
        }
        else
        {
            var node = NodeManager.GetNode<SignUpTipsNode>();
            if (node != null)
            {
                node.Close();
            }
        }
    }

    #region 继承方法
    public override void Init()
    {
        base.Init();
        this.BindMsgListener();
        this.BindListener();
        // For example, a 1080×1920 canvas gives an origPos of (-540, 480, 0) and a targetPos of
        // (-798, 480, 0).
        this.origPos = new Vector3(PageManager.canvasWidth * -0.5f, PageManager.canvasHeight * 0.25f, 0f);
        this.Panel.transform.localPosition = this.origPos;
        this.targetPos = this.origPos;
        this.targetPos.x -= 258;
    }

    public override void Open()
    {
        base.Open();
        // Keeps the reminder alive across page changes.
        NodeManager.DontDestroyAtChangePage(this);
        this.ChangeTipsState();
        // Slider also stops any pending timer before the new one starts below.
        this.Slider(false);
        if (this.CoroutineFun != null)
        {
            this.StopCoroutine(CoroutineFun);
            this.CoroutineFun = null;
        }
        // Restarts the delay so that every Open gets a full DaltyBackTime before the panel slides
        // away.
        this.CoroutineFun = this.StartCoroutine(this.Deltyback());
    }

    public override void Close(bool isOpenLast = true)
    {
        base.Close(isOpenLast);
        if (this.CoroutineFun != null)
        {
            this.StopCoroutine(CoroutineFun);
            this.CoroutineFun = null;
        }
    }

    private IEnumerator Deltyback()
    {
        yield return new WaitForSeconds(this.DaltyBackTime);
        this.Slider(true);
    }
    #endregion  


    private void BindMsgListener()
    {
        MessageEventPoolManager.AddMessageListener(this.gameObject,protocol.ProtoId.REQUEST_GROUP_MATCHES_STATUS_S2C,this.ReceiveBattleState);
    }

    private void BindListener()
    {
        UGUIEventListener.Get(this.BtnSwitch, "BtnClick").onClick = this.OnSwitch;
        UGUIEventListener.Get(this.BtnOpenBattleCenter, "BtnClick").onClick = this.OnOpenBattleCenter;
    }

    public void SetProperty(protocol.GroupMatchesItem matchItem)
    {
        this.BattleTxt.SetText(MultilingualManager.Instance.GetTextDescribeFromId("300100007") + 
            MatchManager.Instance.GetMatchBattleState(matchItem.status));
    }

    public void ChangeTipsState()
    {
        MessageProcessor.SendMessage(ProtoId.REQUEST_GROUP_MATCHES_STATUS_C2S);
    }

    /// <summary>
    /// Stopping the timer here means a manual toggle is not overridden later by the automatic
    /// slide. When called from Deltyback, this stops the coroutine that is running this call. The
    /// move takes 0.5 s, and RepState then sets the arrow to match IsForward.
    /// </summary>
    void Slider(bool _isforward)
    {
        this.IsForward = _isforward;
        if (this.CoroutineFun != null)
        {
            this.StopCoroutine(CoroutineFun);
            this.CoroutineFun = null;
        }
        if (_isforward)
        {
            this.Panel.transform.DOLocalMove(this.targetPos, 0.5f).OnComplete(this.RepState);
        }
        else
        {
            this.Panel.transform.DOLocalMove(this.origPos, 0.5f).OnComplete(this.RepState);
        }
    }

    /// <summary>
    /// The arrow is rotated 0° when the panel sits at targetPos and 180° when it sits at origPos.
    /// </summary>
    void RepState()
    {
        if (this.IsForward)
        {
            this.SwitchPic.transform.localRotation = Quaternion.AngleAxis(0, Vector3.forward);
        }
        else
        {
            this.SwitchPic.transform.localRotation = Quaternion.AngleAxis(180, Vector3.forward);
        } 
    }

    /// <summary>
    /// A missing match item closes the reminder. Statuses not listed in the switch leave it
    /// unchanged.
    /// </summary>
    private void ReceiveBattleState(protocol.Msg_S2C msg)
    {
        if(msg.requestGroupMatchesStatus_S2C.matchItem != null)
        {
            switch (msg.requestGroupMatchesStatus_S2C.matchItem.status)
            {
                case MatchStatus.DISANBLE:
                case MatchStatus.NORMAL:
                    this.Close(true);
                    break;
                case MatchStatus.READY:
                case MatchStatus.PLAYING:
                    this.SetProperty(msg.requestGroupMatchesStatus_S2C.matchItem);
                    break;
            }
        }else
        {
            this.Close();
        }
    }

    void OnSwitch(GameObject go)
    {
        this.Slider(!this.IsForward);
    }

    void OnOpenBattleCenter(GameObject go)
    {
        BattleCentreNode.OpenBattleCentrePage(GameBattleType.GROUP_MATCHES);
    }
}
