/*
 * Sends a friend search for the typed text and lists the results. Clicking btnFind sends
 * FIND_FRIEND_C2S and shows the finding indicator. Refresh is handed a typed list of FriendlyInfo;
 * for the FIND type it rebuilds the results from copies of findItemPf and hides the indicator
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;
using System.Collections.Generic;

public class FriendSearchPnl : MonoBehaviour {

    public GameObject btnFind;
    public GameObject finding;

    public InputField inpFindRequirement;

    public Transform findResultParent;
    public FriendFindItem findItemPf;

    private void Start()
    {
        UGUIEventListener.Get(btnFind, "BtnClick").onClick = GetTargetTypeFriend;
    }
    
    /// <summary>
    /// Empty input sends nothing, so the indicator stays as it was. The GameObject parameter lets
    /// this method serve directly as the click handler.
    /// </summary>
    private void GetTargetTypeFriend(GameObject go = null)
    {
        if (string.IsNullOrEmpty(inpFindRequirement.text))
        {
            return;
        }
        finding.SetActive(true);
        MessageProcessor.SendMessage(new Msg_C2S()
            {
                protoId = ProtoId.FIND_FRIEND_C2S,
                findFriend_C2S = new FindFriend_C2S()
                {
                    text = inpFindRequirement.text,
                    type = FriendlyType.FIND
                }
            });
    }

    public void Refresh(FriendlyType type, List<FriendlyInfo> friendlyInfos)
    {
        // Any type other than FIND is ignored, so a reply for another type leaves the shown
        // results and the indicator untouched.
        if (type == FriendlyType.FIND)
        {
            // Old results are destroyed first, so each search replaces the previous list instead
            // of appending to it.
            UIUtils.DestroyChildren(findResultParent);
            for (int i = 0; i < friendlyInfos.Count; i++)
            {
                FriendFindItem item = Instantiate(findItemPf, findResultParent);
                item.Init(friendlyInfos[i]);
            }
            finding.SetActive(false);
        }
    }
}
