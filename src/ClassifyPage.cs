/*
 * Builds the category section of a rank tab from a list of per-category rank lists.
 * InitClassifyItemList first rebuilds one hidden page per category, named by its id. It then fills
 * one ClassifyItem per category, taking items from recycleList before instantiating new ones, and
 * links each item to the page at the same index. Clear hides the shown items and moves them into
 * recycleList for the next fill, while the pages stay until the next build destroys them.
 * RankToggleType must be set before filling, because each item copies it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using XLua;

/// <summary>
/// 世界排行榜、精英排行榜、好友排行榜 对应的分类分页面
/// </summary>
[Hotfix]
public class ClassifyPage : MonoBehaviour
{
    public CommonAnimation CommonAnimation;
    public RankNode RankNode;
    public RankSharePanl RankSharePanl;
    public WordRankPageItem pullDownWorkRnnkPage;
    public GameObject pullDownParentPfb;
    public Transform pullDownParentParent;
    public Transform classifyItemParent;
    public GameObject ClassifyItemPfb;
    private GameObject pageItem;
    [HideInInspector]
    public RankToggleType RankToggleType;
    [HideInInspector]
    public List<GameObject> viewList = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> recycleList = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> parentList = new List<GameObject>();

    //典范排行榜/分类排行榜
    public void InitClassifyItemList(List<RankInfoList> rankInfoLists)
    {
        // Pages must exist first, because InitClassifyRankInfo indexes parentList with the same i.
        CreatPageWithIDCount(rankInfoLists, pullDownParentPfb, pullDownParentParent);
        InitClassifyRankInfo(rankInfoLists, classifyItemParent);
    }

    //创建各类游戏的下拉页面
    private void CreatPageWithIDCount(List<RankInfoList> rankInfoLists, GameObject pfb, Transform parent)
    {
        for (int i = 0; i < parentList.Count; i++)
        {
            Destroy(parentList[i]);
        }
        parentList.Clear();
        for (int i = 0; i < rankInfoLists.Count; i++)
        {
            // Pages from the previous call are destroyed above, so parentList matches the item
            // indices from 0.
            pageItem = Instantiate(pfb, parent);
            pageItem.name = rankInfoLists[i].id.ToString();
            pageItem.gameObject.SetActive(false);
            parentList.Add(pageItem);
        }
    }

    //初始化 典范(训练营)排行榜/分类(赛事)排行榜的子项(挂载典范与分类页面的子项) [大类条目:id与名字]
    private void InitClassifyRankInfo(List<RankInfoList> rankInfoLists, Transform parent)
    {
        GameObject go;
        for (var i = 0; i < rankInfoLists.Count; i++)
        {
            // Reuse takes the oldest recycled item first; the calls below reset its name, top rows
            // and links.
            if (recycleList.Count > 0)
            {
                go = recycleList[0];
                recycleList.RemoveAt(0);
                go.gameObject.SetActive(true);
            }
            else
            {
                go = Instantiate(ClassifyItemPfb, parent);
            }

            // Sibling index i keeps the on-screen order equal to the list order, even when
            // recycled items come back in another order.
            go.transform.SetSiblingIndex(i);
            var classifyItem = go.GetComponent<ClassifyItem>();
            classifyItem.TrainingGetGameNameWithId(RankToggleType, rankInfoLists[i].id);
            classifyItem.InitTopThreeClassifyList(rankInfoLists[i].users);
            classifyItem.classifyTypeBtn.name = rankInfoLists[i].id.ToString();
            classifyItem.currentWordRankPageItem = pullDownWorkRnnkPage;
            classifyItem.SetTabData(parentList[i], parent.gameObject);
            // viewList is only appended to, so filling again without Clear keeps the earlier items
            // in it as well.
            viewList.Add(go);
        }
    }

    //复位
    public void Clear()
    {
        // Moves the item container back to its origin so the list starts scrolled to the top.
        classifyItemParent.gameObject.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        for (int i = 0; i < viewList.Count; i++)
        {
            viewList[i].gameObject.SetActive(false);
            recycleList.Add(viewList[i]);
        }
        viewList.Clear();
    }
}
