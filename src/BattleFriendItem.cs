/*
 * Shows one friend as a row in the battle node's friend picker. Init fills the texts and images
 * from a FriendlyInfo, and the click set up in Start passes the GameObject's name to
 * BattleNode.ChangeFriend.
 */
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BattleFriendItem : MonoBehaviour
{
    #region 成员

    public Text nickNameTxt;
    public Text ageTxt;
    public Image headImg;
    public Image sexImg;

    public BattleNode node;
    public FriendlyInfo friendInfo;
    #endregion

    #region 事件

    private void Start()
    {
        UGUIEventListener.Get(gameObject, "BtnClick").onClick = (a)=> 
        {
            node.ChangeFriend(gameObject.name);
        };
    }
    #endregion

    #region 方法

    public void Init(FriendlyInfo friendInfo)
    {
        this.friendInfo = friendInfo;
        // Naming the object by user id is what lets the click handler report the chosen friend
        // without another lookup.
        name = friendInfo.userId;

        RuntimeTool.LoadHeadImage(friendInfo.headImgUrl, headImg);
        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(friendInfo.nick, 13);
        nickNameTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);

        ageTxt.text = friendInfo.age;

        sexImg.sprite = RuntimeTool.GetSexSprite(friendInfo.sex);
    }
    #endregion
}
