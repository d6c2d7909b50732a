/*
 * Controls a turret that fires pooled bullets at fish, one loaded bullet at a time. LoadAndRest
 * must run first; it gathers the ammo tag images and empties the bullet pool. SetPerporty then
 * sets the reload time and ammo count, and RoundStart loads the first bullet. Each Shoot fires the
 * loaded bullet, lowers the count, redraws the tags and loads the next bullet while ammo remains.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12Turret : MonoBehaviour
    {
        public Game12Pass gamePass;
        public GameObject BulletClone;
        public Transform MuzzlePoint;
        public Transform BulletNode;
        public Transform BullteTagPool;
        public CommonAnimation ShakeAnim;
        Image[] ButtleTagArray;
        float LoadBulletCDTime;
        int BulletCnt;
        List<Game12Bullte> BullteList;
        Game12Bullte CurBullet;
        AudioSource Sound;
        public void LoadAndRest(Game12Pass _gamePass)
        {
            gamePass = _gamePass;
            // The order of this array decides which tags light up first.
            ButtleTagArray = BullteTagPool.GetComponentsInChildren<Image>();
            ClearBulletList();
        }

        public void SetPerporty(float curLoadBulletCDTime, int curGenNum)
        {
            LoadBulletCDTime = curLoadBulletCDTime;
            BulletCnt = curGenNum;
            ReflushBullet();
        }

        public void RoundStart()
        {
            LoadBullet();
        }

        void LoadBullet()
        {
            // The bullet waits at the muzzle until its LoadCD countdown ends, and Shoot will not
            // fire it before CDOver.
            CurBullet = GenBulletEntity();
            if(CurBullet!=null)
                CurBullet.LoadCD(LoadBulletCDTime);
        }

        public void Shoot(Game12Fish _target)
        {
            // A missing bullet, or one still reloading, is not fired; ShakeAnim plays instead.
            if (CurBullet != null && CurBullet.CDOver)
            {
                if(ShakeAnim!=null)
                    ShakeAnim.Stop();
                // The shoot sound is created once through the page and then replayed from the kept
                // AudioSource.
                if (Sound == null)
                    Sound = gamePass.Main.PlayTempSound("shoot");
                else
                    Sound.Play();
                CurBullet.Attack(_target);
                CurBullet = null;
                BulletCnt--;
                ReflushBullet();
                // At zero ammo no bullet is loaded, so later Shoot calls only shake.
                if (BulletCnt > 0)
                    LoadBullet();
            }
            else
            {
                if(ShakeAnim!=null)
                    ShakeAnim.Play();
            }
        }

        void ReflushBullet()
        {
            // Lit tags show the remaining ammo. With 5 tags and BulletCnt 3, tags 0 to 2 are white
            // and tags 3 and 4 are drawn at 20% alpha. A count of 5 or more lights every tag.
            if (BulletCnt >= ButtleTagArray.Length)
            {
                for (var i = 0; i < ButtleTagArray.Length; i++)
                {
                    ButtleTagArray[i].color = Color.white;
                }
            }
            else
            {
                for (var i = 0; i < ButtleTagArray.Length; i++)
                {
                    if (i < BulletCnt)
                    {
                        ButtleTagArray[i].color = Color.white;
                    }
                    else
                    {
                        ButtleTagArray[i].color = new Color(1, 1, 1, 0.2f);
                    }
                }
            }
        }

        public bool ChangeMagezine()
        {
            if (BulletCnt > 0)
                return true;
            else
                return false;
        }

        public void ClearBulletList()
        {
            if (BullteList != null)
            {
                for (var i = 0; i < BullteList.Count; i++)
                {
                    Destroy(BullteList[i].gameObject);
                }
            }
            else
            {
                BullteList = new List<Game12Bullte>();
            }
            BullteList.Clear();
        }
        /// <summary>
        /// Reuses the first bullet that is not alive, or instantiates one under BulletNode and adds
        /// it to the pool. Either way, the bullet is reset to unit scale, moved to the muzzle's
        /// world position and activated.
        /// </summary>
        Game12Bullte GenBulletEntity()
        {
            var entity = SearchUseBullet();
            if (entity == null)
            {
                var go = Instantiate(BulletClone);
                go.transform.SetParent(BulletNode,false);
                entity = go.GetComponent<Game12Bullte>();
                BullteList.Add(entity);
            }
            entity.transform.localScale = Vector3.one;
            entity.transform.position = MuzzlePoint.position;
            entity.Active();
            return entity;
        }

        Game12Bullte SearchUseBullet()
        {
            for (int i = 0; i < BullteList.Count; i++)
            {
                if (!BullteList[i].IsAlive)
                {
                    return BullteList[i];
                }
            }
            return null;
        }

    }
}
