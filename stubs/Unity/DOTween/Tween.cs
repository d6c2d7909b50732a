// Stand-in for DOTween (DG.Tweening): tweens that the frame loop advances on scaled time. A tween starts
// on the next frame, takes its start value then, eases towards the end value (DOTween's default ease),
// lands exactly on the end value and then calls OnComplete. A tween whose target is destroyed
// is killed without its callback.
using System;
using System.Collections.Generic;
using DG.Tweening.Core.Easing;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal TweenCallback onComplete;
        internal bool playing = true;
        internal bool active = true;
        private float elapsed;
        private bool started;

        /// <summary>Takes the start value; from then on the tween sets its target through Apply.</summary>
        internal abstract void Begin();

        /// <summary>Sets the target at an eased fraction of the way (0 = start, 1 = end).</summary>
        internal abstract void Apply(float fraction);

        /// <summary>Advances the tween; false once it is over.</summary>
        internal bool Step(float deltaTime)
        {
            if (!active) return false;
            if (!target)
            {
                active = false;
                return false;
            }
            if (!playing) return true;
            elapsed += deltaTime;
            if (!started)
            {
                started = true;
                Begin();
            }
            if (elapsed >= duration)
            {
                Complete();
                return false;
            }
            Apply(EaseManager.Evaluate(elapsed, duration));
            return true;
        }

        /// <summary>Sets the end value and calls OnComplete.</summary>
        internal void Complete()
        {
            if (!active || !target) return;
            if (!started)
            {
                started = true;
                Begin();
            }
            active = false;
            Apply(1);
            if (onComplete != null) onComplete();
        }
    }

    /// <summary>A tween from a value to an end value.</summary>
    public class Tweener : Tween
    {
        private readonly Func<Action<float>> begin;
        private Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            DOTween.Add(this);
        }

        internal override void Begin() { apply = begin(); }

        internal override void Apply(float fraction) { apply(fraction); }
    }

    /// <summary>The running tweens; the frame loop advances them once a frame.</summary>
    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            tweens.Add(t);
            TweenDriver.Ensure();
        }

        /// <summary>Advances every tween by one frame of scaled time.</summary>
        internal static void Update(float deltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.Step(deltaTime)) tweens.Remove(t);
            }
        }

        /// <summary>Kills every tween; with complete, each first jumps to its end and calls OnComplete.</summary>
        public static int KillAll(bool complete = false)
        {
            Tween[] all = tweens.ToArray();
            tweens.Clear();
            int count = 0;
            foreach (Tween t in all)
            {
                if (!t.active) continue;
                count++;
                if (complete) t.Complete();
                t.active = false;
            }
            return count;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween; with complete it first jumps to the end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete) t.Complete();
            t.active = false;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.playing = false;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.playing = true;
            return t;
        }
    }
}
