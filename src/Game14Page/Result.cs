/*
 * Shows the right or wrong icon by scaling it from its current scale up to full size over 0.3
 * seconds with DOTween. It then hides the icon, resets its scale to zero and calls the optional
 * callback once.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;

namespace Game14Page {
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Result : MonoBehaviour {
        public Image Pic;
        public Sprite rightSprite;
        public Sprite wrongSprite;

        /// <summary>
        /// Hidden at zero scale so the next tween grows it from nothing.
        /// </summary>
        public void Init() {
            Pic.gameObject.SetActive(false);
            Pic.transform.localScale = Vector3.zero;
        }

        public void PlayResult(bool _res, UnityAction ua = null) {
            if (_res) {
                Pic.sprite = rightSprite;
            } else {
                Pic.sprite = wrongSprite;
            }

            Pic.gameObject.SetActive(true);
            Pic.transform.DOScale(new Vector3(1, 1, 1), 0.3f).OnComplete(() => {
                Pic.gameObject.SetActive(false);
                Pic.transform.localScale = Vector3.zero;
                if (ua != null) {
                    ua();
                    ua = null;
                }
            });
        }
    }
}
