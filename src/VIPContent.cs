/*
 * Creates one LevelPage per config row, initialises it with that row and the server status list,
 * and lays the pages out side by side around the current tier. List position n holds the page for
 * the row at n, and the current index is 1-based. Arrow clicks from VIPNode slide the current and
 * adjacent pages by one width, and isMove blocks further clicks until the slide ends.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;
using LitJson;
using XLua;


[Hotfix]
public class VIPContent : MonoBehaviour {
    public VIPNode vipNode;
    public LevelPage levelPage;

    public GameObject pagePrefab;
    public Transform pagePrefabParent;
    private List<GameObject> listVipPage;

    public void InitPage(int currentPageIndex, float width, List<VipStatus> vipStatusList)
    {
        // Destroys pages from a previous build first, so a status refresh replaces the whole set.
        ClearVipPageItem();
        for (int i =0; i< vipNode.jsonDate.Count; i++)
        {
            GameObject page = Instantiate(pagePrefab); ;
            page.transform.SetParent(pagePrefabParent, false);
           
            LevelPage levelPage = page.GetComponent<LevelPage>();
            levelPage.InitLevelPageBottomData(vipNode.jsonDate[i], vipStatusList);

            int i_Lv = int.Parse(vipNode.jsonDate[i].TryGetString("Lv"));
            levelPage.VIPStatusList(i_Lv, vipStatusList);
            listVipPage.Add(page);

            // && binds tighter than ||, so page i is centred when i+1 equals the index, or page 0
            // when the index is 0; e.g. index 3 with width 800 puts pages 0 and 1 at -800, page 2
            // at 0 and the rest at +800.
            if (i == currentPageIndex && currentPageIndex == 0 || i + 1 == currentPageIndex)
            {
                page.transform.localPosition = Vector3.zero;
            }
            else if (i < currentPageIndex)
            {
                page.transform.localPosition = Vector3.right * -width;
            }
            else
            {
                page.transform.localPosition = Vector3.right * width;
            }
        }
    }


    private void ClearVipPageItem()
    {
        if (listVipPage == null)//如果为空
        {
            listVipPage = new List<GameObject>();
        }
        else
        {
            for (int i =0; i< listVipPage.Count;i++)
            {
                Destroy(listVipPage[i].gameObject);
            }
        }

        listVipPage.Clear();
    }

    public void OnButtonClick(JsonData jsonDate, float width, int index, int foward)
    {
        vipNode.isMove = true;

        // index is the page number before the move; for a right move (foward 1) child index-1
        // slides left by one width and child index slides in from the right to the centre.
        if (index <= jsonDate.Count)
        {
            CommonAnimation page = pagePrefabParent.GetChild(index - 1).GetComponent<CommonAnimation>();
            page.pointList.Clear();
            page.pointList.Add(page.transform.localPosition);
            page.pointList.Add(page.transform.localPosition - foward * Vector3.right * width);
            page.Play();
        }
  

        CommonAnimation page2 = pagePrefabParent.GetChild(index + foward - 1).GetComponent<CommonAnimation>();
        page2.pointList.Clear();
        page2.pointList.Add(page2.transform.localPosition);
        page2.pointList.Add(page2.transform.localPosition - foward * Vector3.right * width);
        page2.Play();

        // Only the incoming page's animation end clears isMove.
        page2.pointEndAction = (() =>
        {
            vipNode.isMove = false;
        });
    }

}
