// Stand-in for Unity's 2D trigger physics: each frame the boxes of the enabled BoxCollider2Ds on active
// objects (size times lossyScale, at the world position plus offset) are tested for overlap, and
// OnTriggerEnter2D/Stay2D/Exit2D(Collider2D other) go to the behaviours of both objects.
// Plain, written from the game's callers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        [field: SerializeField] public Vector2 offset { get; set; }
        [field: SerializeField] public bool isTrigger { get; set; }

        internal virtual Rect WorldBox() => new Rect();
    }

    public sealed class BoxCollider2D : Collider2D
    {
        [field: SerializeField] public Vector2 size { get; set; } = new Vector2(1, 1);

        /// <summary>
        /// The box ignores the transform's rotation and stays axis-aligned, unlike Unity, which
        /// turns the collider with its object.
        /// </summary>
        internal override Rect WorldBox()
        {
            Vector3 scale = transform.lossyScale;
            float w = System.Math.Abs(size.x * scale.x), h = System.Math.Abs(size.y * scale.y);
            Vector3 centre = transform.position + new Vector3(offset.x * scale.x, offset.y * scale.y, 0);
            return new Rect(centre.x - w / 2, centre.y - h / 2, w, h);
        }
    }

    internal static class Triggers
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Run()
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject root in Runtime.Roots()) Collect(root.transform, colliders);
            var boxes = new Rect[colliders.Count];
            for (int i = 0; i < colliders.Count; i++) boxes[i] = colliders[i].WorldBox();

            var now = new HashSet<(Collider2D, Collider2D)>();
            // Every overlapping pair counts, whether or not either collider is a trigger or has a
            // Rigidbody2D; Unity sends trigger messages only when one of the two is a trigger and
            // a Rigidbody2D is involved.
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].m_GameObject == colliders[j].m_GameObject || !boxes[i].Overlaps(boxes[j])) continue;
                    now.Add((colliders[i], colliders[j]));
                }
            HashSet<(Collider2D, Collider2D)> before = touching;
            touching = now;
            foreach (var pair in before)
                if (!now.Contains(pair)) Send(pair, "OnTriggerExit2D");
            foreach (var pair in now)
                Send(pair, before.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
        }

        static void Collect(Transform t, List<Collider2D> list)
        {
            GameObject go = t.m_GameObject;
            if (!go.activeSelfField || go.destroyed) return;
            foreach (Component c in go.components)
                if (c is Collider2D col && col.m_Enabled && !col.destroyed) list.Add(col);
            foreach (Transform child in t.children) Collect(child, list);
        }

        static void Send((Collider2D a, Collider2D b) pair, string message)
        {
            SendTo(pair.a, pair.b, message);
            SendTo(pair.b, pair.a, message);
        }

        static void SendTo(Collider2D self, Collider2D other, string message)
        {
            if (!self || !self.m_GameObject.activeInHierarchy) return;
            foreach (Component c in self.m_GameObject.components.ToArray())
                if (c is MonoBehaviour mb && mb && mb.awoken) Runtime.Send(mb, message, other);
        }

        internal static void Clear() => touching.Clear();
    }
}
