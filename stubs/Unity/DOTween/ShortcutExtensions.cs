// Stand-in for DOTween's shortcut extensions (ShortcutExtensions on Transform, DOTweenModuleUI on UI
// graphics): each creates a Tweener for its target.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.position;
                return f => target.position = Snap(Lerp(start, endValue, f), snapping);
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.localPosition;
                return f => target.localPosition = Snap(Lerp(start, endValue, f), snapping);
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.localPosition.x;
                return f =>
                {
                    float x = start + (endValue - start) * f;
                    Vector3 p = target.localPosition;
                    target.localPosition = new Vector3(snapping ? (float)Math.Round(x) : x, p.y, p.z);
                };
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.localScale;
                return f => target.localScale = Lerp(start, endValue, f);
            });
        }

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion start = target.rotation;
                return f => target.rotation = Slerp(start, endValue, f);
            });
        }

        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion start = target.localRotation;
                return f => target.localRotation = Slerp(start, endValue, f);
            });
        }

        /// <summary>Linear interpolation.</summary>
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float f)
        {
            return a + (b - a) * f;
        }

        private static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
        }

        /// <summary>Spherical interpolation along the shorter arc.</summary>
        private static Quaternion Slerp(Quaternion a, Quaternion b, float f)
        {
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            float wa, wb;
            if (dot > 0.9995f)
            {
                wa = 1 - f;
                wb = f;
            }
            else
            {
                double theta = Math.Acos(dot), sin = Math.Sin(theta);
                wa = (float)(Math.Sin((1 - f) * theta) / sin);
                wb = (float)(Math.Sin(f * theta) / sin);
            }
            var q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }
    }

    public static class DOTweenModuleUI
    {
        /// <summary>Tweens the graphic's alpha.</summary>
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.color.a;
                return f =>
                {
                    Color c = target.color;
                    c.a = start + (endValue - start) * f;
                    target.color = c;
                };
            });
        }

        /// <summary>
        /// An end value outside 0 to 1 is tweened to as given in this stub, unlike DOTween, which
        /// first clamps it to that range.
        /// </summary>
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.fillAmount;
                return f => target.fillAmount = start + (endValue - start) * f;
            });
        }
    }
}
