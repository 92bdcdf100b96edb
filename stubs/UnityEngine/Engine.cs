// Stand-in for the Unity engine's services (Application, Debug, Time, Random, PlayerPrefs, Resources, WWW, media and
// math types, Social, Event, Android bridge): only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; internal set; }
        public static string dataPath { get; internal set; }
        public static bool isEditor { get { return false; } }

        public static int loadedLevel
        {
            get { return Math.Max(0, EngineHost.ScenesLoaded.IndexOf(SceneManagement.SceneManager.GetActiveScene().name)); }
        }

        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index < EngineHost.ScenesLoaded.Count ? EngineHost.ScenesLoaded[index] : "Scene " + index);
        }

        public static void OpenURL(string url)
        {
            EngineHost.UrlsOpened.Add(url);
            Console.WriteLine("[url] " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return 1f / 30f; } }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    // Kept in a file in persistentDataPath, so they last between runs as on a phone.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs = new Dictionary<string, string>();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Load()
        {
            prefs = File.Exists(FilePath)
                ? File.ReadAllLines(FilePath).Select(l => l.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        static void Set(string key, string value)
        {
            prefs[key] = value;
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v;
            // A key stored by SetString makes int.Parse throw here if its text is not a number,
            // where Unity's GetInt returns the default for a key of another type.
            return prefs.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
        }
        public static void SetString(string key, string value) { Set(key, value); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            string v;
            return prefs.TryGetValue(key, out v) ? v : defaultValue;
        }
    }

    // Missing art is a blank placeholder named after its path.
    public static class Resources
    {
        /// <summary>
        /// The placeholder is a new GameObject that joins EngineHost.Objects like a scene object,
        /// whereas an asset Unity loads is not in the scene until it is instantiated.
        /// </summary>
        public static Object Load(string path) { return new GameObject(path); }
        public static T Load<T>(string path) where T : Object
        {
            T o = (T)Activator.CreateInstance(typeof(T), true);
            o.name = path;
            return o;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 640 by 360 screen; Unity reports the real display or window size.
        /// </summary>
        public static int width { get { return 640; } }
        public static int height { get { return 360; } }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// No sound is played.
        /// </summary>
        public void Play() { }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The value is dropped, so no animation state changes.
        /// </summary>
        public void SetBool(string name, bool value) { }
    }

    public enum TextureFormat { RGB24 = 3 }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    // The screen as a blank placeholder: its PNG is empty.
    public class Texture2D : Object
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        public byte[] EncodeToPNG() { return new byte[0]; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool allowSceneActivation = true;
        public float progress { get { return allowSceneActivation ? 1f : 0.9f; } }
        public bool isDone { get { return allowSceneActivation; } }
    }

    // file:// and Android's jar:file://<dataPath>!/assets/<name> read StreamingAssets from disk; http(s) goes through HttpClient.
    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly System.Threading.Tasks.Task<byte[]> download;
        byte[] _bytes;
        public string error;

        public WWW(string url)
        {
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                download = http.GetByteArrayAsync(url);
                return;
            }
            string path = url.StartsWith("jar:file://") ? url.Substring(11).Replace("!/assets/", "/StreamingAssets/") : url.Substring(url.StartsWith("file://") ? 7 : 0);
            try { _bytes = File.ReadAllBytes(path); }
            catch (Exception e) { error = e.Message; _bytes = new byte[0]; }
        }

        // A frame spent waiting for a download lasts its real time (1/30 s).
        public bool isDone { get { return download == null || ((IAsyncResult)download).AsyncWaitHandle.WaitOne(33); } }

        public byte[] bytes
        {
            get
            {
                if (_bytes == null)
                {
                    try { _bytes = download.GetAwaiter().GetResult(); }
                    catch (Exception e) { error = e.Message; _bytes = new byte[0]; }
                }
                return _bytes;
            }
        }

        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public string data { get { return text; } }

        public void Dispose() { }
    }

    public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15 }

    public enum KeyCode { None = 0, V = 118 }

    public enum EventType { KeyDown = 4, KeyUp = 5 }

    // The current input event; the host or a test sets it before OnGUI runs.
    public class Event
    {
        public static Event current = new Event();
        public EventType type;
        public KeyCode keyCode;
        public bool control;
    }

    public static class Social
    {
        public static SocialPlatforms.ILocalUser localUser = new SocialPlatforms.Impl.LocalUser();

        // No sign-in service here: reports never succeed.
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
    }

    // The Android bridge: a device that is not here; calls are printed.
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args) { Print(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { Print(methodName, args); return Result<T>(methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { Print(methodName, args); return Result<T>(methodName); }
        public T GetStatic<T>(string fieldName) { return typeof(T) == typeof(string) ? (T)(object)(className + "." + fieldName) : Result<T>(fieldName); }

        public override string ToString() { return className; }

        // A Java object handed back is another printing bridge object, named after where it came from.
        T Result<T>(string name) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + name) : default(T); }

        void Print(string methodName, object[] args)
        {
            Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get { return false; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";

        public static Scene GetActiveScene() { return new Scene { name = active }; }

        public static void LoadScene(string sceneName)
        {
            // The scene switches at once and no objects are destroyed or created, unlike Unity,
            // which finishes the load in a later frame and replaces the old scene's objects.
            active = sceneName;
            EngineHost.ScenesLoaded.Add(sceneName);
            Console.WriteLine("[scene] " + sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            // The scene has switched before the operation is returned, so setting
            // allowSceneActivation to false does not hold the load back as in Unity; it only makes
            // isDone false and progress 0.9.
            LoadScene(sceneName);
            return new AsyncOperation();
        }
    }
}

namespace UnityScript.Lang
{
    // UnityScript's runtime helpers.
    public static class UnityBuiltins
    {
        public static int parseInt(string value)
        {
            int n;
            return int.TryParse(value.Trim(), out n) ? n : 0;
        }
    }
}
