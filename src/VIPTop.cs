/*
 * Shows the player's VIP level and the progress toward the next level, with a pay button that
 * opens the store on its diamond package tab.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol; 
using LitJson;
using XLua;

[Hotfix]
public class VIPTop : MonoBehaviour {
    public VIPNode vipNode;

    public Text currentVipLevel;
    public Text tipText;
    public GameObject payBtn;
    public Slider viplevelSlider;

    private int vipMaxLevel;
    private void Awake()
    {

        UGUIEventListener.Get(payBtn, "BtnClick").onClick = PayBtnClick;
      
    }

    private void PayBtnClick(GameObject go)
    {
        NodeManager.OpenNode<StoreNode>();
        StoreNode storeNode = NodeManager.OpenNode<StoreNode>();
        // The store tab is set only when OpenNode returns a node.
        if (storeNode)
        {
            storeNode._baseType = BaseType.DIAMOND_PACKAGE_TYPE;
            storeNode.JudgePageStatus(BaseType.DIAMOND_PACKAGE_TYPE);
        }
    }
    public void InitVipTopData( int vip, double payCount, double progress, double remainderPayCount)//计算vip等级进度
    {
        JsonData vipconfigJson = BundleManager.Instance.GetJsonData("vipconfig", "Common");
        string contentTips = MultilingualManager.Instance.GetTextDescribeFromId("350300003");
        // The maximum level is the number of config rows; e.g. with 10 rows, vip 8 shows progress
        // toward 9, while vip 9 or above shows the fixed top-level text with a full slider.
        vipMaxLevel = vipconfigJson.Count;
        if ((vip +1)< vipMaxLevel)
        {
            viplevelSlider.value = (float)progress;
            tipText.text = string.Format(contentTips, (remainderPayCount), (vip + 1));
        }
        else
        {
            tipText.text = "您当前已是VIP最高等级";
            viplevelSlider.value = 1;
        }

        if (vip >= vipMaxLevel)
        {

            viplevelSlider.value = 1;
        }


        // Level 0 is shown as plain VIP without a number.
        if (vip == 0)
        {
            currentVipLevel.text = "VIP";
        }
        else
        {
            currentVipLevel.text = string.Format("VIP{0}", vip);
        }
    }
}
