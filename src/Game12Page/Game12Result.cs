/*
 * Pops a right or wrong icon over a target and keeps it pinned there. Revived positions and scales
 * the icon, and Update follows the target until Die hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using XLua;
namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12Result : ResultBase
    {
        public Image Pic;
        public Sprite RightSprite;
        public Sprite ErrorSprite;
        bool IsFellow;
        Transform Target;
        void Update()
        {
            if (IsFellow)
            {
                AutoFellow();
            }
        }

        void AutoFellow()
        {
            if (Target != null)
            {
                transform.position = Target.transform.position;
            }
        }

        /// <summary>
        /// _target must not be null, because its position is read at once. The icon grows from 0 to
        /// full size over 0.6 s, shrinks back over 0.4 s, then Die runs and ua is called at most
        /// once.
        /// </summary>
        public override void Revived(bool _res, Transform _target,UnityAction ua = null)
        {
            IsAlive = true;
            Target = _target;
            transform.position = Target.transform.position;
            transform.localScale = Vector3.zero;
            if (_res)
            {
                SetPic(RightSprite);
            }
            else
            {
                SetPic(ErrorSprite);
            }
            IsFellow = true;
            gameObject.SetActive(true);
            transform.DOScale(Vector3.one, 0.6f).OnComplete(()=> { transform.DOScale(Vector3.zero, 0.4f).OnComplete(()=> { Die();
                    if (ua != null)
                    {
                        ua();
                        ua = null;
                    }
                }); });
        }

        /// <summary>
        /// Clearing IsFellow and Target stops Update from moving a hidden icon.
        /// </summary>
        public override void Die()
        {
            base.Die();
            IsFellow = false;
            Target = null;
            gameObject.SetActive(false);
        }

        void SetPic(Sprite _sprite)
        {
            Pic.sprite = _sprite;
        }

    }
}
