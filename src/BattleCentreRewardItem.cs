/*
 * Fills one reward slot from a CommonReward: its icon, its count and, when the slot has a TextTip,
 * its tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;
using XLua;
[Hotfix]
public class BattleCentreRewardItem : MonoBehaviour {
    public Transform Item;
    public Image Icon;
    public Text Cnt;

    public void SetProperty(CommonReward commonReward)
    {
       Sprite sprite = PropManager.Instance.GetIcon(commonReward.itemId.ToString(), commonReward.itemType.ToString());
        // If no icon is found, the sprite already on the image stays.
        if (sprite != null)
            Icon.sprite = sprite;

        // The count rolls up as an animation only while a GamePageBase is current; elsewhere it is
        // set directly.
        if (PageManager.Instance.CurrentPage is GamePageBase)
        {
            TextUtils.NumRollAnimation(Cnt, commonReward.num, "F0");
        }
        else
        {
            Cnt.text = commonReward.num.ToString();
        }

        if (Item.GetComponent<TextTip>())
        {
            Item.GetComponent<TextTip>().tipContent =PropManager.Instance.GetPropTips(commonReward.itemId.ToString());
        }
    }
}
