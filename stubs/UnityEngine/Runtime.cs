// Stand-in for Unity's runtime services: Time, Input, Application, Debug, PlayerPrefs, Physics,
// AudioListener and RenderSettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeScale = 1f;

        internal static void Reset() { deltaTime = time = 0f; timeScale = 1f; }
        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static readonly HashSet<int> down = new HashSet<int>(), up = new HashSet<int>(), held = new HashSet<int>();

        public static Vector3 mousePosition { get; internal set; }
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }

        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(button); }
        public static bool GetMouseButton(int button) { return held.Contains(button); }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame() { keysUp.Clear(); down.Clear(); up.Clear(); touches = new Touch[0]; }
        internal static void Reset() { EndFrame(); held.Clear(); mousePosition = Vector3.zero; }
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        static readonly List<string> scenes = new List<string>();

        /// <summary>
        /// Settable here and Android until changed, unlike Unity, where platform is read-only and
        /// reports the real player.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static int loadedLevel { get; private set; }

        internal static void Reset()
        {
            scenes.Clear();
            scenes.Add("start");
            loadedLevel = 0;
            platform = RuntimePlatform.Android;
        }

        internal static void SetScene(string name)
        {
            if (!scenes.Contains(name)) scenes.Add(name);
            loadedLevel = scenes.IndexOf(name);
        }

        public static void LoadLevel(string name) { EngineHost.sceneToLoad = name; }
        public static void LoadLevel(int index) { LoadLevel(index < scenes.Count ? scenes[index] : index.ToString()); }
        /// <summary>
        /// This stub opens nothing and only prints the URL, unlike Unity, which opens it in the
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { EngineHost.Print("open URL " + url); }

        public static void Quit()
        {
            EngineHost.Print("quit");
            EngineHost.Quitting = true;
        }

        static Application() { Reset(); }
    }

    public static class Debug
    {
        public static void Log(object message) { EngineHost.Print(message?.ToString() ?? "Null"); }
        /// <summary>
        /// Warnings and errors print exactly like Log in this stub, unlike Unity's console, which
        /// marks them as warnings and errors.
        /// </summary>
        public static void LogWarning(object message) { Log(message); }
        public static void LogError(object message) { Log(message); }
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);
        static bool loaded;

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

        internal static IDictionary<string, object> All { get { Load(); return prefs; } }

        static void Load()
        {
            if (loaded) return;
            loaded = true;
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] part = line.Split('\t');
                if (part.Length != 3) continue;
                prefs[part[0]] = part[1] == "float" ? (object)float.Parse(part[2], CultureInfo.InvariantCulture) : int.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        internal static void Reset() { prefs.Clear(); loaded = true; }

        public static int GetInt(string key, int defaultValue = 0) { Load(); return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { Load(); return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { Load(); prefs[key] = value; }
        public static void SetFloat(string key, float value) { Load(); prefs[key] = value; }
        public static bool HasKey(string key) { Load(); return prefs.ContainsKey(key); }

        public static void Save()
        {
            Load();
            File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "\t" + (p.Value is float ? "float" : "int") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Physics
    {
        internal static readonly List<(Collider, Collider)> ignored = new List<(Collider, Collider)>();

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
        {
            ignored.Remove((collider1, collider2));
            ignored.Remove((collider2, collider1));
            if (ignore) ignored.Add((collider1, collider2));
        }

        internal static bool Ignored(Collider a, Collider b) { return ignored.Contains((a, b)) || ignored.Contains((b, a)); }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }
}
