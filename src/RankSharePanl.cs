/*
 * Fills a fixed set of rank rows from a list of rank records and fills a separate row for the
 * local player. InitData first resets every row to its empty look, then fills one row per record
 * in order, and ends by filling the self row through InitSelfRankInfo. The record list must not be
 * longer than userInfoItems. ClearRankItem destroys the objects gathered in ClearRankInfoItem and
 * empties that list.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using XLua;
using UnityEngine.UI;

[Hotfix]
public class RankSharePanl : MonoBehaviour {
    public List<GameObject> userInfoItems = new List<GameObject>();
    public GameObject UserInfoItemSelf;
    public WordRankPageItem WordRankPageItem;
    private RankInfoItem rankInfoItemList;
    [HideInInspector]
    public  List<GameObject> ClearRankInfoItem;
    public SelfInfo SelfInfo;

    private void OnEnable()
    {
        SelfInfo.Refresh();
    }
    public void InitData(List<RankInfo> _infoList ,RankInfo _info)
    {
        // Every row is reset first so that rows past the end of the list stay empty: with 10 rows
        // and 3 records, rows 3 to 9 keep child 0 hidden and nullRank shown.
        for (int i = 0; i < userInfoItems.Count; i++)
        {
            userInfoItems[i].GetComponent<RankInfoItem>().transform.GetChild(0).gameObject.SetActive(false);
            userInfoItems[i].GetComponent<RankInfoItem>().nullRank.gameObject.SetActive(true);
        }
        // Record i goes into row i, so a list with more records than rows throws an out-of-range
        // exception at the index.
        for (int i = 0; i < _infoList.Count; i++)
        {
            // RankTypeQuality runs before Init on each filled row, and the self row below uses the
            // same order.
            rankInfoItemList = userInfoItems[i].GetComponent<RankInfoItem>();
            rankInfoItemList.transform.GetChild(0).gameObject.SetActive(true);
            rankInfoItemList.nullRank.gameObject.SetActive(false);
            WordRankPageItem.RankTypeQuality(userInfoItems[i]);
            rankInfoItemList.Init(_infoList[i]);
        }
        InitSelfRankInfo(_info);
    }
    public void InitSelfRankInfo(RankInfo _info)
    {
        WordRankPageItem.RankTypeQuality(UserInfoItemSelf);
        UserInfoItemSelf.GetComponent<RankInfoItem>().Init(_info);
    }
    public void ClearRankItem()
    {
        // The list is created on first use; otherwise each object in it is destroyed before the
        // list is emptied.
        if (ClearRankInfoItem == null)
        {
            ClearRankInfoItem = new List<GameObject>();
        }
        else
        {
            for (int i = 0; i < ClearRankInfoItem.Count; i++)
            {
                Destroy(ClearRankInfoItem[i].gameObject);
            }
        }

        ClearRankInfoItem.Clear();
    }
}
