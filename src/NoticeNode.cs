/*
 * Scrolls text notices across a strip, one at a time. ShowNotice turns a server notice into text
 * and passes it to PlayNewNotice. PlayNewNotice sizes a new item, sets its path and duration, and
 * queues it. PlayNotice polls the queue once per second. Each item dequeues itself when its
 * movement ends, which lets the next one start.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

[XLua.Hotfix]
public class NoticeNode: Node
{
    public float noticeMoveSpeed = 50;
    public Transform noticeGroup;
    public CommonAnimation noticeItemPf;

    Queue<CommonAnimation> allNoticeCa = new Queue<CommonAnimation>();
    /// <summary>
    /// Set while this node plays its notices, so a second coroutine is never started on it; a node
    /// destroyed mid-notice takes its flag with it.
    /// </summary>
    bool isPlaying = false;

    public IEnumerator PlayNotice()
    {
        isPlaying = true;
        CommonAnimation ca = null;
        while (allNoticeCa.Count > 0)
        {
            // A new head of the queue means the last item finished its path and removed itself.
            // The old item is destroyed and the new head starts playing.
            if (ca == null || !ca.Equals(allNoticeCa.Peek()))
            {
                if (allNoticeCa.Count > 0)
                {
                    if (ca != null) { Destroy(ca.gameObject); }
                    ca = allNoticeCa.Peek();
                    ca.Play();
                }
            }
            // Uses real time, so the polling continues even when the game's time scale is zero.
            yield return new WaitForSecondsRealtime(1.0f);
        }
        isPlaying = false;
        // The last item is not destroyed in the loop; it goes with the node when the node closes.
        Close(false);
    }

    public static void ShowNotice(protocol.Msg_S2C msg)
    {
        var notice_S2C = msg.notice_S2C;

        string showContent = null;
        // Score notices fill a localized template with the nickname, game name and score. System
        // notices show their content as sent. Any other type shows nothing.
        switch (notice_S2C.noticeType)
        {
            case protocol.NoticeType.NEW_SCORE:
                // 恭喜{0}玩家在{1}游戏中获得{2}分值
                var desc = MultilingualManager.Instance.GetTextDescribeFromId("450600033");
                showContent = string.Format(desc, notice_S2C.nickName, GameManager.Instance.GetGameName(notice_S2C.gameId.ToString()), notice_S2C.score);
                var nn = NodeManager.OpenFloatNode<NoticeNode>();
                nn.PlayNewNotice(showContent);
                break;
            case protocol.NoticeType.SYSTEM_NOTICE:
                var nn2 = NodeManager.OpenFloatNode<NoticeNode>();
                nn2.PlayNewNotice(notice_S2C.content);
                break;
        }
    }

    public void PlayNewNotice(string content)
    {
        var item =  Instantiate(noticeItemPf,noticeGroup).GetComponent<CommonAnimation>();
        item.transform.localPosition = item.pointList[0];
        item.GetComponent<Text>().text = content;
        // The item is made exactly as wide as its text, so the distance below covers the whole
        // text.
        item.GetComponent<RectTransform>().sizeDelta = new Vector2(item.GetComponent<Text>().preferredWidth, item.GetComponent<RectTransform>().rect.height);
        // The item travels its own width plus the strip width, so it fully leaves the strip. For
        // example, a 300-wide text on a 700-wide strip travels 1000, which at speed 50 takes 20
        // seconds.
        var lenght = item.GetComponent<Text>().preferredWidth + noticeGroup.GetComponent<RectTransform>().rect.width;
        item.pointList.Add(item.pointList[0]+ Vector3.left * lenght);
        item.pointTime = lenght / noticeMoveSpeed;
        item.pointEndAction = () =>
        {
            allNoticeCa.Dequeue();
        };

        allNoticeCa.Enqueue(item);
        // Only the first notice starts the coroutine; later ones just join the queue.
        if (!isPlaying)
        {
            StartCoroutine(PlayNotice());
        }
    }
}
