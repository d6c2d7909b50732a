// Stand-in for Unity's UnityEngine.Object: name, the "destroyed equals null" comparison, Destroy at the end
// of the frame, Instantiate (a deep clone of a GameObject hierarchy) and DontDestroyOnLoad.
// Plain, written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public string name
        {
            get => GetName();
            set => SetName(value);
        }

        internal virtual string GetName() => m_Name;
        internal virtual void SetName(string value) { m_Name = value; }

        /// <summary>False once the object has been destroyed, as Unity's null check.</summary>
        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = !x, yNull = !y;
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Instantiate of an asset (not a GameObject or component): a copy of its state.</summary>
        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public override string ToString() => (name ?? "") + " (" + GetType().FullName + ")";

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            Runtime.QueueDestroy(obj);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            Runtime.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!obj) return;
            Runtime.DestroyNow(obj);
        }

        /// <summary>Objects are kept across scene loads anyway: the stand-in has one scene.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            (T)Cloner.Clone(original, parent, worldPositionStays);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            Instantiate(original, position, rotation, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T clone = (T)Cloner.Clone(original, parent, false, t =>
            {
                t.position = position;
                t.rotation = rotation;
            });
            return clone;
        }

        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false);

        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent, false);
    }

    /// <summary>Instantiate: deep clone of a GameObject hierarchy with the serialized field values of its
    /// components; references into the cloned hierarchy are remapped to the clone.</summary>
    internal static class Cloner
    {
        const int MaxDataDepth = 8;

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, Action<Transform> place = null)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null)
            {
                // MemberwiseClone shares every reference-type field (lists, arrays, nested
                // objects) with the original, unlike Unity, whose Instantiate of an asset such as
                // a ScriptableObject makes an independent copy of the serialized data.
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObject(sourceGo, null, map, pairs);
            root.SetName(sourceGo.GetName() + "(Clone)");
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map, 0);
            Transform t = root.transform;
            if (parent != null) t.SetParent(parent, worldPositionStays);
            place?.Invoke(t);
            root.GoLive();
            return map[original];
        }

        static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map,
            List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(source.GetName(), source.transform is RectTransform, false);
            go.activeSelfField = source.activeSelfField;
            go.placeholder = source.placeholder;
            map[source] = go;
            Transform st = source.transform, t = go.transform;
            map[st] = t;
            t.CopyLocal(st);
            if (st is RectTransform srt) ((RectTransform)t).CopyRect(srt);
            if (parent != null) t.AttachTo(parent, -1);
            foreach (Component c in source.components)
            {
                if (c is Transform || !c) continue;
                Component copy = go.CreateComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).m_Enabled = b.m_Enabled;
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in st.children.ToArray())
                if (child) CloneObject(child.gameObject, t, map, pairs);
            return go;
        }

        /// <summary>Copies the fields Unity would serialize: public or [SerializeField], of serializable types.</summary>
        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            for (Type type = source.GetType(); type != null && !IsFrameworkBase(type); type = type.BaseType)
            {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!IsSerializable(f.FieldType, 0)) continue;
                    f.SetValue(target, CopyValue(f.GetValue(source), f.FieldType, map, depth));
                }
            }
        }

        static bool IsFrameworkBase(Type t) =>
            t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour);

        static bool IsSerializable(Type t, int depth)
        {
            if (depth > 2) return false;
            // Any struct passes, including one without [Serializable], whereas Unity serializes
            // only primitives, enums, its own built-in structs and [Serializable] structs.
            if (t.IsValueType || t == typeof(string)) return true;
            if (typeof(Delegate).IsAssignableFrom(t)) return false;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            // A collection inside a collection, such as int[][] or List<int[]>, passes here
            // because the limit applies only past two levels, though Unity does not serialize
            // nested collections.
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0], depth + 1);
            return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericTypeDefinition
                && !typeof(IEnumerable).IsAssignableFrom(t);
        }

        static object CopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth)
        {
            // A null reference stays null in the clone, whereas Unity's serializer gives a null
            // field of a plain [Serializable] class (without [SerializeReference]) a new default
            // instance.
            if (value == null || value is string || value.GetType().IsValueType) return value;
            if (value is Object o) return o != null && map.TryGetValue(o, out Object mapped) ? mapped : value;
            if (depth >= MaxDataDepth) return null;
            if (value is Array array)
            {
                Type et = array.GetType().GetElementType();
                Array copy = Array.CreateInstance(et, array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), et, map, depth + 1), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                Type et = value.GetType().GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, et, map, depth + 1));
                return copy;
            }
            // The copy keeps the value's runtime type, while Unity serializes a plain
            // [Serializable] field by its declared type, so a derived instance comes back there as
            // the base type.
            object data = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, data, map, depth + 1);
            return data;
        }
    }
}
