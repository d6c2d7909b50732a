/*
 * Pools SubScore pop-ups under this object. SetData takes a free one, or clones a new one, and
 * flies it from below to this object's position, calling the given action when it arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class TopPlusScore : MonoBehaviour
{
    public GameObject SubScoreClone;
    List<SubScore> SubScoreList;
    Vector3 origPos;

    // Use this for initialization
    void Awake()
    {
        SubScoreList = new List<SubScore>();
        // The start point sits 100 units below this object's local position.
        origPos = new Vector3(transform.localPosition.x, transform.localPosition.y - 100, transform.localPosition.z);
    }

    public void SetData(int num, float moveTime, UnityAction ua)
    {
        SubScore subScore = SearchUseScore();
        if (subScore == null)
        {
            return;
        }
        subScore.SetProperty(num, origPos, transform.localPosition, moveTime, ua);
    }

    SubScore SearchUseScore()
    {
        // The list is null only before Awake has run, and in that case SetData does nothing.
        if (SubScoreList == null) { return null; }

        SubScore Score = null;
        for (int i = 0; i < SubScoreList.Count; i++)
        {
            if (!SubScoreList[i].IsAlive)
            {
                Score = SubScoreList[i];
                break;
            }
        }

        // When every pooled item is alive, the pool grows by one clone; a SubScore becomes free
        // again through Die once its flight ends.
        if (Score == null)
        {
            GameObject SubScoreObj = Instantiate<GameObject>(SubScoreClone, transform, false);

            Score = SubScoreObj.GetComponent<SubScore>();
            SubScoreList.Add(Score);
        }
        return Score;
    }
}
