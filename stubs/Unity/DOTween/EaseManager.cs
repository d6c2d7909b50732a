// Stand-in for DOTween's DG.Tweening.Core.Easing: the ease curves.
using System;
using DG.Tweening;

namespace DG.Tweening.Core.Easing
{
    public static class EaseManager
    {
        private const float Overshoot = 1.70158f;

        /// <summary>The eased fraction (0 to 1, Back curves overshoot) at time of duration.</summary>
        public static float Evaluate(Ease easeType, float time, float duration)
        {
            float t = duration > 0 ? Math.Clamp(time / duration, 0, 1) : 1;
            switch (easeType)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t);
                case Ease.InBack: return t * t * ((Overshoot + 1) * t - Overshoot);
                case Ease.OutBack: t -= 1; return t * t * ((Overshoot + 1) * t + Overshoot) + 1;
                case Ease.InOutBack:
                    float s = Overshoot * 1.525f;
                    return t < 0.5f
                        ? 2 * t * t * ((s + 1) * 2 * t - s)
                        : 0.5f * ((2 * t - 2) * (2 * t - 2) * ((s + 1) * (2 * t - 2) + s) + 2);
                default: return 1 - (1 - t) * (1 - t); // OutQuad, DOTween's default
            }
        }
    }
}
