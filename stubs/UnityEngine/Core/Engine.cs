// Stand-in for Unity's Time, Debug, Application, Random, Resources, TextAsset and script attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // A fixed step a frame: deltaTime = 0.02 * timeScale; the frame loop (ScenePlayer) advances the clocks.
    public static partial class Time
    {
        internal const float Step = 0.02f;
        internal static double timeD, unscaledTimeD;
        static float scale = 1f;

        /// <summary>
        /// deltaTime is always the fixed 0.02-second step times timeScale, not the measured frame
        /// time Unity reports; at timeScale 0.5 every frame reports 0.01.
        /// </summary>
        public static float deltaTime { get { return Step * scale; } }
        public static float unscaledDeltaTime { get { return Step; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get { return (float)timeD; } }
        public static float unscaledTime { get { return (float)unscaledTimeD; } }
        /// <summary>
        /// Unlike Unity's wall clock, realtimeSinceStartup here is the unscaled game clock, so it
        /// only moves when frames run.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)unscaledTimeD; } }
        public static float timeScale { get { return scale; } set { scale = value < 0 ? 0 : value; } }
        public static float fixedDeltaTime { get; set; } = Step;
        public static int frameCount { get; internal set; }
    }

    public static partial class Debug
    {
        static readonly object gate = new object();
        static void Write(string prefix, object message)
        {
            lock (gate) Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
        }
        public static void Log(object message) { Write("", message); }
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error: ", string.Format(format, args)); }
        public static void LogException(Exception exception) { Write("", exception); }
        public static void LogException(Exception exception, Object context) { Write("", exception); }
        public static void Assert(bool condition) { if (!condition) Write("Error: ", "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Error: ", message); }
    }

    // Values Unity gives these members (only those the code names).
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static partial class Application
    {
        // Stand-in records of what the code asked the device to do.
        public static int QuitCount;
        public static readonly List<string> OpenedURLs = new List<string>();

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static string identifier { get; set; } = "com.example.towergame";
        public static string version { get; set; } = "1.0";
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;

        public static string persistentDataPath
        {
            get { var p = Path.Combine(Environment.CurrentDirectory, "persistentData"); Directory.CreateDirectory(p); return p; }
        }

        /// <summary>
        /// Quit only counts the call and OpenURL only records the address; unlike Unity, neither
        /// leaves the app nor opens anything.
        /// </summary>
        public static void Quit() { QuitCount++; }
        public static void OpenURL(string url) { lock (OpenedURLs) OpenedURLs.Add(url); }
    }

    public static partial class Random
    {
        static System.Random rng = new System.Random();

        /// <summary>
        /// The numbers come from System.Random, so a seed gives a different sequence than the same
        /// seed gives in Unity.
        /// </summary>
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int minInclusive, int maxExclusive) { return minInclusive >= maxExclusive ? minInclusive : rng.Next(minInclusive, maxExclusive); }
        public static float Range(float minInclusive, float maxInclusive) { return minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive); }
        public static float value { get { return (float)rng.NextDouble(); } }
    }

    public partial class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public byte[] bytes { get { return data; } }
        public string text { get { return new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd(); } }
        public override string ToString() { return text; }
    }

    // Text assets come from <base dir>/Resources/<path>.(txt|json|csv|bytes|xml); other asset kinds are not shipped.
    public static partial class Resources
    {
        static readonly string[] extensions = { ".txt", ".json", ".csv", ".bytes", ".xml" };

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Only TextAsset requests are served; a request for any other asset type gives null
            // here, where Unity would load that asset.
            if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
            foreach (var ext in extensions)
            {
                var file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"), path + ext);
                if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) { m_Type2 = requiredComponent3; }
    }
}
