// Stand-in for Unity's platform services: Application, PlayerPrefs (a file under persistentDataPath),
// SystemInfo, Screen (1080x1920), Debug (standard error), and AndroidJavaClass/AndroidJavaObject, which
// stand for the phone: they log the call and answer defaults. Plain, written from the game's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Fixed answers stand in for the device where Unity reports the real ones: the platform is
    /// always Android, reachability always the local network, the version "1.0.0" and the screen
    /// 1080x1920. PlayerPrefs keeps a tab-separated file under persistentDataPath, Debug writes to
    /// standard error, and Android Java calls are only logged.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        static string persistent = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent");
        static string streaming = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>Settable by the host.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(persistent); return persistent; }
            // Unity's persistentDataPath is read-only; here the host may set it, and PlayerPrefs
            // then rereads its file from the new folder on next use.
            set { persistent = value; PlayerPrefs.Reload(); }
        }

        /// <summary>Settable by the host.</summary>
        public static string streamingAssetsPath
        {
            get => streaming;
            set => streaming = value;
        }

        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string version => "1.0.0";

        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>Set when the game asks to quit; the host ends its loop.</summary>
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// Unity closes the player here and ignores the call in the editor; this only logs and sets
        /// quitRequested.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static Dictionary<string, string> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        internal static void Reload()
        {
            lock (gate) values = null;
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static string Get(string key)
        {
            lock (gate) return Values.TryGetValue(key, out string v) ? v : null;
        }

        /// <summary>
        /// Every change rewrites the whole file at once, whereas Unity keeps changes in memory
        /// until Save or quit.
        /// </summary>
        static void Set(string key, string value)
        {
            lock (gate)
            {
                Values[key] = value;
                Save();
            }
        }

        public static string GetString(string key) => Get(key) ?? "";
        public static string GetString(string key, string defaultValue) => Get(key) ?? defaultValue;
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => int.TryParse(Get(key), out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static float GetFloat(string key) => GetFloat(key, 0);
        public static float GetFloat(string key, float defaultValue) =>
            float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));

        public static bool HasKey(string key)
        {
            lock (gate) return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            lock (gate)
            {
                if (Values.Remove(key)) Save();
            }
        }

        public static void DeleteAll()
        {
            lock (gate)
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (gate)
            {
                var sb = new StringBuilder();
                foreach (var kv in Values) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
                File.WriteAllText(FilePath, sb.ToString());
            }
        }
    }

    public static class SystemInfo
    {
        static string id;

        /// <summary>Stable per machine: a hash of /etc/machine-id, or of the machine name.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id != null) return id;
                string seed = Environment.MachineName;
                try
                {
                    if (File.Exists("/etc/machine-id")) seed = File.ReadAllText("/etc/machine-id").Trim();
                }
                catch (IOException) { }
                using (SHA1 sha = SHA1.Create())
                    id = Convert.ToHexString(sha.ComputeHash(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
                return id;
            }
        }
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Debug
    {
        /// <summary>
        /// Unity logs to its console and the player log; here each message is one line on standard
        /// error.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    /// <summary>A Java object on the phone: there is none, so calls are logged and answer defaults.</summary>
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Debug.Log("AndroidJavaObject " + className);
        }

        public void Call(string methodName, params object[] args) => Debug.Log("Android call " + className + "." + methodName + "(" + string.Join(", ", args) + ")");

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return Default<ReturnType>(className + "." + methodName);
        }

        /// <summary>The default answer; a Java object answer is another logging stand-in rather than null.</summary>
        static T Default<T>(string what) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(what) : default(T);

        public void CallStatic(string methodName, params object[] args) => Debug.Log("Android static call " + className + "." + methodName + "(" + string.Join(", ", args) + ")");

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            return Default<ReturnType>(className + "." + methodName);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            Debug.Log("Android static field " + className + "." + fieldName);
            return Default<FieldType>(className + "." + fieldName);
        }

        /// <summary>
        /// Unity releases the Java reference here; there is none, so this does nothing.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
