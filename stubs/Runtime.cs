// Stand-in for the engine's runtime services (UnityEngine): input queued by the host, time,
// screen size, in-memory PlayerPrefs, scene loading, coroutine yields, quality names and the log.
// Not the engine; see README.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, A, D, S, W }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] frameTouches = new Touch[0];
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static KeyCode released;

        public static Touch[] touches => (Touch[])frameTouches.Clone();
        public static int touchCount => frameTouches.Length;
        public static Touch GetTouch(int index) => frameTouches[index];
        public static bool GetKeyUp(KeyCode key) => released == key;
        /// <summary>
        /// Only "Jump", held by Space, reads true here; Unity reads buttons from the Input Manager
        /// and throws for undefined names.
        /// </summary>
        public static bool GetButton(string buttonName) => buttonName == "Jump" && held.Contains(KeyCode.Space);

        /// <summary>
        /// Returns raw -1, 0 or 1 with no smoothing, and any name but "Vertical" reads the
        /// horizontal keys; Unity smooths GetAxis and throws for undefined axes.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            bool vertical = axisName == "Vertical";
            float plus = held.Contains(vertical ? KeyCode.UpArrow : KeyCode.RightArrow) || held.Contains(vertical ? KeyCode.W : KeyCode.D) ? 1 : 0;
            float minus = held.Contains(vertical ? KeyCode.DownArrow : KeyCode.LeftArrow) || held.Contains(vertical ? KeyCode.S : KeyCode.A) ? 1 : 0;
            return plus - minus;
        }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1f;
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine { }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static AsyncOperation LoadLevelAsync(int index) => Engine.Load(index);
        public static void OpenURL(string url) => Debug.Log("open: " + url);
        public static void Quit() => Engine.Quit();
    }

    public static class QualitySettings
    {
        static readonly string[] levels = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        internal static int level = 3;
        public static string[] names => (string[])levels.Clone();
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
            Debug.Log("quality: " + levels[index]);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message?.ToString());
        /// <summary>
        /// Draws nothing here, unlike Unity, which draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
