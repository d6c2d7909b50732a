/*
 * Drives one falling bullet. Activate resets its pictures and collider, places it at the
 * generator's origin and sets IsAlive and IsMove. Update then moves it down in local space at the
 * shared MoveSpeed. Hit hides the bullet's graphics and shows hitAnim. When hitAnim reports its
 * end, the bullet returns to the pool through RecoveryBullet, which calls Die. IsAlive false marks
 * it free for BulletPool to reuse.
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
    public class GPBullet : MonoBehaviour
    {
        public GPGenerate Gen;      //ç”Ÿæˆå€å°è±¡
        public int TrackID;         //æ‰€å±å°–å³°è·¯ç·š

        public BoxCollider2D BoxCollider2D;     //é¢æ¿
        public SequenceAnimation hitAnim;      //å—åˆ°æ”»å‡»å‹•ç•«

        public Image BgPic;         //èƒŒæ™¯åœ–
        public Image Pic;           //åœ–åƒ

        //state
        public bool IsAlive;          //æœªç”Ÿæˆ
        public bool IsMove;         //æ˜¯å¦å‘ä¸‹ç§»å‹•

        #region ç§»å‹•æ§åˆ¶
        //update
        void Update()
        {
            if (IsMove)
            {
                // Movement is frame-rate independent. At speed 200 and a 0.02 s frame, the bullet
                // drops 4 units.
                float dist = Gen.gamePass.Main.Record.MoveSpeed * Time.deltaTime;
                transform.localPosition += Vector3.down * dist;
            }
        }
        #endregion

        #region åˆå§‹åŒ–
        //è¨­ç½®èªªæ˜
        public void SetProperty(JsonData config)
        {
            // The config must provide TrackID as text that parses to an int and a BulletColor
            // string.
            TrackID = int.Parse(config["TrackID"].ToString());
            SetBgColor(config["BulletColor"].ToString());

            // The callback is assigned rather than added, so a reused bullet never stacks
            // handlers.
            hitAnim.onPlayEndCall = () =>
            {
                Hited();
            };
        }

        //æ­»äº¡ é»‘æ´é‡ç”±å­å½ˆæ± å•†æ§åˆ¶
        public void Die()
        {
            IsMove = false;
            // IsAlive false marks the bullet as free in the pool.
            IsAlive = false;

            BoxCollider2D.enabled = false;
            // Deactivating the GameObject also stops Update and hides the bullet.
            gameObject.SetActive(false);
        }
        #endregion

        #region äº‹ä»¶è§¸ç™¼å€
        //è¢«æ“Šä¸­
        private void Hited()
        {
            // The generator saved in Activate leads back to the shared pool.
            Gen.gamePass.BulletPool.RecoveryBullet(this);
        }

        //æ”»æ“Šå­å½ˆ
        public void Hit(bool _res)
        {
            // The result flag is not used here. Turning off the collider ends further trigger
            // events from attack or recovery zones.
            BoxCollider2D.enabled = false;
            BgPic.gameObject.SetActive(false);
            Pic.gameObject.SetActive(false);
            hitAnim.gameObject.SetActive(true);
        }
        #endregion

        //è³‡æ–™èª¿æ•´å€
        //æ¿€æ´»ç‰©ä»¶
        public void Activate(GPGenerate _gen)
        {
            Gen = _gen;
            // Activate runs after the pool's SetParent, so a local zero is the generator's origin.
            transform.localPosition = Vector3.zero;
            //å•Ÿå‹•ç‰©ä»¶
            gameObject.SetActive(true);
            //å•Ÿå‹•ç¯„åœåˆ¤å®š
            BoxCollider2D.enabled = true;
            //è¨­ç½®åœ–ç‰‡
            BgPic.gameObject.SetActive(true);
            Pic.gameObject.SetActive(true);
            //é—œé–‰æ­»äº¡åœ–åƒ
            hitAnim.gameObject.SetActive(false);
            //è¨­ç½®æ˜¯å¦æ­»äº¡
            IsAlive = true;
            //ç§»å‹•
            IsMove = true;
        }

        //è¨­ç½®èƒŒæ™¯é¡è‰²
        public void SetBgColor(string _color)
        {
            if (BgPic != null)
            {
                // A missing BgPic is skipped, so the color config is then ignored.
                BgPic.color = MiscUtils.StrToColor(_color);
            }
        }

        #region è™•åˆ‘å€
        //æš«åœç§»å‹•
        public void PauseMove()
        {
            if (IsAlive)
            {
                // Only living bullets change, so dead ones never start moving on resume.
                IsMove = false;
            }
        }

        //æ¢å¾©ç§»å‹•
        public void ResumeMove()
        {
            if (IsAlive)
            {
                IsMove = true;
            }
        }
        #endregion
    }
}
