/*
 * Builds one row per entry of a JSON config when the component starts, filling each row's name and
 * description through localized text ids. Closing plays the animation backward and then returns
 * control to the object holding setBtns. No opening animation is played here, and the list is
 * built once per component lifetime.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 0108

[XLua.Hotfix]
public class BrainScienceWindow : MonoBehaviour
{
    public CommonAnimation CommonAnimation;
    public SetButtons setBtns;
    public int abilityID;
    public Button backBtn;
    public GameObject btainScienceItemPrefab;
    public Transform btainScienceItemParent;

    void Start()
    {
        UGUIEventListener.Get(backBtn.gameObject, "BtnClick").onClick += (go) =>
        {
            CloseClick();
        };
        GetConfig();
    }

    private void CloseClick()
    {
        if (CommonAnimation) {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                gameObject.SetActive(false);
                setBtns.GetComponent<SetButtons>().gameObject.SetActive(true);
            };
            CommonAnimation.Play();
        }
    }

    /// <summary>
    /// Each config entry must hold a numeric AbilityID, since int.Parse throws otherwise. The
    /// prefab must have children named AbilityName and Describe with Text components. abilityID is
    /// overwritten per entry, so it ends holding the last entry's value. An empty config adds no
    /// rows.
    /// </summary>
    void GetConfig()
    {
        var configData = BundleManager.Instance.GetJsonData("SetBrainScienceConfig", "Common");
        for (int i = 0; i < configData.Count; i++) {
            GameObject intel = Instantiate(btainScienceItemPrefab, btainScienceItemParent);
            abilityID = int.Parse(configData[i].TryGetString("AbilityID"));
            Text _AbilityName = intel.transform.Find("AbilityName").GetComponent<Text>();
            Text _Describe = intel.transform.Find("Describe").GetComponent<Text>();
            _AbilityName.text =
            MultilingualManager.Instance.GetTextDescribeFromId(configData[i].TryGetString("AbilityName")); ;
            _Describe.text =
                MultilingualManager.Instance.GetTextDescribeFromId(configData[i].TryGetString("Describe"));
        }
    }
}
