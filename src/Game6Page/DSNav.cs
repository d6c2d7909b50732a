/*
 * Plays a nav-point effect: when a collider carrying DSBullte leaves this trigger, the picture is
 * shown and its animation rewound; other colliders are ignored.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game6Page
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DSNav : MonoBehaviour
    {
        public Image Pic;
        public SequenceAnimation Anim;

        private void OnTriggerExit2D(Collider2D collision)
        {
            DSBullte ds = collision.GetComponent<DSBullte>();
            if (ds == null)
            {
                return;
            }
            Pic.gameObject.SetActive(true);
            Anim.Rewind();
        }
    }
}
