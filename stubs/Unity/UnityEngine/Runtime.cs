// Stand-in for Unity's player loop and Time: the scene's root objects, the life-cycle messages found by
// name (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, ...), Invoke, and Destroy at the
// end of the frame. Driven by UnityEngine.StandIn.Host. Plain, written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Time moves only when RunFrame runs, by the host's real clock, scaled by timeScale and capped
    /// at 1/3 s a frame. Runtime keeps the scene roots, the Start queue, Invoke calls and the
    /// destroy queues, and RunFrame works through them in Unity's frame order, except where noted
    /// below.
    /// </summary>
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// This counts from the first use of Time in this process, where Unity counts from the
        /// start of the application.
        /// </summary>
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    internal static class Runtime
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> timedDestroys = new List<KeyValuePair<Object, float>>();
        static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static float lastFrameRealtime = -1;
        static float fixedAccumulator;
        internal static bool inFrame;
        internal static bool inEndOfFrame;
        internal static Thread mainThread;

        class InvokeCall
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        // ---- scene roots ----

        internal static void AddRoot(GameObject go)
        {
            if (RootIndex(go) < 0) roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            int i = RootIndex(go);
            if (i >= 0) roots.RemoveAt(i);
        }

        internal static int RootIndex(GameObject go) => roots.FindIndex(g => ReferenceEquals(g, go));

        /// <summary>The scene's root objects, in creation order.</summary>
        internal static List<GameObject> Roots()
        {
            roots.RemoveAll(g => g.destroyed);
            return new List<GameObject>(roots);
        }

        // ---- messages ----

        /// <summary>The method a message of that name reaches: the most derived one, of any access.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            lock (methods)
            {
                if (methods.TryGetValue(key, out MethodInfo found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition) { found = m; break; }
                methods[key] = found;
                return found;
            }
        }

        /// <summary>Sends a message to one behaviour; an exception is logged as Unity does, not thrown.</summary>
        internal static void Send(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, args.Length);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, args.Length == 0 ? null : args);
                if (result is IEnumerator e && mb && mb.m_GameObject.activeInHierarchy) Coroutines.Start(mb, e);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
            catch (ArgumentException ex)
            {
                Debug.LogException(ex);
            }
        }

        /// <summary>OnApplicationFocus(bool) to every active behaviour (Host.Focus).</summary>
        internal static void SendFocus(bool focus)
        {
            foreach (MonoBehaviour mb in ActiveBehaviours())
                if (mb.enabledState) Send(mb, "OnApplicationFocus", focus);
        }

        // ---- life cycle ----

        /// <summary>Brings a behaviour's messages in line with its state: Awake once its object is active,
        /// OnEnable/OnDisable as active-and-enabled changes; coroutines stop when the object goes inactive.</summary>
        internal static void RefreshComponent(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed || !mb.m_GameObject.live) return;
            bool active = mb.m_GameObject.activeInHierarchy;
            if (active && !mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
                if (mb.destroyed) return;
                active = mb.m_GameObject.activeInHierarchy;
            }
            bool should = active && mb.m_Enabled && mb.awoken;
            if (should && !mb.enabledState)
            {
                mb.enabledState = true;
                Send(mb, "OnEnable");
                if (!mb.started && !pendingStart.Exists(p => ReferenceEquals(p, mb))) pendingStart.Add(mb);
            }
            else if (!should && mb.enabledState)
            {
                mb.enabledState = false;
                Send(mb, "OnDisable");
            }
            if (!active) Coroutines.StopAll(mb);
        }

        internal static void RefreshTree(GameObject go)
        {
            if (go.destroyed || !go.live) return;
            foreach (Component c in go.components.ToArray()) RefreshComponent(c);
            foreach (Transform child in go.transform.children.ToArray()) RefreshTree(child.m_GameObject);
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject root in Roots()) Collect(root.transform, list);
            return list;
        }

        static void Collect(Transform t, List<MonoBehaviour> list)
        {
            GameObject go = t.m_GameObject;
            if (!go.activeSelfField || go.destroyed) return;
            foreach (Component c in go.components)
                if (c is MonoBehaviour mb) list.Add(mb);
            foreach (Transform child in t.children) Collect(child, list);
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in ActiveBehaviours())
                if (mb.enabledState && mb.started && mb && FindMethod(mb.GetType(), message, 0) != null) Send(mb, message);
        }

        // ---- the frame ----

        /// <summary>One frame: Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, 2D triggers,
        /// end-of-frame coroutines, then the destroys queued during the frame.</summary>
        internal static void RunFrame()
        {
            if (mainThread == null) mainThread = Thread.CurrentThread;
            float now = Time.realtimeSinceStartup;
            float dt = lastFrameRealtime < 0 ? 1f / 60 : Math.Min(now - lastFrameRealtime, 1f / 3);
            lastFrameRealtime = now;
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.unscaledTime += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            inFrame = true;
            try
            {
                RunStarts();
                // In Unity, Time.deltaTime reads fixedDeltaTime during FixedUpdate; here each step
                // sees the frame's deltaTime, and at most five steps run a frame.
                fixedAccumulator += Time.deltaTime;
                for (int i = 0; i < 5 && fixedAccumulator >= Time.fixedDeltaTime; i++)
                {
                    fixedAccumulator -= Time.fixedDeltaTime;
                    Broadcast("FixedUpdate");
                }
                // A backlog above one step is dropped rather than carried to the next frame: a 0.2
                // s frame with 0.02 s steps runs five steps, and the remaining 0.1 s is set to 0.
                if (fixedAccumulator > Time.fixedDeltaTime) fixedAccumulator = 0;
                Broadcast("Update");
                RunInvokes();
                Coroutines.Run(false);
                RunStarts();
                Broadcast("LateUpdate");
                // Unity sends trigger messages in the physics step after FixedUpdate; here they
                // come once a frame, after LateUpdate.
                Triggers.Run();
                inEndOfFrame = true;
                Coroutines.Run(true);
            }
            finally
            {
                inEndOfFrame = false;
                inFrame = false;
            }
            RunDestroys();
        }

        static void RunStarts()
        {
            while (pendingStart.Count > 0)
            {
                MonoBehaviour[] batch = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (!mb || mb.started || !mb.enabledState) continue;
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            invokes.Add(new InvokeCall { target = target, method = method, due = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method) =>
            invokes.RemoveAll(c => c.target == (object)target && (method == null || c.method == method));

        internal static bool IsInvoking(MonoBehaviour target, string method) =>
            invokes.Exists(c => c.target == (object)target && c.method == method);

        static void RunInvokes()
        {
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (!call.target) { invokes.Remove(call); continue; }
                if (Time.time < call.due || !invokes.Contains(call)) continue;
                if (call.repeat > 0) call.due += call.repeat;
                else invokes.Remove(call);
                if (call.target.m_GameObject.activeInHierarchy) Send(call.target, call.method);
            }
        }

        // ---- Destroy ----

        internal static void QueueDestroy(Object obj)
        {
            if (!destroyQueue.Exists(o => ReferenceEquals(o, obj))) destroyQueue.Add(obj);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            timedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void RunDestroys()
        {
            foreach (var timed in timedDestroys.ToArray())
                if (Time.time >= timed.Value)
                {
                    timedDestroys.Remove(timed);
                    QueueDestroy(timed.Key);
                }
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object obj in batch) DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            switch (obj)
            {
                case GameObject go:
                    var all = new List<GameObject>();
                    Flatten(go.transform, all);
                    foreach (GameObject g in all)
                        foreach (Component c in g.components.ToArray())
                            if (c is MonoBehaviour mb && mb.enabledState)
                            {
                                mb.enabledState = false;
                                Send(mb, "OnDisable");
                            }
                    foreach (GameObject g in all)
                        foreach (Component c in g.components.ToArray())
                            if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
                    go.transform.Detach();
                    foreach (GameObject g in all)
                    {
                        foreach (Component c in g.components) Forget(c);
                        g.destroyed = true;
                    }
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour b)
                    {
                        if (b.enabledState) { b.enabledState = false; Send(b, "OnDisable"); }
                        if (b.awoken) Send(b, "OnDestroy");
                    }
                    c.m_GameObject.RemoveComponent(c);
                    Forget(c);
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                Coroutines.StopAll(mb);
                CancelInvoke(mb, null);
                pendingStart.RemoveAll(p => ReferenceEquals(p, mb));
            }
        }

        static void Flatten(Transform t, List<GameObject> list)
        {
            list.Add(t.m_GameObject);
            foreach (Transform c in t.children) Flatten(c, list);
        }

        /// <summary>Destroys every object now and sets the clock back (between tests).</summary>
        internal static void Reset()
        {
            for (int pass = 0; pass < 3 && Roots().Count > 0; pass++)
                foreach (GameObject root in Roots()) DestroyNow(root);
            roots.Clear();
            pendingStart.Clear();
            destroyQueue.Clear();
            timedDestroys.Clear();
            invokes.Clear();
            Coroutines.Clear();
            Triggers.Clear();
            Time.frameCount = 0;
            Time.time = 0;
            Time.unscaledTime = 0;
            Time.deltaTime = 0;
            Time.unscaledDeltaTime = 0;
            Time.timeScale = 1;
            fixedAccumulator = 0;
            lastFrameRealtime = -1;
            mainThread = null;
        }
    }
}
