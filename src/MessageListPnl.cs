/*
 * Routes player messages to child sections named by the integer value of UserMessageTypeEnum.
 * RefreshMessageList rebuilds one section and collapses the one refreshed before it. AddOneMessage
 * and DeleteOneMessage forward single changes to the section for that message's type.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class MessageListPnl : MonoBehaviour {

    private MessageTypeItem lastTypeItem;

    public void RefreshMessageList(Dictionary<string, UserMessage> messages, UserMessageTypeEnum messageType)
    {
        MessageTypeItem targetTypeItem = transform.Find(((int)messageType).ToString()).GetComponent<MessageTypeItem>();
        targetTypeItem.RefreshItemList(messages);

        // Only one refreshed section stays open through this path; reopening the same section does
        // not close it.
        if (lastTypeItem && lastTypeItem != targetTypeItem)
        {
            lastTypeItem.Close();
        }
        lastTypeItem = targetTypeItem;
    }

    public void AddOneMessage(UserMessage message)
    {
        // A missing child for the message's type makes Find return null, and the GetComponent call
        // then throws.
        MessageTypeItem targetTypeItem = transform.Find(((int)message.userMessageType).ToString()).GetComponent<MessageTypeItem>();
        targetTypeItem.AddOneMessage(message);
    }

    public void DeleteOneMessage(UserMessage message)
    {
        MessageTypeItem targetTypeItem = transform.Find(((int)message.userMessageType).ToString()).GetComponent<MessageTypeItem>();
        targetTypeItem.DeleteOneMessage(message);
    }
}
