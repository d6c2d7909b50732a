/*
 * Rebuilds the list of life-record rows: InitTrackItemList destroys the rows it created before,
 * then instantiates one prefab per record under trackItemParent and lets its InfoTrackItem fill
 * it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class MyTrackPage : MonoBehaviour
{
    /// <summary>
    /// 生命足迹预制件
    /// </summary>
    public GameObject trackItemPfb;

    /// <summary>
    /// 生命足迹父物体
    /// </summary>
    public Transform trackItemParent;

    /// <summary>
    /// 隐私设置物体
    /// </summary>
    public GameObject PrivacyStatus;

    private List<GameObject> trackItemList;

    /// <summary>
    /// 显示数据生命周期集合
    /// </summary>
    [HideInInspector]
    public List<GameObject> viewList = new List<GameObject>();

    /// <summary>
    /// 回收数据生命周期集合
    /// </summary>
    [HideInInspector]
    public List<GameObject> recycleList = new List<GameObject>();

    /// <summary>
    /// 初始化足迹
    /// </summary>
    public void InitTrackItemList(List<UserLifeRecord> userLifeRecordList)
    {

        ClearTrack();

        for (int i = 0; i < userLifeRecordList.Count; i++)
        {

            // The prefab must carry an InfoTrackItem, and rows are added in the order of the
            // records list.
            GameObject trackItem = Instantiate(trackItemPfb, trackItemParent);

            InfoTrackItem infoTrackItem = trackItem.GetComponent<InfoTrackItem>();

            infoTrackItem.InitTrackItem(userLifeRecordList[i]);

            trackItemList.Add(trackItem);
        }
    }

    /// <summary>
    /// 初始化足迹
    /// </summary>
    private void ClearTrack()
    {

        // The list is created on the first call; later calls destroy every row it holds before
        // clearing it.
        if (trackItemList == null)
        {

            trackItemList = new List<GameObject>();
        }
        else
        {

            for (int i = 0; i < trackItemList.Count; i++)
            {

                // Unity's Destroy takes effect at the end of the frame, so old rows still exist
                // while the new ones are added.
                Destroy(trackItemList[i].gameObject);
            }
        }

        trackItemList.Clear();
    }
}
