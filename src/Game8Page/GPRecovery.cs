/*
 * Marks a track's recovery zone. When a GPBullet leaves its trigger, the track's GamePass.Recovery
 * is told. SetWidth fits the collider to a track width and the rect's height. SetResult shows the
 * right or wrong animation.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game8Page
{
    /// <summary>
    /// Game8ï¼šDev_Game055_å…³å¡é—¯å…³è™«æŠ¤å¤§æˆ˜
    /// </summary>
    [XLua.Hotfix]
    public class GPRecovery : MonoBehaviour
    {
        private GPTrack Track;
        public CommonAnimation rightAnim;
        public CommonAnimation wrongAnim;
        public BoxCollider2D Collide;

        public void Init(GPTrack gPTrack)
        {
            Track = gPTrack;
        }

        public void SetWidth(float trackWidth)
        {
            Collide.size = new Vector2(trackWidth, GetComponent<RectTransform>().sizeDelta.y);
        }

        void OnTriggerExit2D(Collider2D collision)
        {
            GPBullet c = collision.gameObject.GetComponent<GPBullet>();
            if (c != null)
            {
                // This fires on exit, not on entry, so a bullet is reported once it has fully left
                // the zone.
                Track.GamePass.Recovery(Track, c);
            }
        }

        public void SetResult(bool _res)
        {
            // Only one animation is turned on, and neither is turned off here.
            if (_res)
            {
                rightAnim.gameObject.SetActive(true);
            }
            else
            {
                wrongAnim.gameObject.SetActive(true);
            }
        }
    }
}
