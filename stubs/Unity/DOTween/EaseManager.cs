// Stand-in for DOTween's DG.Tweening.Core.Easing: the ease curve.
using System;

namespace DG.Tweening.Core.Easing
{
    public static class EaseManager
    {
        /// <summary>The eased fraction (0 to 1) at time of duration: OutQuad, DOTween's default ease.</summary>
        public static float Evaluate(float time, float duration)
        {
            float t = duration > 0 ? Math.Clamp(time / duration, 0, 1) : 1;
            return 1 - (1 - t) * (1 - t);
        }
    }
}
