// Not Unity's: the stand-in's host API (core part). It drives the frame loop on the calling thread (the
// "main thread"), finds objects by hierarchy path and clears the scene between tests. The input part
// (Click, Type, Drag, Focus, Dump) is in HostInput.cs.
using System;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine.StandIn
{
    public static partial class Host
    {
        /// <summary>Runs one frame: Start, Update, coroutines, LateUpdate, 2D triggers, end-of-frame
        /// coroutines, destroys. Time.deltaTime is the real time since the last frame (at most 1/3 s).</summary>
        public static void RunFrame() => Runtime.RunFrame();

        /// <summary>Runs frames for that many seconds of real time, about 60 a second.</summary>
        public static void RunSeconds(float seconds)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                double frameStart = watch.Elapsed.TotalSeconds;
                Runtime.RunFrame();
                double now = watch.Elapsed.TotalSeconds;
                double rest = Math.Min(1.0 / 60 - (now - frameStart), seconds - now);
                if (rest > 0) Thread.Sleep(TimeSpan.FromSeconds(rest));
            }
            while (watch.Elapsed.TotalSeconds < seconds);
        }

        /// <summary>True on the thread that runs the frames (once a frame has run).</summary>
        public static bool IsMainThread => Runtime.mainThread == null || Runtime.mainThread == Thread.CurrentThread;

        /// <summary>The object at that hierarchy path from a root, e.g. "Canvas/PageManager/LoginPage/Button".
        /// A segment "Name[i]" takes the i-th child of that name; otherwise active objects are preferred.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            GameObject found = null;
            foreach (GameObject root in Runtime.Roots())
            {
                if (!Matches(root, parts[0], out int index) || index > 0) continue;
                GameObject go = Walk(root.transform, parts, 1);
                if (go != null && (found == null || go.activeInHierarchy)) found = go;
                if (found != null && found.activeInHierarchy) break;
            }
            return found;
        }

        static GameObject Walk(Transform t, string[] parts, int i)
        {
            if (i == parts.Length) return t.m_GameObject;
            GameObject found = null;
            int seen = 0;
            foreach (Transform child in t.children)
            {
                if (!Matches(child.m_GameObject, parts[i], out int index) || child.m_GameObject.destroyed) continue;
                if (index >= 0 && seen++ != index) continue;
                GameObject go = Walk(child, parts, i + 1);
                if (go == null) continue;
                if (index >= 0 || go.activeInHierarchy) return go;
                if (found == null) found = go;
            }
            return found;
        }

        static bool Matches(GameObject go, string segment, out int index)
        {
            index = -1;
            string name = segment;
            int open = segment.LastIndexOf('[');
            if (open > 0 && segment.EndsWith("]") && int.TryParse(segment.Substring(open + 1, segment.Length - open - 2), out int i))
            {
                name = segment.Substring(0, open);
                index = i;
            }
            return go.GetName() == name;
        }

        /// <summary>Destroys every object now (no frame needed) and sets the clock back; used between tests.</summary>
        public static void Reset() => Runtime.Reset();
    }
}
