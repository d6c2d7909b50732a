/*
 * Runs the new-player guide as a persistent singleton that loads the step table from the
 * "newguide" JSON and takes the played flag from the server. A guide view calls OnExecute with the
 * current step's GuideInfo, which runs that step's side effects and usually calls NextGuide.
 * NextGuide stores the next ID in CurNewGuideID and reopens NewGuideNode, which can read the step
 * back through GetGuideConfig. The last step reports completion to the server and sets
 * IsGuidePlayed.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using DG.Tweening;
using XLua;
using LitJson;

[Hotfix(HotfixFlag.Stateless)]
public class NewGuideManager : MonoBehaviour
{
    private static NewGuideManager _instance = null;

    public static NewGuideManager Instance
    {
        get
        {
            // Creates the host object on first access and registers the message listener and loads
            // the step table before returning. After OnDestroy clears the field, the next access
            // builds a fresh instance.
            if (_instance == null)
            {
                var Go = new GameObject();
                _instance = Go.AddComponent<NewGuideManager>();
                Go.name = _instance.GetType().ToString();
                _instance.Init();
                DontDestroyOnLoad(Go);
            }
            return _instance;
        }
    }

    /// <summary>
    /// The guide counts as played until a server reply to RequestNewGuideProgress sets the real
    /// value.
    /// </summary>
    public NewGuideManager()
    {
        IsGuidePlayed = true;
    }
    public bool IsGuidePlayed;//新手引导是否已播放
    public int CurNewGuideID;
    /// <summary>
    /// Created only when the JSON is found, so GetGuideConfig depends on Init having loaded it.
    /// </summary>
    private List<GuideInfo> GuideInfoList;

    private void OnDestroy()
    {
        _instance = null;
    }

    void Init()
    {
        BingMsgListener();
        JsonData _infos = BundleManager.Instance.GetJsonData("newguide", "Common");
        if (_infos != null)
        {
            GuideInfoList = new List<GuideInfo>();
            for (int i = 0; i < _infos.Count; i++)
            {
                GuideInfoList.Add(new GuideInfo(_infos[i]));
            }
        }
    }

    void BingMsgListener()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.NOVICE_GUIDE_ISPLAY_S2C, ReveiceGuide);
    }

    void ReveiceGuide(Msg_S2C msg)
    {
        IsGuidePlayed = msg.noviceGuideIsPlay_S2C.isPlay;
    }

    public void RequestNewGuideProgress()
    {
        MessageProcessor.SendMessage(ProtoId.NOVICE_GUIDE_ISPLAY_C2S, false);
    }

    public void OnExecute(GuideInfo info)
    {
        BattleCentreNode btNode;
        // Steps missing from this switch do nothing and leave CurNewGuideID unchanged.
        switch ((GuideStep)info.GuideID)
        {
            case GuideStep.Guide_0:
            case GuideStep.Guide_1:
            case GuideStep.Guide_2:
            case GuideStep.Guide_3:
            case GuideStep.Guide_5:
            case GuideStep.Guide_6:
            case GuideStep.Guide_10:
            case GuideStep.Guide_11:
            case GuideStep.Guide_12:
            case GuideStep.Guide_13:
            case GuideStep.Guide_19:
                NextGuide(info.NextGuideID);
                break;

            case GuideStep.Guide_4:
                CollegeTaskNode.OpenCollegeTask(CollegeTaskNode.TASKTYPE.NONE, BRAIN_TYPE.MEMORY);
                NextGuide(info.NextGuideID);
                break;

            // Does not call NextGuide, so the sequence pauses here until something else advances
            // it.
            case GuideStep.Guide_7:

                GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, 5);
                break;

            case GuideStep.Guide_8:
                NextGuide(info.NextGuideID);
                break;

            case GuideStep.Guide_9:

                NodeManager.OpenFloatNode<GameGuideNode>();

                NextGuide(info.NextGuideID);
                break;

            case GuideStep.Guide_14:

                NodeManager.CloseNode<GameGuideNode>(true);
                NodeManager.CloseNode<GameReadyNode>(true);
                NodeManager.CloseNode<CollegeTaskNode>(true);

                NextGuide(info.NextGuideID);
                break;

            case GuideStep.Guide_15:

                NodeManager.OpenFloatNode<BattleCentreNode>();

                NextGuide(info.NextGuideID);
                break;

            case GuideStep.Guide_16:

                NextGuide(info.NextGuideID);
                break;

            // Advances only when BattleCentreNode is open; otherwise the current ID is kept and no
            // node is opened.
            case GuideStep.Guide_17:
                btNode = NodeManager.GetNode<BattleCentreNode>();
                if (btNode != null)
                {
                    btNode.SignUpPage();
                    NextGuide(info.NextGuideID);
                }
                break;

            case GuideStep.Guide_18:

                NodeManager.CloseNode<BattleCentreNode>(true);
                NextGuide(info.NextGuideID);
                break;

            // Sends the finish message, then marks the guide played locally without waiting for a
            // reply.
            case GuideStep.Guide_20:
                GuideOver();
                IsGuidePlayed = true;
                if (UserInfoModel.Instance.isTodayFirstStart)
                {
                    NodeManager.OpenNode<WelcomeNode>();
                }
                break;
        }
    }

    /// <summary>
    /// An ID of -1 records that no step follows and opens no guide node.
    /// </summary>
    public void NextGuide(int ID)
    {
        CurNewGuideID = ID;
        if (ID != -1)
            NodeManager.OpenFloatNode<NewGuideNode>();
    }

    public void GuideOver()
    {
        MessageProcessor.SendMessage(ProtoId.NOVICE_GUIDE_FINISH_C2S, false);
    }

    /// <summary>
    /// Linear search returning the first entry whose GuideID matches, or null when none does.
    /// </summary>
    public GuideInfo GetGuideConfig(int id)
    {
        for (int i = 0; i < GuideInfoList.Count; i++)
        {
            if (GuideInfoList[i].GuideID == id)
                return GuideInfoList[i];
        }
        return null;
    }
}

/// <summary>
/// One guide step parsed from a JSON row, with its IDs parsed as integers.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class GuideInfo
{
    public int GuideID;
    public int NextGuideID;
    public int GuideType;

    public Vector3 FingerPos;
    public Vector3 FingerContentPos;

    public string GuideContent;

    public GuideInfo(JsonData _config)
    {
        GuideID = int.Parse(_config["ID"].ToString());
        GuideType = int.Parse(_config["GuideType"].ToString());
        // The finger positions are parsed only when their entries are non-null; otherwise they
        // keep the default Vector3.zero.
        if (_config["GuideFingerPos"] != null)
            FingerPos = MiscUtils.StrToV3(_config["GuideFingerPos"].ToString());
        if (_config["GuideFingerContentPos"] != null)
            FingerContentPos = MiscUtils.StrToV3(_config["GuideFingerContentPos"].ToString());
        GuideContent = _config["GuideContent"].ToString();
        NextGuideID = int.Parse(_config["NextGuideID"].ToString());
    }
}
