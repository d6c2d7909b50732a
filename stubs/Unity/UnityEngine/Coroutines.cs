// Stand-in for Unity's coroutine scheduler and yield instructions: nested IEnumerators, null,
// WaitForSeconds (scaled time), WaitForSecondsRealtime, WaitForEndOfFrame, CustomYieldInstruction,
// Coroutine handles. Plain, written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntil = -1;

        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntil < 0) m_WaitUntil = Time.realtimeSinceStartup + waitTime;
                bool wait = Time.realtimeSinceStartup < m_WaitUntil;
                if (!wait) m_WaitUntil = -1;
                return wait;
            }
        }
    }

    /// <summary>Handle of a running coroutine; also the scheduler's record of it.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int stepFrame;
        internal float waitTime = -1;
        internal int endOfFrame = -1;
        internal CustomYieldInstruction custom;
        internal Coroutine waitFor;

        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            running.Add(co);
            Step(co);
            return co;
        }

        /// <summary>Runs the coroutine to its next yield and records what it waits for.</summary>
        static void Step(Coroutine co)
        {
            co.waitTime = -1;
            co.endOfFrame = -1;
            co.custom = null;
            co.waitFor = null;
            co.stepFrame = Time.frameCount;
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; break; }
                IEnumerator e = co.stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    co.done = true;
                    break;
                }
                if (co.done) break;
                if (!moved) { co.stack.Pop(); continue; }
                object y = e.Current;
                switch (y)
                {
                    case CustomYieldInstruction c: co.custom = c; return;
                    case IEnumerator nested: co.stack.Push(nested); continue;
                    case WaitForSeconds w: co.waitTime = Time.time + w.m_Seconds; return;
                    case WaitForEndOfFrame _: co.endOfFrame = Runtime.inEndOfFrame || !Runtime.inFrame ? Time.frameCount + 1 : Time.frameCount; return;
                    case Coroutine other: co.waitFor = other; return;
                    // Every other yielded value, null or not, resumes on the next frame after
                    // Update in this stub, whereas Unity waits on some of them: an AsyncOperation,
                    // for example, holds its coroutine until the operation is done.
                    default: return;
                }
            }
            running.Remove(co);
        }

        /// <summary>Resumes every coroutine whose wait is over (after Update; or the end-of-frame ones).</summary>
        internal static void Run(bool endOfFrame)
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (co.done) continue;
                if (!co.owner || !co.owner.m_GameObject.activeInHierarchy) { Finish(co); continue; }
                if (endOfFrame)
                {
                    if (co.endOfFrame >= 0 && Time.frameCount >= co.endOfFrame) Step(co);
                    continue;
                }
                if (co.endOfFrame >= 0 || co.stepFrame >= Time.frameCount) continue;
                if (co.waitTime >= 0 && Time.time < co.waitTime) continue;
                if (co.waitFor != null && !co.waitFor.done) continue;
                if (co.custom != null)
                {
                    bool wait;
                    try { wait = co.custom.keepWaiting; }
                    catch (Exception ex) { Debug.LogException(ex); Finish(co); continue; }
                    if (wait) continue;
                }
                Step(co);
            }
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            running.Remove(co);
        }

        internal static void Stop(MonoBehaviour owner, Coroutine handle, IEnumerator routine)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == (object)owner && ((handle != null && co == handle) || (routine != null && co.routine == routine)))
                    Finish(co);
        }

        /// <summary>
        /// Stops every coroutine of the owner whose routine's type name contains the method name in
        /// angle brackets, so it also ends coroutines that were started from an IEnumerator.
        /// Unity's StopCoroutine(string) stops only those that were started by name.
        /// </summary>
        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == (object)owner && co.routine.GetType().Name.Contains("<" + methodName + ">"))
                    Finish(co);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == (object)owner) Finish(co);
        }

        internal static void Clear()
        {
            foreach (Coroutine co in running) co.done = true;
            running.Clear();
        }
    }
}
