// Stand-in for Unity's Transform and RectTransform: the hierarchy (parent, children, sibling order,
// Find by path, GetChild) and local/world position, rotation and scale. Plain, written from the game's callers.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a tree of Transforms with local position, rotation and scale, and derives world values
    /// by walking parentField up to the root. SetParent moves a node between a parent's children
    /// and the Runtime's root list, and refreshes the tree when the object is live. RectTransform
    /// adds size, pivot and anchors, and computes rect from them.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        public Vector3 localEulerAngles
        {
            get => m_LocalRotation.eulerAngles;
            set => m_LocalRotation = Quaternion.Euler(value);
        }

        public Vector3 position
        {
            get => parentField == null ? m_LocalPosition : parentField.TransformPoint(m_LocalPosition);
            set => m_LocalPosition = parentField == null ? value : parentField.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentField == null ? m_LocalRotation : parentField.rotation * m_LocalRotation;
            set => m_LocalRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 lossyScale => parentField == null ? m_LocalScale : Vector3.Scale(parentField.lossyScale, m_LocalScale);

        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;

        internal Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_LocalRotation * Vector3.Scale(m_LocalScale, p) + m_LocalPosition;
            return parentField == null ? v : parentField.TransformPoint(v);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            if (parentField != null) p = parentField.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public void Rotate(Vector3 eulers) => m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers);

        public void Rotate(Vector3 axis, float angle) => m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);

        public void Translate(Vector3 translation) => position += rotation * translation;

        public Transform parent
        {
            get => parentField;
            set => SetParent(value, true);
        }

        public Transform root => parentField == null ? this : parentField.root;

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentField) return;
            for (Transform p = parent; p != null; p = p.parentField)
                if (p == this) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            Detach();
            if (parent != null) AttachTo(parent, -1);
            else if (m_GameObject.live) Runtime.AddRoot(m_GameObject);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (m_GameObject.live) Runtime.RefreshTree(m_GameObject);
        }

        /// <summary>Links into the parent's children without life-cycle messages.</summary>
        internal void AttachTo(Transform parent, int index)
        {
            parentField = parent;
            if (index < 0 || index > parent.children.Count) parent.children.Add(this);
            else parent.children.Insert(index, this);
        }

        internal void Detach()
        {
            if (parentField != null) parentField.children.RemoveAt(parentField.IndexOfChild(this));
            else Runtime.RemoveRoot(m_GameObject);
            parentField = null;
        }

        internal void CopyLocal(Transform other)
        {
            m_LocalPosition = other.m_LocalPosition;
            m_LocalRotation = other.m_LocalRotation;
            m_LocalScale = other.m_LocalScale;
        }

        /// <summary>Takes the place of another Transform of the same object (AddComponent&lt;RectTransform&gt;).</summary>
        internal void TakeOver(Transform old)
        {
            CopyLocal(old);
            parentField = old.parentField;
            if (parentField != null) parentField.children[parentField.IndexOfChild(old)] = this;
            foreach (Transform c in old.children)
            {
                c.parentField = this;
                children.Add(c);
            }
            old.children.Clear();
            old.parentField = null;
            old.destroyed = true;
        }

        internal int IndexOfChild(Transform child) => children.FindIndex(c => ReferenceEquals(c, child));

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            // On a placeholder object, an index past the end first makes children named by their
            // index, up to that index. Unity makes nothing here and throws for any index out of
            // range.
            if (index >= children.Count && index >= 0 && m_GameObject.placeholder)
                while (children.Count <= index)
                    Placeholders.MakeChild(this, children.Count.ToString(), null);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        /// <summary>Child by name, or by path "a/b" through children; inactive children included.</summary>
        public Transform Find(string n) => Find(n, false);

        /// <summary>Find; on a placeholder, a missing part is made (the part a missing prefab would hold), but not
        /// under a part named ...Parent, a list the game fills itself with its rows, unless the prefab's values
        /// declare the part there.</summary>
        internal Transform Find(string n, bool declared)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.m_GameObject.GetName() == part) { next = c; break; }
                if (next == null && t.m_GameObject.placeholder && (declared || !t.m_GameObject.GetName().EndsWith("Parent")))
                    next = Placeholders.MakeChild(t, part, null).transform;
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public int GetSiblingIndex() => parentField == null ? Runtime.RootIndex(m_GameObject) : parentField.IndexOfChild(this);

        public void SetSiblingIndex(int index)
        {
            // A root object keeps its place here, while Unity's SetSiblingIndex also reorders root
            // objects within the scene.
            if (parentField == null) return;
            List<Transform> list = parentField.children;
            list.RemoveAt(parentField.IndexOfChild(this));
            if (index < 0) index = 0;
            if (index > list.Count) index = list.Count;
            list.Insert(index, this);
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.parentField)
                if (t == parent) return true;
            return false;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public sealed class RectTransform : Transform
    {
        Vector2 m_SizeDelta = new Vector2(100, 100);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);

        internal RectTransform() { }

        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Vector2 pivot { get => m_Pivot; set => m_Pivot = value; }
        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }

        /// <summary>The pivot's offset from the anchors: the local position (anchors at the parent's centre).</summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector3 anchoredPosition3D
        {
            get => localPosition;
            set => localPosition = value;
        }

        /// <summary>Size is sizeDelta plus the parent's size times the anchors' spread.</summary>
        public Rect rect
        {
            get
            {
                Vector2 size = m_SizeDelta;
                if (m_AnchorMin != m_AnchorMax && parentField is RectTransform p)
                {
                    Rect pr = p.rect;
                    size += new Vector2(pr.width * (m_AnchorMax.x - m_AnchorMin.x), pr.height * (m_AnchorMax.y - m_AnchorMin.y));
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        internal void CopyRect(RectTransform other)
        {
            m_SizeDelta = other.m_SizeDelta;
            m_Pivot = other.m_Pivot;
            m_AnchorMin = other.m_AnchorMin;
            m_AnchorMax = other.m_AnchorMax;
        }
    }
}
