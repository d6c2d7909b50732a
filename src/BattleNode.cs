/*
 * Runs the floating battle panel for one game, where the player either starts a random match or
 * goes through the mode, game and friend panels to challenge a chosen online friend.
 * OpenBattleNode opens the panel and stores the game id, and Init wires the buttons and the search
 * box. Friend rows write the picked user id back through ChangeFriend before the play-with-friend
 * button sends the request.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BattleNode : Node
{
    #region 成员

    public GameObject main;
    public GameObject selectModePnl;
    public GameObject selectGamePnl;
    public GameObject selectFriendPnl;

    public GameObject btnClose2;
    public GameObject btnClose3;
    public GameObject btnPlayRandom;
    public GameObject btnPlayFriend;
    public GameObject btnOpenSelectGame;
    public GameObject btnSelectFriend;

    public GameObject noFriendOb;

    //搜索
    public InputField inpSearchFriend;

    public Text gameNameTxt;
    public Image gameImg;

    public Transform friendsParent;
    public Transform followsParent;
    public BattleFriendItem battleFriendItemPf;

    public SelectHardContrl selectHardContrl;

    private int gameId;
    private string friendUserId;
    #endregion

    #region 事件
    /// <summary>
    /// Opens the node through NodeManager, then sets gameId, name and image. The buttons read
    /// gameId only when clicked, so it is set before any press can happen.
    /// </summary>
    public static void OpenBattleNode(int gameId)
    {
        BattleNode node = NodeManager.OpenFloatNode<BattleNode>();
        node.gameId = gameId;
        node.gameNameTxt.text = GameManager.Instance.GetGameName(gameId.ToString());
        node.gameImg.sprite = GameManager.Instance.GetGameDisPlay(gameId.ToString());
    }

    public override void Init()
    {
        base.Init();
        BindListener();

        selectHardContrl.ReflushLevelConfigInfo(true);

        // Every edit filters both lists by the same text, each under its own parent.
        inpSearchFriend.onValueChanged.AddListener((string input) =>
        {
            ShowSearchResult(friendsParent, input);
            ShowSearchResult(followsParent, input);
        });
    }

    private void BindListener()
    {
        UGUIEventListener.Get(btnPlayRandom, "BtnClick").onClick = (a) =>
        {
            MatchManager.Instance.MatchBattle(GameBattleType.BATTLE, gameId);
        };

        UGUIEventListener.Get(btnPlayFriend, "BtnClick").onClick = BtnPlayFriendClick;

        // Swaps the mode panel for the game panel and marks GameManager's battle type as a friends
        // battle before any friend is picked.
        UGUIEventListener.Get(btnOpenSelectGame, "BtnClick").onClick = (a) =>
        {
            selectModePnl.SetActive(false);
            selectGamePnl.SetActive(true);

            GameManager.Instance.gameBattleType = GameBattleType.FRIENDS_BATTLE;
        };

        // Builds the friend rows first, then swaps the game panel for the friend panel.
        UGUIEventListener.Get(btnSelectFriend, "BtnClick").onClick = (a) =>
        {
            GetFriendsAndMyFollows();
            selectGamePnl.SetActive(false);
            selectFriendPnl.SetActive(true);
        };

        UGUIEventListener.Get(btnClose2, "BtnClick").onClick = (a) =>
        {
            Close();
        };
        UGUIEventListener.Get(btnClose3, "BtnClick").onClick = (a) =>
        {
            Close();
        };
    }

    /// <summary>
    /// Does nothing until a row has been clicked, because friendUserId stays empty until
    /// ChangeFriend runs. The current grade from GameManager goes along with the request.
    /// </summary>
    private void BtnPlayFriendClick(GameObject go)
    {
        if (!string.IsNullOrEmpty(friendUserId))
        {
            MatchManager.Instance.MathFriendBattle(gameId, friendUserId, GameManager.Instance.CurGameGrade);
        }
    }

    /// <summary>
    /// Keeps rows whose user id, nickname or phone contains the input as a substring. Inactive
    /// children are included so that rows hidden by an earlier search can reappear. For example,
    /// input "ab" keeps a row whose nick is "xabc".
    /// </summary>
    private void ShowSearchResult(Transform parent, string input)
    {
        List<BattleFriendItem> items = new List<BattleFriendItem>(parent.GetComponentsInChildren<BattleFriendItem>(true));
        List<BattleFriendItem> rightItems = new List<BattleFriendItem>();

        for (int i = 0; i < items.Count; i++)
        {
            FriendlyInfo info = items[i].friendInfo;
            bool isUserIdOk = info.userId.IndexOf(input) >= 0;
            bool isNextOk = info.nick.IndexOf(input) >= 0;
            bool isPhoneOk = info.phone.IndexOf(input) >= 0;

            //搜索条件符合//
            if (isUserIdOk || isNextOk || isPhoneOk)
            {
                rightItems.Add(items[i]);
            }
        }
        // When every row matched, all rows are activated. Otherwise each row's active state
        // follows whether it is in rightItems.
        if (rightItems.Count != items.Count)
        {
            items.ForEach((item) =>
            {
                item.gameObject.SetActive(rightItems.Contains(item));
            });
        }
        else
        {
            items.ForEach((item) =>
            {
                item.gameObject.SetActive(true);
            });
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// Instantiates one row per online friend under friendsParent and one per online follow under
    /// followsParent. The no-friend placeholder depends on the friend list only.
    /// </summary>
    public void GetFriendsAndMyFollows()
    {
        List<FriendlyInfo> onlineFriends = FriendManager.Instance.GetOnlineFriends();

        for (int i = 0; i < onlineFriends.Count; i++)
        {
            BattleFriendItem item = Instantiate(battleFriendItemPf, friendsParent);
            item.Init(onlineFriends[i]);
        }

        noFriendOb.SetActive(onlineFriends.Count == 0);

        List<FriendlyInfo> onlineFollows = FriendManager.Instance.GetOnlineMyFollows();

        for (int i = 0; i < onlineFollows.Count; i++)
        {
            BattleFriendItem item = Instantiate(battleFriendItemPf, followsParent);
            item.Init(onlineFollows[i]);
        }
    }

    public void ChangeFriend(string userId)
    {
        friendUserId = userId;
    }

    /// <summary>
    /// Defers base.Close until the scale animation on main finishes, by way of scaleEndAction.
    /// </summary>
    public override void Close(bool isOpenLast = true)
    {
        CommonAnimation ca = main.GetComponent<CommonAnimation>();
        if (ca)
        {
            ca.scaleEndAction = () =>
            {
                base.Close(isOpenLast);
            };

            ca.Play();
        }
    }
    #endregion
}
