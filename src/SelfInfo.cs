/*
 * Displays the player's own head, title line and signature from UserInfoModel. Refresh draws the
 * display once and subscribes to the model's change event so that later updates redraw it.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class SelfInfo:MonoBehaviour
{
    public RoleHead RoleHead;

    public void Refresh()
    {
        // Unity's overloaded bool check makes the handler skip redrawing once this component is
        // destroyed. Each Refresh call adds another handler.
        UserInfoModel.Instance.userInfoChange += (userInfo) =>
        {
            if (this)
                RefreshSelfInfo(userInfo);
        };
        RefreshSelfInfo(UserInfoModel.Instance);
    }

    public void RefreshSelfInfo(UserInfoModel userInfo)
    {
        // The name level goes into a localized template, is appended to the name, and is then
        // prefixed with a localized label.
        var starsString = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), userInfo.currentNameLevel);
        var NameAndStars = string.Format("{0} {1}", userInfo.currentName, starsString);
        var temp = string.Format("{0}：{1}", MultilingualManager.Instance.GetTextDescribeFromId("250300026"), NameAndStars);
        RoleHead.ShowHead(temp, userInfo.vipLevel, userInfo.userId,userInfo.nick, userInfo.headImg, userInfo.battleLevel, userInfo.sex);
        RoleHead.GetSign(userInfo.personalitySignature);
    }
}
