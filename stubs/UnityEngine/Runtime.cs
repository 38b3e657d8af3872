// Stand-in for the Unity engine's runtime services: Time, Screen, SleepTimeout, ScreenOrientation,
// Input, Application, Camera, Resources, PlayerPrefs and SceneManager. The screen is a portrait
// 720x1280 one; PlayerPrefs live in one file (prefs.txt) in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; } = 1f / 30;
    }

    public enum ScreenOrientation { Portrait = 1 }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width => 720;
        public static int height => 1280;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static int sleepTimeout { get; set; }
    }

    public static class Input
    {
        // The last touch: the middle of the screen.
        public static Vector3 mousePosition => new Vector3(Screen.width / 2, Screen.height / 2, 0);
    }

    public static class Application
    {
        public static string persistentDataPath => EngineLoop.dataDir;

        public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);

        public static void Quit() => EngineLoop.QuitRequested = true;

        // Unity writes a PNG whatever the name says; here a blank (white) 1x1 one.
        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(persistentDataPath);
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC"));
        }
    }

    // An orthographic camera of size 5 centred on the world origin, over the portrait screen.
    public sealed class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(p.x * Screen.height / 10f + Screen.width / 2f, p.y * Screen.height / 10f + Screen.height / 2f, 0);
    }

    public static class Resources
    {
        // Prefabs are not in the repository: a blank placeholder named after the asset, kept out of the scene,
        // given the prefab's scripts by EngineLoop.PrefabLoader.
        public static Object Load(string path)
        {
            if (!EngineLoop.prefabs.TryGetValue(path, out var go))
            {
                EngineLoop.prefabs[path] = go = new GameObject(path.Substring(path.LastIndexOf('/') + 1), null, false);
                EngineLoop.PrefabLoader?.Invoke(path, go);
            }
            return go;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs = new Dictionary<string, string>();
        static string File => Path.Combine(EngineLoop.dataDir, "prefs.txt");

        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;

        public static void Save()
        {
            Directory.CreateDirectory(EngineLoop.dataDir);
            var sb = new StringBuilder();
            foreach (var kv in prefs) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            System.IO.File.WriteAllText(File, sb.ToString());
        }

        internal static void Load()
        {
            prefs = new Dictionary<string, string>();
            if (!System.IO.File.Exists(File)) return;
            foreach (var line in System.IO.File.ReadAllText(File).Split('\n'))
            {
                int tab = line.IndexOf('\t');
                if (tab >= 0) prefs[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
            }
        }

        static string Escape(string s) => (s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Carried out at the end of the frame: the scene's objects go, then EngineLoop.SceneLoader runs.
        public static void LoadScene(string sceneName) => EngineLoop.pendingScene = sceneName;
    }
}
