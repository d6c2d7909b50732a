/*
 * A floating popup for an incoming PK invitation. OpenFriendPkNode opens the node through
 * NodeManager, stores the message, and fills the inviter text, game name, difficulty and game
 * image, with game data looked up by pkGameId as a string. Agree and reject both go through
 * ResponsePk. It sends USER_OPERATE_PK_MESSAGE_C2S with the choice and the message's game and
 * sender fields, then closes the node.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;

public class FriendPkNode : Node
{
    /// <summary>
    /// 接受PK的按钮
    /// </summary>
    public GameObject btnAgree;
    /// <summary>
    /// 拒绝PK的按钮
    /// </summary>
    public GameObject btnReject;

    public Text pkInfoTxt;
    public Text gameNameTxt;
    public Text gameDifficultTxt;
    public Image gameImg;

    /// <summary>
    /// Set by OpenFriendPkNode; ResponsePk reads it, so a button press needs the node to have been
    /// opened that way.
    /// </summary>
    private UserMessage message;

    public override void Init()
    {
        base.Init();
        UGUIEventListener.Get(btnAgree, "BtnClick").onClick = (go) =>
            {
                ResponsePk(true);
            };
        UGUIEventListener.Get(btnReject, "BtnClick").onClick = (go) =>
            {
                ResponsePk(false);
            };
    }

    public static void OpenFriendPkNode(UserMessage userMessage)
    {
        FriendPkNode friendPk = NodeManager.OpenFloatNode<FriendPkNode>();
        friendPk.message = userMessage;
        friendPk.pkInfoTxt.text = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("601000009"), userMessage.nick);
        friendPk.gameNameTxt.text = GameManager.Instance.GetGameName(userMessage.pkGameId.ToString());
        friendPk.gameDifficultTxt.text = userMessage.gameDifficult.ToString();
        friendPk.gameImg.sprite = GameManager.Instance.GetGameDisPlay(userMessage.pkGameId.ToString());
    }

    private void ResponsePk(bool agree)
    {
        // Echoes the invitation's grade, game id, sender and messageId, so the server can match
        // the answer to the message.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.USER_OPERATE_PK_MESSAGE_C2S,
            userOperatePKMessage_C2S = new UserOperatePKMessage_C2S
            {
                gameGrade = message.gameGrade,
                gameId = message.pkGameId,
                pkUserId = message.userId,
                isAccept = agree,
                messageId = message.messageId
            }
        }, false);
        // Closes right after sending, so each popup sends at most one answer.
        Close(true);
    }
}
