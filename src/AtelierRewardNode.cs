/*
 * Shows a floating reward panel for a server reward message. The static entry point opens a
 * CommonRewardNode and clones its item prefab once per reward under the item parent. It then fills
 * each clone through CommonRewardItem.Init with the prop's icon, name and count. The title is
 * looked up by its localized text id and is formatted with the message's title parameters when
 * there are any. Nothing is opened while the current page is a GamePageBase.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using protocol;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class CommonRewardItem : MonoBehaviour
{
    public Text propNameTxt, numTxt;
    public Image propIcon;
    public void Init(Sprite icon, string name, int num)
    {
        propIcon.sprite = icon;
        propNameTxt.text = name;
        // The count gets a "×" prefix, so num 3 is shown as "×3".
        numTxt.text = "×" + num;
    }
}

[Hotfix(HotfixFlag.Stateless)]
public class CommonRewardNode : Node
{
    public Text titleTxt;
    public CommonRewardItem itemPf;
    public Transform itemParent;

    //静态方法，打开此界面调用此方法
    public static void ShowRewardPnl(Msg_S2C msg)
    {
        // The check runs before OpenFloatNode, so in this case neither a node nor any items are
        // created.
        if (PageManager.Instance.CurrentPage is GamePageBase)
        {
            return;
        }

        var node = NodeManager.OpenFloatNode<CommonRewardNode>();

        for (int i = 0; i < msg.rewardList_S2C.reward.Count; i++)
        {
            CommonReward reward = msg.rewardList_S2C.reward[i];

            string name = PropManager.Instance.GetPropName(reward.itemId.ToString());
            Sprite icon = PropManager.Instance.GetIcon(reward.itemId.ToString(), reward.itemType.ToString());
            // Clones are added in reward-list order, and each is filled right after it is
            // instantiated.
            var item = Instantiate(node.itemPf, node.itemParent);
            item.Init(icon, name, reward.num);
        }

        string[] titleStr = msg.rewardList_S2C.titleParam.ToArray();

        // When the title has parameters, it is formatted with all of them. With none, the raw
        // localized title is used.
        if (titleStr.Length > 0)
        {
            // The cast makes the string array bind as the format argument list, so {0}, {1} and so
            // on take successive title parameters.
            node.titleTxt.text = string.Format(MultilingualManager.Instance.GetTextDescribeFromId(msg.rewardList_S2C.title), (object[])titleStr);
        }
        else
        {
            node.titleTxt.text = MultilingualManager.Instance.GetTextDescribeFromId(msg.rewardList_S2C.title);
        }
    }
}
