/*
 * Fills one shop entry from its config row and server data, and opens the payment panel for it
 * when its pay button is clicked. InitShopItem looks up the config for the item id and sets the
 * title, description, tip text, purchase cap, sort key and icon name. It then rebuilds the price
 * icons under the gold or diamond parent, chosen by the store node's base type. CommonItem must
 * run after InitShopItem, because it matches the stored icon name against the supplied sprites.
 * PayBtnClick passes this component to PayPanl.
 */
using System.Collections.Generic;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class CommonItemInfo : MonoBehaviour
{
    public StoreNode StoreNode;
    public Sprite costIconRMB;
    public Image _goodsSprite;
    public GameObject _goodsSpriteBtn;
    public Text goodsTitle;
    public Text goodsDescribe;
    public GameObject payBtn;
    public GameObject itemShowPayPfb;
    public Transform payGoldParent;
    public Transform payGemParent;
    public PayPanl PayPanl;
    [HideInInspector]
    public int shopItemId;
    [HideInInspector]
    public int goodsCount;
    [HideInInspector]
    public int BuyQuantityMax;
    [HideInInspector]
    public int Seqencing;

    [HideInInspector]
    public List<ShopPayMethod> payPanlList = new List<ShopPayMethod>();

    /// <summary>
    /// Icon name read from the config by InitShopItem and matched against sprite names by
    /// CommonItem.
    /// </summary>
    string spriteName;

    // refresh text tip content
    private string textTipContent;


    private void Start() {
    	UGUIEventListener.Get(payBtn, "BtnClick").onClick = PayBtnClick;
    }

    void PayBtnClick(GameObject go){
        PayPanl.gameObject.SetActive(true);
        // The panel is activated before it is filled. The open animation then plays forward with
        // its end callback cleared, so a callback left from an earlier play does not run when this
        // one ends.
        PayPanl.ShowPayTypeInfo(this);
        PayPanl.InitPanlData(this);
        if (PayPanl.CommonAnimation) {
            PayPanl.CommonAnimation.isFoward = true;
            PayPanl.CommonAnimation.scaleEndAction = null;
            PayPanl.CommonAnimation.Play();
        }
    }

    /// <summary>
    /// Inits the shop item.
    /// </summary>
    /// <param name="shopItem">Shop item.</param>
    public void InitShopItem(ShopItem shopItem)
    {

        JsonData _config = PropManager.Instance.GetShopItemConfig(shopItem.shopItemId.ToString());
        shopItemId = shopItem.shopItemId;
    
        // With no config row, the text, cap, sort key and icon name keep their previous values,
        // but the price list below is still rebuilt.
        if (_config != null) {
            Seqencing = int.Parse(_config["Sequencing"].ToString());

            goodsTitle.text = MultilingualManager.Instance.GetTextDescribeFromId(_config["ItemName"].ToString());

            var describe = MultilingualManager.Instance.GetTextDescribeFromId(_config["Describe"].ToString());

            var shopCount = PropManager.Instance.GetShopCount(shopItem.shopItemId);
            // The shop count fills the {0} slot of the localized text, and the same value also
            // fills the tip text.
            goodsDescribe.text = string.Format(describe, shopCount);

			var tipContent = MultilingualManager.Instance.GetTextDescribeFromId(_config["ItemTips"].ToString());
			textTipContent = string.Format(tipContent, shopCount);
			_goodsSprite.GetComponent<TextTip>().tipContent = textTipContent;

            BuyQuantityMax = int.Parse(_config["BuyQuantityMax"].ToString());
            spriteName = _config["ItemIcon"].ToString();
        }


        // Base types other than gold or diamond packages leave the price list untouched.
        if(StoreNode._baseType == BaseType.GOLD_PACKAGE_TYPE){
			ShopPayMethodList(shopItem.shopPayMethod, payGoldParent);
		}else if (StoreNode._baseType == BaseType.DIAMOND_PACKAGE_TYPE) {
			ShopPayMethodList(shopItem.shopPayMethod, payGemParent);
		}
    }


    /// <summary>
    /// Commons the item.
    /// </summary>
    /// <param name="commonItem">Common item.</param>
    /// <param name="itemSprite">Item sprite.</param> 
    public void CommonItem(CommonItem commonItem, Sprite[] itemSprite){
    	goodsCount = commonItem.num;
        // Every sprite is checked, so the last one whose name matches wins; with no match the
        // image keeps its current sprite.
        for (int i = 0; i < itemSprite.Length; i++)
        {
            if (spriteName == itemSprite[i].name)
            {
                _goodsSprite.sprite = itemSprite[i];
            }
        }
    }

    /// <summary>
    /// Shops the pay method list.
    /// </summary>
    /// <param name="shopPayMethods">Shop pay methods.</param>
    /// <param name="parent">Parent.</param>
    public void ShopPayMethodList(List<ShopPayMethod> shopPayMethods, Transform parent){
        for (int i = 0; i < parent.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so childCount stays fixed while this
            // loop runs.
            Destroy(parent.GetChild(i).gameObject);
        }

    	for (int i = 0; i < shopPayMethods.Count; i++)
    	{ 
			GameObject payType = Instantiate(itemShowPayPfb);
			payType.transform.SetParent(parent, false);
        	ShopPayMethod(payType, shopPayMethods[i]);
            payPanlList = shopPayMethods;
    	}
    }

    /// <summary>
    /// Shops the pay method.
    /// </summary>
    /// <param name="payType">Pay type.</param>
    /// <param name="shopPayMethod">Shop pay method.</param>
    private void ShopPayMethod(GameObject payType, ShopPayMethod shopPayMethod){
    	// The pay prefab is expected to hold the icon Image as child 0 and the price Text as child
    	// 1.
    	payType.transform.GetChild(0).GetComponent<Image>().sprite = GetItemIcon(shopPayMethod.payId);
    	payType.transform.GetChild(1).GetComponent<Text>().text = shopPayMethod.unitPrice.ToString();		
    }

    public Sprite GetItemIcon(int _propId)
    {
        // Pay id 0 uses the inspector RMB sprite, ids 1 to 3 map to fixed IconManager keys, and
        // any other id returns null, which leaves the Image without a sprite.
        switch (_propId)
        {
            case 0:
                return costIconRMB;
            case 1:
                return IconManager.Instance.GetIconSprite("0");
            case 2:
                return IconManager.Instance.GetIconSprite("1");
            case 3:
                return IconManager.Instance.GetIconSprite("17");
            default:
                return null;
        }
    }

}
