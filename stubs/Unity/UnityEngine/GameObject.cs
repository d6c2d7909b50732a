// Stand-in for Unity's GameObject: components, activation (with the OnEnable/OnDisable and Awake it
// causes) and component lookup, including the placeholder parts of a missing prefab.
// Plain, written from the game's callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform m_Transform;
        string m_GoName;
        internal bool activeSelfField = true;
        /// <summary>Part of a placeholder prefab (or of its clone): lookups that find nothing make blank parts.</summary>
        internal bool placeholder;
        /// <summary>In the scene: life-cycle messages run. Asset prefabs and clones under construction are not.</summary>
        internal bool live;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false, true) { }

        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0, true)
        {
            foreach (Type t in components)
                if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        internal GameObject(string name, bool rect, bool live)
        {
            m_GoName = name;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            components.Add(m_Transform);
            if (live) GoLive();
        }

        internal override string GetName() => m_GoName;
        internal override void SetName(string value) { m_GoName = value; }

        public Transform transform => m_Transform;

        public GameObject gameObject => this;

        public bool activeSelf => activeSelfField;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.parentField)
                    if (!t.m_GameObject.activeSelfField) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            Runtime.RefreshTree(this);
        }

        /// <summary>Puts this hierarchy into the scene: Awake/OnEnable run where it is active.</summary>
        internal void GoLive()
        {
            MarkLive(m_Transform);
            if (m_Transform.parentField == null) Runtime.AddRoot(this);
            Runtime.RefreshTree(this);
        }

        static void MarkLive(Transform t)
        {
            t.m_GameObject.live = true;
            foreach (Transform c in t.children) MarkLive(c);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_Transform is RectTransform)) return ReplaceTransformWithRect();
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && !t.IsAbstract && GetComponentRaw(t) == null) AddComponent(t);
            Component c = CreateComponent(componentType);
            if (placeholder) Placeholders.FillReferences(c);
            if (live) Runtime.RefreshComponent(c);
            return c;
        }

        /// <summary>Constructs the component (constructor and field initialisers run) without messages.</summary>
        internal Component CreateComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            components.Add(c);
            return c;
        }

        RectTransform ReplaceTransformWithRect()
        {
            var rt = new RectTransform();
            rt.m_GameObject = this;
            rt.TakeOver(m_Transform);
            components[components.FindIndex(x => ReferenceEquals(x, m_Transform))] = rt;
            m_Transform = rt;
            return rt;
        }

        internal void RemoveComponent(Component c)
        {
            int i = components.FindIndex(x => ReferenceEquals(x, c));
            if (i >= 0) components.RemoveAt(i);
        }

        internal Component GetComponentRaw(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        /// <summary>On a placeholder, a component type that is missing is added as a blank part.</summary>
        internal Component GetOrMake(Type type)
        {
            Component c = GetComponentRaw(type);
            // On a placeholder object a missing component that Placeholders.CanMake accepts is
            // added and returned, unlike Unity, whose GetComponent never adds a component and
            // gives null when none is found.
            if (c == null && placeholder && Placeholders.CanMake(type)) c = AddComponent(type);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetOrMake(typeof(T));

        public Component GetComponent(Type type) => GetOrMake(type);

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            Component c = FindInChildren(m_Transform, typeof(T), includeInactive);
            // On a placeholder, when no match is found, a new child object carrying the type's
            // name and a blank component is made and returned, unlike Unity, which returns null
            // and creates nothing.
            if (c == null && placeholder && Placeholders.CanMake(typeof(T)))
                c = Placeholders.MakeChild(m_Transform, typeof(T).Name, typeof(T));
            return (T)(object)c;
        }

        static Component FindInChildren(Transform t, Type type, bool includeInactive)
        {
            if (!includeInactive && !t.m_GameObject.activeInHierarchy) return null;
            Component c = t.m_GameObject.GetComponentRaw(type);
            if (c != null) return c;
            foreach (Transform child in t.children)
            {
                c = FindInChildren(child, type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            CollectInChildren(m_Transform, list, includeInactive);
            return list.ToArray();
        }

        static void CollectInChildren<T>(Transform t, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !t.m_GameObject.activeInHierarchy) return;
            foreach (Component c in t.m_GameObject.components)
                if (c is T x && !c.destroyed) list.Add(x);
            foreach (Transform child in t.children) CollectInChildren(child, list, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.parentField)
            {
                if (!t.m_GameObject.activeInHierarchy) continue;
                Component c = t.m_GameObject.GetComponentRaw(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }

        /// <summary>The first active object with that name (or hierarchy path) in the scene, else null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in Runtime.Roots())
            {
                GameObject found = FindActive(root.transform, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindActive(Transform t, string name)
        {
            if (!t.m_GameObject.activeSelfField || t.m_GameObject.destroyed) return null;
            // Only the object's own name is compared, so a '/'-separated path matches only an
            // object literally named that way, unlike Unity, whose Find follows the path down the
            // hierarchy.
            if (t.m_GameObject.m_GoName == name) return t.m_GameObject;
            foreach (Transform c in t.children)
            {
                GameObject found = FindActive(c, name);
                if (found != null) return found;
            }
            return null;
        }
    }
}
