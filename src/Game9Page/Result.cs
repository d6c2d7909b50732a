/*
 * Flashes a tick or cross sprite after each answer: the image grows to double size over 0.3
 * seconds, then hides and returns to normal scale.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game9Page
{
    public class Result : MonoBehaviour
    {
        public Image pic;
        public Sprite right;
        public Sprite wrong;

        private Tweener tweener;

        public void LoadRound()
        {
            Reset();
        }

        public void Reset()
        {
            gameObject.SetActive(false);
            transform.localScale = Vector3.one;
            if (tweener != null)
            {
                tweener.Kill();
            }
        }

        public void SetResult(bool _res)
        {
            if (_res)
            {
                SetPic(right);
            }
            else
            {
                SetPic(wrong);
            }
            PlayResult();
        }

        private void PlayResult()
        {
            // Resetting first kills any flash still running, so a quick second answer restarts
            // from scale one instead of stacking tweens.
            Reset();
            gameObject.SetActive(true);
            tweener = transform.DOScale(new Vector3(2f, 2f, 2f), 0.3f).OnComplete(() =>
            {
                Reset();
            });
        }

        private void SetPic(Sprite _sprite)
        {
            pic.sprite = _sprite;
        }
    }
}
