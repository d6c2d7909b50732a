// Stand-in for Unity's AssetBundle. A bundle is a folder: its text assets are files `name.json/.txt/.lua/.bytes`;
// the art is missing, so a prefab is a blank placeholder carrying the game's MonoBehaviour of the same class
// name, and sprites, textures, materials, fonts and audio clips are blank assets with the asked name.
// Plain, written from the game's callers.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        static readonly string[] TextExtensions = { ".json", ".txt", ".lua", ".bytes" };

        readonly string folder;
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        AssetBundle(string folder)
        {
            this.folder = folder;
            name = Path.GetFileName(folder.TrimEnd('/', '\\'));
        }

        /// <summary>The bundle at that folder; a missing folder is an empty bundle.</summary>
        public static AssetBundle LoadFromFile(string path) => new AssetBundle(path);

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));

        public Object LoadAsset(string name, Type type)
        {
            // A web address (a downloaded head picture) is never an asset of a bundle.
            if (destroyed || string.IsNullOrEmpty(name) || name.Contains("://")) return null;
            string key = type.FullName + "|" + name;
            if (loaded.TryGetValue(key, out Object asset) && asset) return asset;
            asset = Make(name, type);
            if (asset != null) loaded[key] = asset;
            return asset;
        }

        Object Make(string name, Type type)
        {
            string shortName = Path.GetFileNameWithoutExtension(name);
            if (type == typeof(TextAsset)) return ReadText(name);
            if (type == typeof(GameObject)) return MakePrefab(shortName);
            if (typeof(Component).IsAssignableFrom(type)) return MakePrefab(shortName).GetComponent(type);
            if (type == typeof(Sprite)) return new Sprite(shortName, new Texture2D(shortName));
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(shortName);
            if (type == typeof(Material)) return new Material(shortName);
            if (type == typeof(Font)) return new Font(shortName);
            if (type == typeof(AudioClip)) return new AudioClip(shortName);
            if (type == typeof(Shader)) return new Shader(shortName);
            if (type == typeof(Object)) return (Object)ReadText(name) ?? Placeholders.MakePrefab(shortName);
            return null;
        }

        /// <summary>The placeholder prefab with the serialized values of its data `name.prefab`, where the bundle has one.</summary>
        GameObject MakePrefab(string name)
        {
            GameObject prefab = Placeholders.MakePrefab(name);
            TextAsset values = ReadText(name + ".prefab");
            if (values != null) Placeholders.ApplyValues(prefab, values.text);
            return prefab;
        }

        TextAsset ReadText(string name)
        {
            string file = FindTextFile(name);
            return file == null ? null : new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file));
        }

        /// <summary>`name.json`, `.txt`, `.lua` or `.bytes` in the folder, the name matched without case.</summary>
        string FindTextFile(string name)
        {
            if (!Directory.Exists(folder)) return null;
            foreach (string ext in TextExtensions)
            {
                string direct = Path.Combine(folder, name + ext);
                if (File.Exists(direct)) return direct;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                string fileName = Path.GetFileName(file);
                foreach (string ext in TextExtensions)
                    if (string.Equals(fileName, name + ext, StringComparison.OrdinalIgnoreCase)) return file;
            }
            return null;
        }

        /// <summary>The text assets of the folder; no art exists, so other types give none.</summary>
        public T[] LoadAllAssets<T>() where T : Object
        {
            var list = new List<T>();
            if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && Directory.Exists(folder) && !destroyed)
                foreach (string file in Directory.GetFiles(folder))
                    if (Array.IndexOf(TextExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                        list.Add((T)LoadAsset(Path.GetFileNameWithoutExtension(file), typeof(TextAsset)));
            return list.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in loaded.Values) Runtime.DestroyNow(asset);
            loaded.Clear();
            destroyed = true;
        }
    }
}
