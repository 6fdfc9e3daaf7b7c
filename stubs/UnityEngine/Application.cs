// Stand-in for the Unity engine (UnityEngine): Application, PlayerPrefs, Input, Time, Screen, SystemInfo,
// JsonUtility, WWW and the Android Java bridge. Settings (environment variables) are named in the README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get { return Engine.LoadedLevel; } }
        public static void LoadLevel(int level) { Engine.LoadLevel(level); }
        public static AsyncOperation LoadLevelAsync(int level) { return Engine.LoadLevelAsync(level); }
        public static void Quit() { Console.WriteLine("Application.Quit"); Engine.Quit(); }
        /// <summary>
        /// Only prints the address; Unity opens it in the browser or the matching app.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
        /// <summary>
        /// Always LinuxPlayer, whatever machine runs it, where Unity reports the platform the
        /// player runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>The device's folder: BRW_DEVICE_DIR, else "device" in the working folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Path.GetFullPath(Engine.Setting("BRW_DEVICE_DIR") ?? "device");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>The stand-in's own identifier, never the game's.</summary>
        public static string bundleIdentifier { get { return "engine.standin.player"; } }
    }

    /// <summary>Kept in prefs.json in the device's folder, so that a second run on that folder is the same phone.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs.json"); } }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        internal static void Forget() { values = null; }

        /// <summary>
        /// Writes prefs.json on every set, where Unity holds changes in memory until Save or quit.
        /// </summary>
        static void Set(string key, object value) { Engine.MainThreadOnly("PlayerPrefs"); Values[key] = JsonSerializer.SerializeToElement(value); Save(); }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { JsonElement v; return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue; }
        public static float GetFloat(string key) { JsonElement v; return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : 0f; }
        public static int GetInt(string key) { JsonElement v; return Values.TryGetValue(key, out v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : 0; }
        public static void SetString(string key, string value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }
    }

    public static class Input
    {
        static bool mouseDown, escape;
        public static Vector3 mousePosition { get; private set; }

        internal static void Begin(Vector3? click, bool escapePressed)
        {
            mouseDown = click.HasValue;
            if (click.HasValue) mousePosition = click.Value;
            escape = escapePressed;
        }

        /// <summary>
        /// Only the left button is seen, and only on a frame fed by Engine.Click; Unity reads the
        /// real mouse.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        /// <summary>
        /// Only Escape ever reports a press, fed by Engine.PressEscape; every other key gives
        /// false, unlike Unity.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280, unlike Unity, which reports the real screen's size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
        public static int sleepTimeout;
    }

    public static class SystemInfo
    {
        /// <summary>BRW_DEVICE_ID, so that two runs can be two phones.</summary>
        public static string deviceUniqueIdentifier { get { return Engine.Setting("BRW_DEVICE_ID") ?? "device-1"; } }
    }

    /// <summary>Hands on to System.Text.Json, with public fields as Unity's serializer takes them.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Also writes public properties, which Unity's JsonUtility leaves out.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }

    /// <summary>Reads from the folder BRW_WEB_DIR (host/path; a folder's answer is its index.html); without it,
    /// makes the real request. A missing file, like a failed request, sets error.</summary>
    public class WWW
    {
        public string error, text = "";
        public Texture2D texture = new Texture2D(8, 8, TextureFormat.RGB24, false);
        byte[] bytes = new byte[0];

        /// <summary>
        /// Blocks until the file or request is done, so the object is complete once built; Unity's
        /// WWW downloads in the background.
        /// </summary>
        public WWW(string url)
        {
            Uri uri = new Uri(url);
            string web = Engine.Setting("BRW_WEB_DIR");
            try
            {
                if (web == null)
                    using (var client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                        bytes = client.GetByteArrayAsync(uri).Result;
                else
                {
                    string path = Path.Combine(web, uri.Host + uri.AbsolutePath);
                    if (Directory.Exists(path)) path = Path.Combine(path, "index.html");
                    if (!File.Exists(path)) { error = "404 Not Found"; return; }
                    bytes = File.ReadAllBytes(path);
                }
            }
            catch (Exception e) { error = e.GetBaseException().Message; return; }
            text = System.Text.Encoding.UTF8.GetString(bytes);
            if (bytes.Length > 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
                texture = new Texture2D(BigEndian(16), BigEndian(20), TextureFormat.RGB24, false) { name = uri.AbsolutePath };
        }

        int BigEndian(int at) { return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]; }
    }

    /// <summary>No Android here: each call is printed with its arguments.</summary>
    public class AndroidJavaObject
    {
        readonly string description;
        public AndroidJavaObject(string className, params object[] args) : this(className, true) { Print("new " + className, args); }
        protected AndroidJavaObject(string name, bool quiet) { description = name; }

        protected static void Print(string call, object[] args)
        {
            Console.WriteLine("Android: " + call + "(" + string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a)) + ")");
        }

        public T Call<T>(string method, params object[] args) { Print(description + "." + method, args); return Answer<T>(description + "." + method); }
        public void Call(string method, params object[] args) { Print(description + "." + method, args); }
        public T GetStatic<T>(string field) { return Answer<T>(description + "." + field); }
        public T CallStatic<T>(string method, params object[] args) { Print(description + "." + method, args); return Answer<T>(description + "." + method); }

        static T Answer<T>(string name)
        {
            if (typeof(T) == typeof(string)) return (T)(object)name;
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(name, true);
            return default(T);
        }

        public override string ToString() { return description; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }
}
