/*
 * Routes friend-list data to the section panels under this object, where each child is named by
 * the integer value of a FriendlyType. RefreshFriendList fills one section and collapses the
 * section it refreshed before, if that was a different one. ChangeOnlineStatu updates a section's
 * online counter and the matching row's indicator.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;
using System.Collections.Generic;

public class FriendListPnl : MonoBehaviour
{

    private FriendTypeItem lastTypeItem;

    public void RefreshFriendList(Dictionary<string, FriendlyInfo> friends, FriendlyType friendlyType, int targetPage = 0)
    {
        // The enum's number is the child name, so a type with value 2 is looked up as child "2". A
        // missing child makes Find return null, and the GetComponent call then throws.
        FriendTypeItem targetTypeItem = transform.Find(((int)friendlyType).ToString()).GetComponent<FriendTypeItem>();
        targetTypeItem.RefreshItemList(friends, targetPage);

        // Unity's bool check on lastTypeItem is false before the first refresh and after that
        // component has been destroyed.
        if (lastTypeItem && lastTypeItem != targetTypeItem)
        {
            lastTypeItem.Close();
        }
        lastTypeItem = targetTypeItem;
    }

    public void ChangeOnlineStatu(FriendlyInfo info)
    {
        FriendTypeItem targetTypeItem = transform.Find(((int)info.friendlyType).ToString()).GetComponent<FriendTypeItem>();
        // The total stays the same and the online count moves by one. For example, 3 online
        // becomes 4 when a friend comes online and 2 when one goes offline.
        targetTypeItem.RefreshOnlineCount(targetTypeItem.allFriendCount, targetTypeItem.onlineCount + (info.isOnline ? 1 : -1));

        // The lookup expects row objects to be named by userId. If no row matches, only the
        // counter changes.
        Transform friendTransform = targetTypeItem.rtfListParent.Find(info.userId);
        if (friendTransform)
        {
            friendTransform.GetComponent<FriendItem>().ChangeOnLineStatu(info.isOnline);
        }
    }
}
