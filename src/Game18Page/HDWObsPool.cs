/*
 * Keeps a reusable list of obstacle objects cloned from ObsClone. GenObs hands out the first entry
 * whose IsAlive is false, or clones a new one under this transform, and then sets its type and
 * generator. Reset and ClearTarckObs call Die on every entry but keep the entries for reuse, while
 * ClearObs destroys them all. The pause and resume methods flip IsMove.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game18Page
{
    public class HDWObsPool : MonoBehaviour
    {
        public Game18Pass GamePass;

        public GameObject ObsClone;

        List<HDWObstacle> ObsPool;

        public void LoadAndRest(Game18Pass _gamePass)
        {
            GamePass = _gamePass;
            ClearObs();
        }

        void ClearObs()
        {
            // The list is created lazily here and in Reset, so one of these must run before
            // ClearTarckObs or AllRenumMove.
            if (ObsPool == null)
                ObsPool = new List<HDWObstacle>();
            else
            {
                for (int i = 0; i < ObsPool.Count; i++)
                {
                    Destroy(ObsPool[i].gameObject);
                }
            }
            ObsPool.Clear();
        }

        public HDWObstacle GenObs(HDWGenerator _gen, HDWObj.HDWOBJTYPE _type)
        {
            HDWObstacle obs = null;
            // A linear scan where the first free entry wins. GenObs does not set IsAlive itself,
            // so it keeps returning the same free entry until something marks that entry alive.
            for (int i = 0; i < ObsPool.Count; i++)
            {
                if (!ObsPool[i].IsAlive)
                {
                    obs = ObsPool[i];
                    break;
                }
            }
            if (obs == null)
            {
                var go = Instantiate(ObsClone);
                // Passing false keeps the clone's local position, rotation and scale relative to
                // the pool.
                go.transform.SetParent(transform, false);
                obs = go.GetComponent<HDWObstacle>();
                ObsPool.Add(obs);
            }
            obs.SetPerporty(_type, _gen);
            return obs;
        }

        public void Reset()
        {
            if (ObsPool == null)
                ObsPool = new List<HDWObstacle>();
            else
            {
                for (int i = 0; i < ObsPool.Count; i++)
                {
                    ObsPool[i].Die();
                }
            }
        }

        public void ClearTarckObs()
        {
            for (int i = 0; i < ObsPool.Count; i++)
            {
                ObsPool[i].Die();
            }
        }

        /// <summary>
        /// Only entries flagged IsAlive are changed.
        /// </summary>
        public void AllPauseMove()
        {
            if (ObsPool == null)
                return;
            for (int i = 0; i < ObsPool.Count; i++)
            {
                if (ObsPool[i].IsAlive)
                {
                    ObsPool[i].IsMove = false;
                }
            }
        }

        public void AllRenumMove()
        {
            for (int i = 0; i < ObsPool.Count; i++)
            {
                if (ObsPool[i].IsAlive)
                {
                    ObsPool[i].IsMove = true;
                }
            }
        }
    }
}
