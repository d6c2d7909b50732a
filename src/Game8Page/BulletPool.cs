/*
 * Pools Game8 bullets. Init clears the config list and destroys any bullets already built, so
 * configs must be added through AddBulletPool after Init. GenBullet picks a random config and
 * reuses the first bullet whose IsAlive is false, or builds and scales a new one. It then parents
 * the bullet under the requesting generator and activates it there. RecoveryBullet kills a bullet
 * and moves it back under the pool so it can be reused. Pause, resume and AllKill apply to every
 * bullet the pool has built.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace Game8Page
{
    /// <summary>
    /// Game8ï¼šDev_Game055_å…³å¡é—¯å…³è™«æŠ¤å¤§æˆ˜
    /// </summary>
    [XLua.Hotfix]
    public class BulletPool : MonoBehaviour
    {
        /// <summary>
        /// Set in Init. Its Main.Record.BulletScal sizes newly built bullets.
        /// </summary>
        private Game8Pass GamePass;
        public GameObject BulletClone;                  //å­å½ˆå¯¦ä¾‹
        private List<JsonData> GenBulletPoolList;       //ç”Ÿæˆå­å½ˆæ± åå•
        private List<GPBullet> BulletList;              //å­å½ˆåå•
        #region åˆå§‹åŒ–

        private void OnDestroy()
        {
            ClearBulletPool();
            ClearBulletList();
            GenBulletPoolList = null;
            BulletList = null;
        }
        //åˆå§‹åŒ–
        public void Init(Game8Pass gamePass)
        {
            GamePass = gamePass;

            // Re-initialising removes old configs and destroys old bullet objects, so no bullet
            // survives from an earlier session.
            ClearBulletPool();
            ClearBulletList();
        }

        /// <summary>
        /// The list is created lazily on first use, so Init and OnDestroy work whether or not it
        /// exists yet.
        /// </summary>
        private void ClearBulletPool()
        {
            if (GenBulletPoolList == null)
            {
                GenBulletPoolList = new List<JsonData>();
            }
            GenBulletPoolList.Clear();
        }

        //è®¾ç½®å­å½ˆé…ç½®
        public void AddBulletPool(JsonData _config)
        {
            // Duplicate configs are kept. A config added twice among three entries is picked with
            // probability 2/3 in GenBullet.
            GenBulletPoolList.Add(_config);
        }


        #endregion

        #region å­å½ˆåŸºæœ¬æ§åˆ¶
        //ç”Ÿæˆå­å½ˆ
        public GPBullet GenBullet(GPGenerate _gen)
        {
            // The int overload excludes the upper bound, so 3 configs give an index of 0 to 2. The
            // list must hold at least one config.
            int index = UnityEngine.Random.Range(0, GenBulletPoolList.Count);

            GPBullet bullet = SreachUseBullet();
            if (bullet == null)
            {
                GameObject clone = Instantiate(BulletClone);
                // The scale list is rebuilt as 90% and 100% of the configured scale, so the
                // bullet's animation pulses around its configured size.
                clone.transform.localScale = new Vector3(GamePass.Main.Record.BulletScal, GamePass.Main.Record.BulletScal, 1);
                clone.GetComponent<CommonAnimation>().scaleList.Clear();
                clone.GetComponent<CommonAnimation>().scaleList.Add(clone.transform.localScale * 0.9f);
                clone.GetComponent<CommonAnimation>().scaleList.Add(clone.transform.localScale);
                bullet = clone.GetComponent<GPBullet>();
                // Only newly built bullets join the list, so the pool grows only when no dead
                // bullet is free.
                BulletList.Add(bullet);
            }
            // Parenting with worldPositionStays false keeps local values, and Activate then zeroes
            // the local position so the bullet starts at the generator's origin.
            bullet.transform.SetParent(_gen.transform, false);
            bullet.SetProperty(GenBulletPoolList[index]);
            bullet.Activate(_gen);

            return bullet;
        }
        //æœå°‹æœªä½¿ç”¨å­å½ˆ
        private GPBullet SreachUseBullet()
        {
            // An entry with IsAlive false is free to reuse.
            if (BulletList.Count == 0)
            {
                return null;
            }
            // Returns the first free bullet in list order, so lower entries are reused first.
            for (int i = 0; i < BulletList.Count; i++)
            {
                if (!BulletList[i].IsAlive)
                {
                    return BulletList[i];
                }
            }
            return null;
        }

        private void ClearBulletList()
        {
            if (BulletList == null)
            {
                BulletList = new List<GPBullet>();
            }
            else
            {
                // Living bullets are killed before they are destroyed. Unity's Destroy takes
                // effect at the end of the frame.
                for (int i = 0; i < BulletList.Count; i++)
                {
                    if (BulletList[i].IsAlive)
                    {
                        BulletList[i].Die();
                    }
                    Destroy(BulletList[i].gameObject);
                }
            }
            BulletList.Clear();
        }

        public void RecoveryBullet(GPBullet bullet)
        {
            // Die marks the bullet free and inactive. Reparenting detaches it from the generator
            // it was spawned under.
            bullet.Die();
            bullet.transform.SetParent(transform, false);
        }

        #endregion

        #region ç©æ³•é¨æƒå€
        //æš«åœç”Ÿæˆ
        public void PauseMove()
        {
            // Bullets that are not alive ignore these calls in GPBullet, so dead ones stay still.
            for (int i = 0; i < BulletList.Count; i++)
            {
                BulletList[i].PauseMove();
            }
        }
        //é–‹å§‹ç”Ÿæˆ
        public void ResumeMove()
        {
            for (int i = 0; i < BulletList.Count; i++)
            {
                BulletList[i].ResumeMove();
            }
        }

        public void AllKill()
        {
            // The null check lets AllKill run before Init. Unlike RecoveryBullet, it leaves
            // bullets under their generators.
            if (BulletList != null)
            {
                for (int i = 0; i < BulletList.Count; i++)
                {
                    if (BulletList[i].IsAlive)
                    {
                        BulletList[i].Die();
                    }
                }
            }
        }
        #endregion
    }
}
