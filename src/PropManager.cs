/*
 * Builds item icons from the "itemconfig" JSON and answers item name, icon, tip and price queries
 * against it. PropManager.CreateProp loads a PropBase prefab, looks up the item's row by type and
 * then by ID, and fills in the icon, count and background through PropBase's setters. The lookup
 * methods translate text fields through MultilingualManager and return null when no row matches.
 * PropManager.Init must run before any lookup, because the Instance getter does not load the
 * configuration.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using protocol;
using XLua;

/// <summary>
/// UI component for one item slot, configured by PropManager.CreateProp after the prefab is loaded.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class PropBase : MonoBehaviour
{
    public int Type;
    public int PropID;
    public Button Btn;
    public Mask PropMask;
    public Image Bg;
    public Image Bg1;
    public Image Icon;
    public Image Farme;
    public Text Cnt;
    private void Awake()
    {
        // Hides the count label until a count above one is set.
        SetCnt(0);
        UGUIEventListener.Get(gameObject, "BtnClick").onClick = OnClick;
    }

    void OnClick(GameObject go)
    {

    }

    public void IsClick(bool isClick)
    {
        Btn.interactable = isClick;
    }

    /// <summary>
    /// Turns the mask, both backgrounds and the frame on or off together.
    /// </summary>
    public void IsPake(bool isPacke)
    {
        PropMask.enabled = isPacke;
        Bg1.enabled = isPacke;
        Bg.enabled = isPacke;
        Farme.enabled = isPacke;
    }

    public void IsShowCnt(bool _res)
    {
        Cnt.gameObject.SetActive(_res);
    }

    public void SetIcon(string _iconID)
    {
        Icon.sprite = IconManager.Instance.GetIconSprite(_iconID);
    }

    /// <summary>
    /// Counts of one or less hide the label: 1 shows nothing, 5 shows "5".
    /// </summary>
    public void SetCnt(int _num)
    {
        if (_num <= 1)
        {
            IsShowCnt(false);
        }
        else
        {
            Cnt.text = _num.ToString();
            IsShowCnt(true);
        }
    }

    /// <summary>
    /// 设置背景颜色
    /// </summary>
    /// <param name="bgColor">颜色rgba值（格式：255,255,255,255）</param>
    public void SetBgColor(string bgColor)
    {
        if (bgColor == null)
            return;
        // Each of the four comma-separated parts is divided by 255: "255,128,0,255" gives roughly
        // (1, 0.502, 0, 1).
        var rgba = bgColor.Split(',');
        Color color = new Color(float.Parse(rgba[0]) / 255f, float.Parse(rgba[1]) / 255f,
            float.Parse(rgba[2]) / 255f, float.Parse(rgba[3]) / 255f);
        Bg.color = color;
    }
}

[Hotfix(HotfixFlag.Stateless)]
public class PropManager : MonoBehaviour
{
    private static PropManager _instance = null;

    public static PropManager Instance
    {
        get
        {
            if (_instance == null)
            {
                var Go = new GameObject();
                _instance = Go.AddComponent<PropManager>();
                Go.name = _instance.GetType().ToString();
                DontDestroyOnLoad(Go);
            }
            return _instance;
        }
    }

    /// <summary>
    /// Stays null until Init is called.
    /// </summary>
    private JsonData GameItemConfig;

    public void Init()
    {
        GameItemConfig = BundleManager.Instance.GetJsonData("itemconfig", "Common");
    }

    public PropBase CreateProp(CommonReward _Reward, Transform parent = null, bool isShowCnt = true, bool isClick = false, bool isPacke = false, string bgColor = null)
    {
        PropBase _prop = null;
        // Zero or negative amounts produce no icon and return null.
        if (_Reward.num <= 0)
            return _prop;
        // Finds the rows for the item type first, then narrows them to the item ID; only a failed
        // type lookup is logged.
        JsonData _config = MiscUtils.MathJsonByIndex(GameItemConfig, ((int)_Reward.itemType).ToString(), 1, true);
        if (_config != null)
        {
            _config = MiscUtils.MathJsonByIndex(_config, ((int)_Reward.itemId).ToString(), 0, false);
            if (_config != null)
            {
                GameObject _item = BundleManager.Instance.GetGameObject("PropBase", "Common");
                if (parent != null)
                {
                    // Parents without keeping world position, copies the parent's size and centres
                    // the item in it.
                    _item.transform.SetParent(parent, false);
                    _item.transform.GetComponent<RectTransform>().sizeDelta = parent.GetComponent<RectTransform>().sizeDelta;
                    _item.transform.localPosition = Vector3.zero;
                }
                _prop = _item.GetComponent<PropBase>();
                _prop.Type = (int)_Reward.itemType;
                _prop.PropID = (int)_Reward.itemId;
                _prop.IsClick(isClick);
                if (isShowCnt)
                {
                    _prop.SetCnt(_Reward.num);
                }
                else
                {
                    // Passing 1 hides the count label even when the reward carries a larger
                    // amount.
                    _prop.SetCnt(1);
                }
                _prop.IsPake(isPacke);
                _prop.SetIcon(_config["ItemIconID"].ToString());
            }
        }
        else
        {
            UIUtils.Log("无法找到对应道具信息，请检查！" + _Reward.itemId);
        }

        return _prop;
    }

    /// <summary>
    /// 获取物品配置
    /// </summary>
    /// <param name="ItemID">道具ID</param>
    /// <returns>物品配置</returns>
    public JsonData GetItemConfig(string ItemID)
    {
        // Matches by the "ItemId" field rather than by index.
        return MiscUtils.MathJsonByIndex(GameItemConfig, ItemID, "ItemId", false);
    }

    /// <summary>
    /// 获得道具名称
    /// </summary>
    /// <param name="_propID">道具ID</param>
    /// <returns></returns>
    public string GetPropName(string _propID)
    {
        var config = MiscUtils.MathJsonByIndex(GameItemConfig, _propID, 0, true);
        if(config != null)
        {
            // Several rows may match; only the first is used.
            config = config[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(config["ItemName"].ToString());
        }
        return null;
    }

    /// <summary>
    /// 获得道具图片
    /// </summary>
    /// <param name="_propId">道具ID</param>  
    /// <param name="_propType">道具类别</param>
    /// <returns></returns>
    public Sprite GetIcon(string _propId, string _propType)
    {
        // Uses the same type-then-ID lookup as CreateProp.
        var config = MiscUtils.MathJsonByIndex(GameItemConfig, _propType, 1, true);
        if (config != null)
        {
            config = MiscUtils.MathJsonByIndex(config, _propId, 0, false);
            if (config != null)
            {
                return IconManager.Instance.GetIconSprite(config["ItemIconID"].ToString());
            }
        }
        return null;
    }

    /// <summary>
    /// 获得道具配置
    /// </summary>
    /// <param name="ItemID">道具ID</param>
    public JsonData GetShopItemConfig(string ItemID)
    {
        // Loads the shop table from the bundle on every call instead of caching it.
        JsonData config = BundleManager.Instance.GetJsonData("ShopConfig", "Common");
        return MiscUtils.MathJsonByIndex(config, ItemID, "ItemId", false);
    }

    /// <summary>
    /// 获取道具售出假价格
    /// </summary>
    /// <param name="itemId">道具Id</param>
    /// <returns>假价格</returns>
    public string GetShopCount(int itemId)
    {
        var propCfg = MiscUtils.MathJsonByIndex(GameItemConfig, itemId.ToString(), 0, true);
        if (propCfg != null)
        {
            propCfg = propCfg[0];
            // Returns the second comma-separated part of ItemInfo from the first matching row.
            string[] purchaseInfo = propCfg["ItemInfo"].ToString().Split(',');
            return purchaseInfo[1];
        }
        return null;
    }

    /// <summary>
    /// 获得道具提示
    /// </summary>
    /// <param name="_propID">道具ID</param>
    /// <returns></returns>
    public string GetPropTips(string _propID)
    {
        // Takes the tip text ID from the first matching row and returns its localized text.
        var config = MiscUtils.MathJsonByIndex(GameItemConfig, _propID, 0, true);
        if (config != null)
        {
            config = config[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(config["ItemTips"].ToString());
        }
        return null;
    }
}
