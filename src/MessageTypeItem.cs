/*
 * One collapsible section of the message list, holding a single message type. The tab toggles it:
 * a z rotation of 0 marks it open, and opening goes through the parent MessageListPnl so the
 * previous section collapses. Unlike the friend sections, rows are destroyed and rebuilt on every
 * refresh. newMessageTip shows whether there are messages, and a coroutine resizes the panel after
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class MessageTypeItem : MonoBehaviour {

    public FriendPkItem friendPkItemPf;
    public FriendFollowItem friendFollowItemPf;

    public GameObject tabTitle;
    public GameObject arrow;
    public GameObject newMessageTip;
    public RectTransform rtfPnl;
    public RectTransform rtfListParent;

    public UserMessageTypeEnum messageType;

    public float maxHeight = 1122;
    private float defaultHeight;

    void Awake()
    {
        defaultHeight = rtfPnl.rect.height;
    }

    // Use this for initialization
    void Start()
    {
        // The tip starts visible only if FriendManager already holds messages of this type.
        newMessageTip.SetActive(FriendManager.Instance.userMessages[messageType].Count > 0);
        
        UGUIEventListener.Get(tabTitle, "BtnClick").onClick = (go) => {
            if (arrow.transform.localEulerAngles.z == 0)
            {
                Close();
            }
            else
            {
                RefreshTargetTypeMessage();
            }
        };
    }

    private void RefreshTargetTypeMessage()
    {
        arrow.transform.localEulerAngles = Vector3.zero;
        transform.parent.GetComponent<MessageListPnl>().RefreshMessageList(FriendManager.Instance.userMessages[messageType], messageType);
    }
    
    public void RefreshItemList(Dictionary<string, UserMessage> messages)
    {
        rtfListParent.gameObject.SetActive(true);

        // There is no row pooling here; each refresh destroys all rows and creates new ones.
        UIUtils.DestroyChildren(rtfListParent);

        foreach (var item in messages.Values)
        {
            AddOneMessage(item);
        }

        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(RefreshPnl());
        }
    }

    private IEnumerator RefreshPnl()
    {
        yield return GlobalVariableUtils.FrameWait;
        // For example, a 300 high list plus a 120 default gives 420, and anything above 1122 is
        // capped.
        float height = rtfListParent.rect.height + defaultHeight;
        if (height > maxHeight)
        {
            height = maxHeight;
        }
        rtfPnl.sizeDelta = new Vector2(rtfPnl.rect.width, height);
        gameObject.GetComponentInParent<VerticalLayoutGroup>().SetLayoutVertical();
    }

    public void Close()
    {
        arrow.transform.localEulerAngles = Vector3.forward * 90;
        rtfListParent.gameObject.SetActive(false);
        rtfPnl.sizeDelta = new Vector2(rtfPnl.rect.width, defaultHeight);
        gameObject.GetComponentInParent<VerticalLayoutGroup>().SetLayoutVertical();
    }

    public void AddOneMessage(UserMessage message)
    {
        // ADDFRIEND messages get a follow row and PK messages a challenge row. Any other type adds
        // no row but still triggers a resize and turns the tip on.
        switch (message.userMessageType)
        {
            case UserMessageTypeEnum.ADDFRIEND:
                FriendFollowItem followItem = Instantiate(friendFollowItemPf, rtfListParent);
                followItem.Init(message);
                break;
            case UserMessageTypeEnum.PK:
                FriendPkItem pkItem = Instantiate(friendPkItemPf, rtfListParent);
                pkItem.Init(message);
                break;
            default:
                break;
        }
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(RefreshPnl());
        }
        // The tip is turned on for every added message, whatever its type.
        newMessageTip.SetActive(true);
    }

    public void DeleteOneMessage(UserMessage message)
    {
        // Deletion expects the row object to be named with the messageId; if none matches, nothing
        // is destroyed.
        Transform target = rtfListParent.transform.Find(message.messageId);
        if (target)
        {
            Destroy(target.gameObject);
        }
        // The tip follows FriendManager's count for this type, not the rows left in the panel.
        newMessageTip.SetActive(FriendManager.Instance.userMessages[message.userMessageType].Count > 0);
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(RefreshPnl());
        }
    }
}
