/*
 * Acts as a track's attack zone. Its trigger collider is switched on only while an attack is
 * shown. SetAckSize keeps the RectTransform and the collider the same size, and SetEffectNum
 * stacks one effect animator per slot down the zone. SetEffectNum must run before Attack or
 * StopAttack, because it creates AnimArray. While the collider is enabled, every overlapping
 * GPBullet is reported to the track's GamePass.Attack.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;


namespace Game8Page
{
    /// <summary>
    /// Game8ï¼šDev_Game055_å…³å¡é—¯å…³è™«æŠ¤å¤§æˆ˜
    /// </summary>
    [XLua.Hotfix]
    public class GPAttack : MonoBehaviour
    {
        private GPTrack Track;

        public GameObject AckEffectClone;           //é¢„åˆ¶ä½“
        public Transform EffectNode;                //ä½ç½®
        public Transform TipsNode;                  //æç¤ºä½ç½®

        private Animator[] AnimArray;               //åŠ¨ç”»åˆ—è¡¨
        public BoxCollider2D Collide;

        public void Init(GPTrack _track)
        {
            Track = _track;
            // The collider stays off until Attack, so bullets pass through an idle zone.
            Collide.enabled = false;
        }

        #region è¨­ç½®è³‡æ–™
        public void SetAckSize(Vector2 size)
        {
            GetComponent<RectTransform>().sizeDelta = size;
            // The hit area is matched to the visual rect.
            Collide.size = size;
        }

        public void SetAckPosY(Vector3 pos)
        {
            transform.localPosition = pos;
        }
        //æ‡‰è©²æ˜¯å°æ‡‰æ‰è½å€åŸŸç·¨è™Ÿ 
        public void SetEffectNum(int ackEffectNum)
        {
            ClearEffect();
            AnimArray = new Animator[ackEffectNum];
            RectTransform ack = GetComponent<RectTransform>();

            // Each effect gets an equal slice of the height. A zone 300 high with 3 effects gives
            // three full-width effects, each 100 high.
            float GapH = ack.sizeDelta.y / ackEffectNum;
            for (int i = 0; i < ackEffectNum; i++)
            {
                GameObject animer = Instantiate(AckEffectClone);
                animer.GetComponent<RectTransform>().sizeDelta = new Vector2(ack.rect.width, GapH);
                animer.transform.SetParent(EffectNode, false);
                AnimArray[i] = animer.GetComponent<Animator>();
            }
        }

        private void ClearEffect()
        {
            AnimArray = null;
            // Destroy is deferred, so the children stay in place during the loop and GetChild(i)
            // walks all of them.
            int count = EffectNode.childCount;
            for (int i = 0; i < count; i++)
            {
                Destroy(EffectNode.GetChild(i).gameObject);
            }
        }
        #endregion


        #region ç·¨åŠ å€
        public void Attack()
        {
            Collide.enabled = true;

            // Every effect animator is triggered together with the collider.
            for (int i = 0; i < AnimArray.Length; i++)
            {
                AnimArray[i].SetTrigger("Attack");
            }           
        }

        public void StopAttack()
        {
            Collide.enabled = false;

            for(int i = 0; i < AnimArray.Length; i++)
            {
                // The trigger name is used as it stands and must match the animator's parameter.
                AnimArray[i].SetTrigger("Idel");
            }
        }
        #endregion

        private void OnTriggerStay2D(Collider2D collision)
        {
            // OnTriggerStay2D fires on each physics step while the overlap lasts, so
            // GamePass.Attack can be called repeatedly for the same bullet.
            GPBullet c = collision.gameObject.GetComponent<GPBullet>();
            if (c != null)
            {
                Track.GamePass.Attack(Track, c);
            }
        }
    }
}
