// Stand-in for the prefabs whose data is missing (DESIGN.md "Placeholders"): a placeholder prefab carries the
// game's MonoBehaviour named like it; a component added to a placeholder object gets a blank child for each
// empty serialized reference field; and on a placeholder, a lookup that finds nothing makes a blank part
// (not a row looked up in a list the game fills, a part named ...Parent).
// Plain, written from the game's callers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        const int MaxDepth = 4;
        const int MaxPartsPerFill = 400;
        static readonly Dictionary<string, Type> behaviourTypes = new Dictionary<string, Type>();
        static readonly Dictionary<Module, HashSet<int>> storedFields = new Dictionary<Module, HashSet<int>>();
        static int fillLevel;
        static int partsMade;

        /// <summary>A blank prefab (an asset: not in the scene) with the game's MonoBehaviour of that class name.</summary>
        internal static GameObject MakePrefab(string name)
        {
            var go = new GameObject(name, true, false) { placeholder = true };
            Type type = FindBehaviourType(name);
            if (type != null) go.AddComponent(type);
            return go;
        }

        /// <summary>A MonoBehaviour subclass with that class name in a loaded assembly (namespace ignored).</summary>
        static Type FindBehaviourType(string name)
        {
            lock (behaviourTypes)
            {
                if (behaviourTypes.TryGetValue(name, out Type found)) return found;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.IsDynamic) continue;
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                    foreach (Type t in types)
                        if (t != null && t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                            && (found == null || found.Assembly == typeof(Object).Assembly))
                            found = t;
                }
                behaviourTypes[name] = found;
                return found;
            }
        }

        internal static bool CanMake(Type type) =>
            typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters && !typeof(Transform).IsAssignableFrom(type);

        /// <summary>Hidden from the inspector and stored into by the game's code (outside constructors): the field
        /// holds run-time state (a selection, a current item), not a part the prefab wires.</summary>
        static bool IsRunTimeState(FieldInfo field)
        {
            if (!field.IsDefined(typeof(HideInInspector), false)) return false;
            HashSet<int> stored;
            lock (storedFields)
            {
                if (!storedFields.TryGetValue(field.Module, out stored))
                    storedFields[field.Module] = stored = ScanStores(field.Module);
            }
            return stored.Contains(field.MetadataToken);
        }

        /// <summary>Tokens that follow a stfld opcode (0x7D) in the module's method bodies, constructors left out.</summary>
        static HashSet<int> ScanStores(Module module)
        {
            var tokens = new HashSet<int>();
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            Type[] types;
            try { types = module.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { types = ex.Types; }
            foreach (Type t in types)
            {
                if (t == null) continue;
                foreach (MethodInfo m in t.GetMethods(all))
                {
                    byte[] il;
                    try { il = m.GetMethodBody()?.GetILAsByteArray(); }
                    catch (Exception) { continue; }
                    if (il == null) continue;
                    for (int i = 0; i + 4 < il.Length; i++)
                        if (il[i] == 0x7D && il[i + 4] == 0x04) tokens.Add(BitConverter.ToInt32(il, i + 1));
                }
            }
            return tokens;
        }

        /// <summary>A component of that type on the object or above it: a part's reference back to what holds it
        /// (an item's page, a map's page).</summary>
        static Component FindAbove(Transform t, Type type, Component self)
        {
            for (; t != null; t = t.parentField)
                foreach (Component c in t.m_GameObject.components)
                    if (type.IsInstanceOfType(c) && !ReferenceEquals(c, self)) return c;
            return null;
        }

        /// <summary>A field that names a prefab (itemPf, buffPfb, giftPrefab...; not ...Parent) refers to an asset,
        /// not to a part of the object.</summary>
        static bool IsPrefabField(string name) =>
            !name.EndsWith("Parent") && (name.EndsWith("Pf") || name.IndexOf("Pfb", StringComparison.OrdinalIgnoreCase) >= 0
                || name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0);

        /// <summary>A prefab field whose component has a serialized field for the holder (an item's node) names a
        /// template inside the holder's prefab, not a separate asset: an asset could not refer back to it.</summary>
        static bool RefersTo(Type carried, Component holder)
        {
            if (carried == null) return false;
            foreach (FieldInfo f in carried.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType != typeof(GameObject) && f.FieldType.IsInstanceOfType(holder)) return true;
            return false;
        }

        /// <summary>
        /// The serialized values a prefab's data gives (a text asset `Name.prefab`): {"path/of/part": {"Component":
        /// {"field": value}}}, "" for the root, "Transform" for the part's transform. The parts and components are
        /// made as placeholder lookups make them ({"GameObject": {"active": false}} sets a part inactive); numbers, strings and booleans go to value and enum fields or
        /// properties, [x, y, z] to Vector3 ones, [[x, y, z], ...] to List<Vector3> ones, ["path", ...] (parts under
        /// the part) to lists of parts (List<GameObject> or of a component type), "path" (from the prefab's root) to a
        /// reference field (a part the prefab wires to another, e.g. a sibling's component), and {"Component": {...}}
        /// to the part a reference field refers to (a template asset's own values); {"field": value} to a field of a plain
        /// serialized class (settings, a button's onClick); [x, y] to Vector2 fields, [r, g, b, a] (0 to 1) to Color ones (lists or arrays of them), "name" to Sprite ones,
        /// and lists of colours or of plain serialized classes ([{"field": value}, ...]) to list fields of them.
        /// </summary>
        internal static void ApplyValues(GameObject prefab, string json)
        {
            using (var doc = System.Text.Json.JsonDocument.Parse(json))
                foreach (var part in doc.RootElement.EnumerateObject())
                    ApplyPart(part.Name.Length == 0 ? prefab.transform : prefab.transform.Find(part.Name, true), part.Value);
        }

        static void ApplyPart(Transform t, System.Text.Json.JsonElement components)
        {
            foreach (var comp in components.EnumerateObject())
            {
                if (comp.Name == "GameObject")
                {
                    t.m_GameObject.SetActive(comp.Value.GetProperty("active").GetBoolean());
                    continue;
                }
                if (comp.Value.ValueKind == System.Text.Json.JsonValueKind.Array)
                {
                    // Several components of one type, in order.
                    Type type = FindBehaviourType(comp.Name);
                    int i = 0;
                    foreach (var values in comp.Value.EnumerateArray())
                    {
                        Component[] have = Array.FindAll(t.m_GameObject.components.ToArray(), x => type.IsInstanceOfType(x));
                        ApplyFields(t, i < have.Length ? have[i] : t.m_GameObject.AddComponent(type), values);
                        i++;
                    }
                    continue;
                }
                // A game behaviour, or a Unity component such as BoxCollider2D.
                Type named = FindBehaviourType(comp.Name) ?? typeof(Collider2D).Assembly.GetType("UnityEngine." + comp.Name);
                ApplyFields(t, comp.Name == "Transform" ? t : t.m_GameObject.GetComponent(named), comp.Value);
            }
        }

        static void ApplyFields(Transform t, object c, System.Text.Json.JsonElement fields)
        {
            const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var value in fields.EnumerateObject())
            {
                FieldInfo f = c.GetType().GetField(value.Name, members);
                PropertyInfo p = f == null ? c.GetType().GetProperty(value.Name, members) : null;
                Type ft = f != null ? f.FieldType : p.PropertyType;
                var e = value.Value;
                if (ft == typeof(Color) || ft == typeof(Sprite) || ft == typeof(Vector2) || IsPlainList(ft) || ft == typeof(Color[])
                    || (IsPlainClass(ft) && e.ValueKind == System.Text.Json.JsonValueKind.Object))
                {
                    object plain = ft == typeof(Color[]) ? ((List<Color>)Plain(t, e, typeof(List<Color>))).ToArray() : Plain(t, e, ft);
                    if (f != null) f.SetValue(c, plain);
                    else p.SetValue(c, plain);
                    continue;
                }
                if (e.ValueKind == System.Text.Json.JsonValueKind.String && typeof(Object).IsAssignableFrom(ft))
                {
                    Transform root = t;
                    while (root.parentField != null) root = root.parentField;
                    Transform target = root.Find(e.GetString(), true);
                    object reference = ft == typeof(GameObject) ? target.gameObject
                        : typeof(Transform).IsAssignableFrom(ft) ? (object)target : target.m_GameObject.GetComponent(ft);
                    // The blank part the field got when the component was added gives way to the part named.
                    object old = f != null ? f.GetValue(c) : p.GetValue(c);
                    GameObject blank = old is GameObject og ? og : old is Component oc && oc ? oc.m_GameObject : null;
                    if (blank && blank.transform.parentField == ((Component)c).transform && blank.GetName() == value.Name && !target.IsChildOf(blank.transform))
                        Runtime.DestroyNow(blank);
                    if (f != null) f.SetValue(c, reference);
                    else p.SetValue(c, reference);
                    continue;
                }
                if (e.ValueKind == System.Text.Json.JsonValueKind.Object)
                {
                    object target = f != null ? f.GetValue(c) : p.GetValue(c);
                    ApplyPart(target is GameObject g ? g.transform : ((Component)target).transform, e);
                    continue;
                }
                bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
                object v = e.ValueKind == System.Text.Json.JsonValueKind.Array && list && ft != typeof(List<Vector3>) ? PartsAt(t, e, ft)
                    : e.ValueKind == System.Text.Json.JsonValueKind.Array && list ? Vectors(e)
                    : e.ValueKind == System.Text.Json.JsonValueKind.Array ? Vector(e)
                    : e.ValueKind == System.Text.Json.JsonValueKind.String ? e.GetString()
                    : e.ValueKind == System.Text.Json.JsonValueKind.Number ? e.GetDouble() : (object)e.GetBoolean();
                if (ft.IsEnum) v = Enum.ToObject(ft, Convert.ToInt32(v));
                else if (v is IConvertible) v = Convert.ChangeType(v, ft, System.Globalization.CultureInfo.InvariantCulture);
                if (f != null) f.SetValue(c, v);
                else p.SetValue(c, v);
            }
        }

        static bool IsPlainClass(Type t) => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);

        static bool IsPlainList(Type ft) => ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)
            && (ft.GetGenericArguments()[0] == typeof(Color) || IsPlainClass(ft.GetGenericArguments()[0]));

        /// <summary>A sprite (its name: art is missing), a Vector2, a colour ([r, g, b] or [r, g, b, a], each 0 to 1), a plain serialized class ({"field": value}) or a
        /// list of them, from its JSON; lists of other items as PartsAt gives them.</summary>
        static object Plain(Transform t, System.Text.Json.JsonElement e, Type ft)
        {
            if (ft == typeof(Sprite)) return new Sprite(e.GetString(), new Texture2D(e.GetString()));
            if (ft == typeof(Vector2)) return new Vector2(e[0].GetSingle(), e[1].GetSingle());
            if (ft == typeof(Color))
                return new Color(e[0].GetSingle(), e[1].GetSingle(), e[2].GetSingle(), e.GetArrayLength() > 3 ? e[3].GetSingle() : 1);
            if (IsPlainClass(ft) && !(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
            {
                // A class made from its text (a Dropdown option) may be given as that string.
                if (e.ValueKind == System.Text.Json.JsonValueKind.String) return Activator.CreateInstance(ft, e.GetString());
                object o = Activator.CreateInstance(ft, true);
                ApplyFields(t, o, e);
                return o;
            }
            Type item = ft.GetGenericArguments()[0];
            if (item != typeof(Color) && !IsPlainClass(item)) return PartsAt(t, e, ft);
            var list = (System.Collections.IList)Activator.CreateInstance(ft);
            foreach (var x in e.EnumerateArray()) list.Add(Plain(t, x, item));
            return list;
        }

        static Vector3 Vector(System.Text.Json.JsonElement e) => new Vector3(e[0].GetSingle(), e[1].GetSingle(), e[2].GetSingle());

        static List<Vector3> Vectors(System.Text.Json.JsonElement e)
        {
            var list = new List<Vector3>();
            foreach (var v in e.EnumerateArray()) list.Add(Vector(v));
            return list;
        }

        /// <summary>The parts at the paths of a JSON array (["list/a", ...]) under t, for a List&lt;GameObject&gt; field
        /// or a list of a component type (the part's component); for a List&lt;Sprite&gt; the sprites' names.</summary>
        static System.Collections.IList PartsAt(Transform t, System.Text.Json.JsonElement paths, Type listType)
        {
            var parts = (System.Collections.IList)Activator.CreateInstance(listType);
            Type item = listType.GetGenericArguments()[0];
            foreach (var path in paths.EnumerateArray())
            {
                if (item == typeof(Sprite))
                {
                    // Art is missing: a list of sprites names blank sprite assets.
                    parts.Add(new Sprite(path.GetString(), new Texture2D(path.GetString())));
                    continue;
                }
                Transform part = t.Find(path.GetString(), true);
                parts.Add(item == typeof(GameObject) ? part.gameObject : (object)part.m_GameObject.GetComponent(item));
            }
            return parts;
        }

        /// <summary>A blank placeholder prefab (an asset, not in the scene), optionally carrying a component.</summary>
        static Component MakeAsset(string name, Type componentType)
        {
            var go = new GameObject(name, true, false) { placeholder = true };
            return componentType != null && CanMake(componentType) ? go.AddComponent(componentType) : go.transform;
        }

        /// <summary>A blank placeholder child (UI: with a RectTransform) under parent, optionally carrying a component;
        /// answers the component, or the child's transform.</summary>
        internal static Component MakeChild(Transform parent, string name, Type componentType)
        {
            var go = new GameObject(name, true, false) { placeholder = true };
            go.transform.AttachTo(parent, -1);
            Component result = go.transform;
            if (componentType != null && CanMake(componentType)) result = go.AddComponent(componentType);
            if (parent.m_GameObject.live) go.GoLive();
            return result;
        }

        /// <summary>Each null serialized reference field (public or [SerializeField]; GameObject, Transform or a
        /// Component type; not hidden run-time state) of a game component gets a blank child named after the
        /// field (a blank prefab asset where the field names a prefab; the component itself where the object or one
        /// above it already has one of that type); serialized lists, arrays and strings start empty, as
        /// Unity's deserialized data does. Nesting is bounded.</summary>
        internal static void FillReferences(Component c)
        {
            Type type = c.GetType();
            if (type.Assembly == typeof(Object).Assembly) return;
            GameObject go = c.m_GameObject;
            if (fillLevel == 0) partsMade = 0;
            fillLevel++;
            try
            {
                bool deep = fillLevel <= MaxDepth;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                        Type ft = f.FieldType;
                        object value = f.GetValue(c);
                        if (ft == typeof(string))
                        {
                            if (value == null) f.SetValue(c, "");
                        }
                        else if (ft.IsArray && ft.GetArrayRank() == 1)
                        {
                            if (value == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        }
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            if (value == null) f.SetValue(c, Activator.CreateInstance(ft));
                        }
                        else if (ft.IsClass && !typeof(Object).IsAssignableFrom(ft) && ft.IsDefined(typeof(SerializableAttribute), false)
                            && ft.GetConstructor(Type.EmptyTypes) != null)
                        {
                            // A serialized plain class (settings) is never null in deserialized data.
                            if (value == null) f.SetValue(c, Activator.CreateInstance(ft));
                        }
                        else if (deep && !IsRunTimeState(f) && partsMade < MaxPartsPerFill && (value == null || (value is Object o && !o))
                            && (ft == typeof(GameObject) || typeof(Transform).IsAssignableFrom(ft) || CanMake(ft)))
                        {
                            Type carried = ft == typeof(GameObject) || typeof(Transform).IsAssignableFrom(ft) ? null : ft;
                            Component above = carried == null ? null : FindAbove(go.transform, carried, c);
                            if (above != null)
                            {
                                f.SetValue(c, above);
                                continue;
                            }
                            partsMade++;
                            Component part = IsPrefabField(f.Name) && !RefersTo(carried, c) ? MakeAsset(f.Name, carried) : MakeChild(go.transform, f.Name, carried);
                            f.SetValue(c, ft == typeof(GameObject) ? (object)part.gameObject : part);
                        }
                    }
            }
            finally
            {
                fillLevel--;
            }
        }
    }
}
