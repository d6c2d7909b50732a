/*
 * One collapsible section of the friend list, holding a single FriendlyType. The arrow's z
 * rotation marks the state: 0 means open and 90 means closed. Opening either asks the server for
 * the next page, when FriendManager holds no friends of this type, or passes the cached friends to
 * the parent FriendListPnl, which calls back into RefreshItemList. Rows are pooled in
 * allFriendItems and reused by index. After each change a coroutine waits and then grows the panel
 * to fit the list, capped at maxHeight.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class FriendTypeItem : MonoBehaviour {

    public GameObject tabTitle;
    public GameObject arrow;
    public GameObject loadingItem;

    public FriendItem friendItemPf;
    public RectTransform rtfPnl;
    public RectTransform rtfListParent;
    public Text onlineCountTxt;
    public ScrollRect listScrollRect;

    public FriendlyTabType friendlyTabType;
    public FriendlyType friendType;
    /// <summary>
    /// Page size sent with each list request.
    /// </summary>
    public int limit;

    /// <summary>
    /// allFriendCount and onlineCount are changed by RefreshOnlineCount, which AddFriendItem,
    /// DeleteFriendItem and FriendListPnl.ChangeOnlineStatu call.
    /// </summary>
    [HideInInspector]
    public int allFriendCount;
    [HideInInspector]
    public int onlineCount;

    public float maxHeight = 1122;
    /// <summary>
    /// Collapsed panel height, read in Awake before any resizing; Close returns the panel to it.
    /// </summary>
    private float defaultHeight;
    /// <summary>
    /// Starts at 0, so the first request asks for page 1.
    /// </summary>
    private int currentPage;

    private List<FriendItem> allFriendItems = new List<FriendItem>();
    
    void Awake()
    {
        defaultHeight = rtfPnl.rect.height;
    }

    // Use this for initialization
    void Start ()
    {
        // Only the FRIEND section loads on start; other sections wait for their tab to be clicked.
        if (friendType == FriendlyType.FRIEND)
        {
            RefreshFriendsList();
        }

        onlineCountTxt.gameObject.SetActive(friendlyTabType == FriendlyTabType.TAB_FRIEND);

        UGUIEventListener.Get(tabTitle, "BtnClick").onClick = (go) => {

            // A z of 0 is set only by RefreshFriendsList, so this click collapses an open section;
            // any other angle reopens it.
            if (arrow.transform.localEulerAngles.z == 0)
            {
                Close();
            }
            else
            {
                RefreshFriendsList();
            }
        };
	}

    /// <summary>
    /// The copy takes the template's name, so it can be found by the same name as the template.
    /// </summary>
    private void ShowLoadingItem()
    {
        GameObject _loadingItem = Instantiate(loadingItem, rtfListParent);
        _loadingItem.name = loadingItem.name;
        loadingItem.transform.SetAsLastSibling();
    }

    public void RefreshOnlineCount(int allCount, int onlineCount)
    {
        this.allFriendCount = allCount;
        this.onlineCount = onlineCount;
        // The label reads online over total, for example "3/10" for 3 of 10 friends online.
        onlineCountTxt.text = onlineCount + "/" + allCount;
    }

    private void RefreshFriendsList()
    {
        arrow.transform.localEulerAngles = Vector3.zero;

        // An empty cache sends a request for page currentPage + 1. The indexer throws if the
        // dictionary has no entry for friendType.
        if (FriendManager.Instance.friends[friendType].Count == 0)
        {
            MessageProcessor.SendMessage(new Msg_C2S() { 
                protoId = ProtoId.GET_FRIENDLY_LIST_C2S,
                getFriendlyList_C2S = new GetFriendlyList_C2S() {
                    currentPage = currentPage + 1,
                    limit = limit, 
                    type = friendType,
                    friendlyTabType = friendlyTabType
                }
            });
        }
        else
        {
            // Going through the parent lets it collapse whichever section was open before.
            transform.parent.GetComponent<FriendListPnl>().RefreshFriendList(FriendManager.Instance.friends[friendType], friendType, currentPage);
        }
    }

    public void RefreshItemList(Dictionary<string, FriendlyInfo> friends, int targetPage)
    {
        // Stale pages are dropped. With currentPage at 2, a page-1 refresh does nothing, while a
        // page-2 refresh still redraws, which is how cached friends are shown again.
        if (targetPage < currentPage)
        {
            return;
        }

        rtfListParent.gameObject.SetActive(true);

        // Every row is hidden first; the loop then re-initialises the rows for friends in the
        // dictionary.
        UIUtils.SetAllChildrenActive(rtfListParent, false);

        // An empty dictionary leaves currentPage unchanged, so a later request asks for the same
        // page again.
        if (friends.Count > 0)
        {
            currentPage = targetPage;
        }

        int index = 0;
        foreach (var item in friends.Values)
        {
            // index counts from 1 in dictionary order. AddFriendItem reuses pooled row [index]
            // when the pool is larger than index, and creates a new row otherwise.
            index++;

            if (!IsExist(item))
            {
                AddFriendItem(item, friendlyTabType, index);
            }
        }

        // StartCoroutine fails on an inactive object, so a hidden section is not resized.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(RefreshPnl());
        }
    }

    private IEnumerator RefreshPnl()
    {
        // The wait lets the layout update the list's height before it is read.
        yield return GlobalVariableUtils.FrameWait;
        // For example, a 400 high list plus a 120 default gives 520, while 1100 plus 120 gives
        // 1220, which is capped to 1122.
        float height = rtfListParent.rect.height + defaultHeight;
        if (height > maxHeight)
        {
            height = maxHeight;
        }
        rtfPnl.sizeDelta = new Vector2(rtfPnl.rect.width, height);
        // Rebuilding the parent's vertical layout moves the sibling sections to fit the new
        // height.
        gameObject.GetComponentInParent<VerticalLayoutGroup>().SetLayoutVertical();
    }

    /// <summary>
    /// Matching is by userId. A match also re-initialises that row with the fresh info, so callers
    /// get an update as a side effect.
    /// </summary>
    private bool IsExist(FriendlyInfo info)
    {
        for (int i = 0; i < allFriendItems.Count; i++)
        {
            if (allFriendItems[i].friendInfo.userId == info.userId)
            {
                allFriendItems[i].Init(info, friendlyTabType);
                return true;
            }
        }
        return false;
    }

    public void AddFriendItem(FriendlyInfo fi, FriendlyTabType friendlyTabType, int index = int.MaxValue)
    {
        FriendItem item;

        // With the default index of int.MaxValue this test is never true, so a direct call always
        // creates a new row.
        if (allFriendItems.Count > index)
        {
            item = allFriendItems[index];
            item.Init(fi, friendlyTabType);
        }
        else
        {
            item = Instantiate(friendItemPf, rtfListParent);
            item.Init(fi, friendlyTabType);
            allFriendItems.Add(item);
        }

        // Online rows move to the top and offline rows to the bottom.
        if (fi.isOnline)
        {
            item.transform.SetAsFirstSibling();
        }
        else
        {
            item.transform.SetAsLastSibling();
        }

        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(RefreshPnl());
        }

        // Every call raises the total by one, and the online count by one if the friend is online,
        // whether the row was reused or newly made.
        RefreshOnlineCount(allFriendCount + 1, onlineCount + (fi.isOnline ? 1 : 0));
    }

    public FriendItem DeleteFriendItem(string userId)
    {
        Transform friendTransform = rtfListParent.Find(userId);
        if (friendTransform)
        {
            FriendItem friendItem = friendTransform.GetComponent<FriendItem>();
            allFriendItems.Remove(friendItem);
            // Destroy takes effect at the end of the frame, so friendItem can still be read below
            // for the count and for the return value.
            Destroy(friendTransform.gameObject);

            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(RefreshPnl());
            }

            // The online count drops only if the row's online marker is active. For example, with
            // 10 friends and 4 online, deleting an online friend leaves 9 and 3.
            RefreshOnlineCount(allFriendCount - 1, onlineCount + (friendItem.online.activeSelf? - 1 : 0));
            return friendItem;
        }

        return null;
    }

    public void Close()
    {
        // Collapsing sets the arrow to 90, hides the list, restores the default height and relays
        // out the sibling sections.
        arrow.transform.localEulerAngles = Vector3.forward * 90;
        rtfListParent.gameObject.SetActive(false);
        rtfPnl.sizeDelta = new Vector2(rtfPnl.rect.width, defaultHeight);
        gameObject.GetComponentInParent<VerticalLayoutGroup>().SetLayoutVertical();
    }
}
