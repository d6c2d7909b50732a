/*
 * Pools result nodes cloned from Result_Clone under this object. Each ShowResult call takes a free
 * node from SearchUseResult and passes its arguments to the matching Revived overload. A node
 * becomes free again when Die clears its IsAlive flag. ResultList is created only in Awake through
 * ClearResultList, so ShowResult must not run before Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using XLua;

[Hotfix]
public class ResultPool : MonoBehaviour
{
    #region Model

    public GameObject Result_Clone;
    private List<ResultBase> ResultList;


    #endregion

    public ResultPool()
    {
  
    }


    #region Awake

    private void Awake()
    {
        ClearResultList();
    }

    #endregion
    #region UIEvent

    public void ShowResult(bool _res, Vector3 _origPos, Vector3 _targetPos, UnityAction ua = null)
    {
        ResultBase node = SearchUseResult();
        node.Revived(_res, _origPos, _targetPos, ua);
    }

    public void ShowResult(Transform _target, bool _res, UnityAction ua = null)
    {
        ResultBase node = SearchUseResult();
        node.Revived(_res,_target, ua);
    }

    #endregion

    #region Method

    /// <summary>
    /// Returns the first node with IsAlive false, or a new clone when every node is in use, so the
    /// list only grows.
    /// </summary>
    ResultBase SearchUseResult()
    {
        ResultBase node = null;
        for (int i = 0; i < ResultList.Count; i++)
        {
            if (ResultList[i].IsAlive == false) { node = ResultList[i]; break; }
        }
        if (node == null)
        {
            GameObject _go = Instantiate(Result_Clone);
            // Passing false keeps the clone's local position, rotation and scale relative to the
            // pool.
            _go.transform.SetParent(transform, false);
            node = _go.GetComponent<ResultBase>();
            ResultList.Add(node);
        }
        return node;
    }

    /// <summary>
    /// On the first call this only creates the list. Later calls kill and destroy every pooled node
    /// and then empty the list.
    /// </summary>
    void ClearResultList()
    {
        if (ResultList != null)
        {
            for (int i = 0; i < ResultList.Count; i++)
            {
                ResultList[i].Die();
                Destroy(ResultList[i].gameObject);
            }
        }
        else
        {
            ResultList = new List<ResultBase>();
        }
        ResultList.Clear();
    }

    #endregion
}
