/*
 * Shows one ranking page: a list of rank rows plus a separate self row, with each row styled by
 * RankToggleType. List rows are pooled. ClearBrain hides every shown row and moves it from
 * viewList to recycleList, and InitRankInfo takes rows from the front of recycleList before
 * instantiating new ones. InitRankInfo only appends to viewList, so ClearBrain must run between
 * fills or earlier rows stay visible. Clicking TypeBtn hides the whole page.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 0108

[XLua.Hotfix]
public class WordRankPageItem : MonoBehaviour
{
    public CommonAnimation CommonAnimation;
    public RankNode RankNode;
    public GameObject infoItemPfb;
    public GameObject showNullRank;
    public Transform ItemParent;
    public Transform SelfItemParent;
    public ScrollRect scrollRect;
    /// <summary>
    /// Set by code before InitRankList. It decides whether a list is built and which score widget
    /// each row shows.
    /// </summary>
    [HideInInspector]
    public RankToggleType RankToggleType;
    [HideInInspector]
    public List<GameObject> viewList = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> recycleList = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> viewListSelf = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> recycleListSelf = new List<GameObject>();
    public GameObject TypeBtn;
    public Text TypeBtnName;
    [HideInInspector]
    public int ID;
    /// <summary>
    /// Component of the self row, set by InitSelfRankInfo or SelfNullRank. It stays null until one
    /// of them runs, and until then Refresh does nothing.
    /// </summary>
    private RankInfoItem RankInfoItem;

    private void Awake()
    {
        if (TypeBtn) {
            // Assigned with = rather than +=, so it replaces any handler already on this listener.
            UGUIEventListener.Get(TypeBtn, "BtnClick").onClick = TypeBtnClick;
        }
    }

    public void Refresh()
    {
        if (RankInfoItem) {
            RankInfoItem.InitSelfInfoWithLocal();
        }
    }

    private void TypeBtnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    public void SetTypeName(string typeName)
    {
        if (TypeBtnName) {
            TypeBtnName.text = typeName;
        }
    }

    public void InitRankList(List<RankInfo> _infoList, RankInfo _info)
    {
        RankNode.ClearRankItem();
        // Only the six listed types build rows; any other value returns after ClearRankItem with
        // nothing added.
        switch (RankToggleType) {
            case RankToggleType.ToggleBrain:
            case RankToggleType.ToggleAppelation:
            case RankToggleType.ToggleQualifying:
            case RankToggleType.ToggleSignUp:
            case RankToggleType.ToggleTraining:
            case RankToggleType.ToggleCollegeTask:
                InitRankInfo(_infoList, ItemParent, _info, SelfItemParent);
                break;
        }
    }

    private void InitRankInfo(List<RankInfo> _infoList, Transform listParent, RankInfo _info, Transform selfParent)
    {
        // An empty list shows the placeholder and fills the self row from local data instead of
        // _info.
        showNullRank.SetActive(_infoList.Count <= 0);
        if (_infoList.Count > 0) {
            for (int i = 0; i < _infoList.Count; i++) {
                GameObject obj;
                // Example: with 2 pooled rows and 5 entries, the first two entries reuse pooled
                // rows and the other three are instantiated. Only new rows get RankTypeQuality, so
                // reused rows keep the widget visibility they were given when created.
                if (recycleList.Count > 0) {
                    obj = recycleList[0];
                    recycleList.RemoveAt(0);
                    obj.gameObject.SetActive(true);
                }
                else {
                    obj = Instantiate(infoItemPfb, listParent);
                    RankTypeQuality(obj);
                }
                // Setting sibling index i keeps on-screen order equal to list order, even for rows
                // taken back from the pool.
                obj.transform.SetSiblingIndex(i);
                obj.GetComponent<RankInfoItem>().Init(_infoList[i]);
                viewList.Add(obj);
            }
            // The self row is filled from _info only on this non-empty path.
            InitSelfRankInfo(_info, SelfItemParent);
        }
        else {
            SelfNullRank();
        }
    }

    /// <summary>
    /// Creates a self row under the given parent, or reuses the one already there, and keeps it as
    /// the item that Refresh updates.
    /// </summary>
    public void InitSelfRankInfo(RankInfo _info, Transform parent)
    {
        // The parent's first child is taken as the self row, so repeated calls create at most one
        // there.
        var obj = parent.childCount > 0 ? parent.GetChild(0).gameObject : Instantiate(infoItemPfb, parent);
        RankInfoItem = obj.GetComponent<RankInfoItem>();
        RankInfoItem.InitSelf(_info);
        RankTypeQuality(obj);
    }

    private void SelfNullRank()
    {
        // Creates the self row only if the parent is empty; otherwise the RankInfoItem kept from
        // an earlier call is used.
        if (SelfItemParent.childCount <= 0) {
            var obj = Instantiate(infoItemPfb, SelfItemParent);
            RankInfoItem = obj.GetComponent<RankInfoItem>();
            RankTypeQuality(obj);
        }
        RankInfoItem.InitSelfInfoWithLocal();
    }

    public void RankTypeQuality(GameObject item)
    {
        // Exactly one of three widgets is shown per row: appelationScore for ToggleAppelation,
        // RankingLevelItmp for ToggleQualifying, and score for every other type.
        if (RankToggleType == RankToggleType.ToggleAppelation) {
            item.GetComponent<RankInfoItem>().appelationScore.gameObject.SetActive(true);
            item.GetComponent<RankInfoItem>().score.gameObject.SetActive(false);
            item.GetComponent<RankInfoItem>().RankingLevelItmp.gameObject.SetActive(false);
        }
        else if (RankToggleType == RankToggleType.ToggleQualifying) {
            item.GetComponent<RankInfoItem>().score.gameObject.SetActive(false);
            item.GetComponent<RankInfoItem>().RankingLevelItmp.gameObject.SetActive(true);
            item.GetComponent<RankInfoItem>().appelationScore.gameObject.SetActive(false);
        }
        else {
            item.GetComponent<RankInfoItem>().score.gameObject.SetActive(true);
            item.GetComponent<RankInfoItem>().RankingLevelItmp.gameObject.SetActive(false);
            item.GetComponent<RankInfoItem>().appelationScore.gameObject.SetActive(false);
        }
    }

    public void ClearBrain()
    {
        // Returns the list parent to anchored position zero before its rows go back to the pool.
        ItemParent.gameObject.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        for (int i = 0; i < viewList.Count; i++) {
            viewList[i].gameObject.SetActive(false);
            recycleList.Add(viewList[i]);
        }
        viewList.Clear();
    }
}
