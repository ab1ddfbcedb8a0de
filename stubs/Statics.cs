// Stand-in for the Unity engine's static services (not the engine): time, input, screen,
// application, saved prefs, quality, random numbers, maths, log and the immediate-mode GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time: each frame adds 0.02 s times timeScale.</summary>
        public static float time;
        public static float timeScale = 1f;
    }

    public static class Input
    {
        internal static Touch? touch;
        internal static string key;
        public static int touchCount => touch.HasValue ? 1 : 0;
        public static Touch GetTouch(int index) => touch.Value;
        public static bool GetKey(string name) => name == key;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static Resolution currentResolution = new Resolution { width = 1280, height = 720 };
        public static ScreenOrientation orientation;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        public static RuntimePlatform platform = RuntimePlatform.Android;

        /// <summary>The level is loaded at the end of this frame.</summary>
        public static void LoadLevel(int index) => Player.levelToLoad = index;
        public static void Quit() => Player.quit = true;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class QualitySettings
    {
        public static string[] names = { "Low", "Medium", "High" };
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();
        public static int seed { set => numbers = new System.Random(value); }

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => numbers.Next(min, max);
    }

    public static class Mathf
    {
        public static float Ceil(float f) => (float) Math.Ceiling(f);
        public static float Floor(float f) => (float) Math.Floor(f);
        public static float Round(float f) => (float) Math.Round(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
        public static implicit operator GUIStyle(string name) => new GUIStyle();
    }

    /// <summary>Keeps what is drawn each frame for the host; a button is pressed by the frame's click.</summary>
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        /// <summary>What was drawn in the last frame, in screen space from the top-left.</summary>
        public static readonly List<(string kind, string label, Rect rect)> drawn = new List<(string, string, Rect)>();
        internal static Vector2? click;
        static Vector2 offset;

        public static Rect Window(int id, Rect rect, WindowFunction func, string text) => Open(id, rect, func, text);
        public static Rect Window(int id, Rect rect, WindowFunction func, string text, GUIStyle style) => Open(id, rect, func, text);
        public static Rect Window(int id, Rect rect, WindowFunction func, Texture image, GUIStyle style) => Open(id, rect, func, image?.name);
        public static bool Button(Rect rect, string text) => Press(rect, text);
        public static bool Button(Rect rect, Texture image, GUIStyle style) => Press(rect, image?.name);
        public static void Box(Rect rect, string text) => drawn.Add(("box", text, Shift(rect)));

        static Rect Open(int id, Rect rect, WindowFunction func, string title)
        {
            drawn.Add(("window", title, rect));
            offset = new Vector2(rect.x, rect.y);
            func(id);
            offset = new Vector2();
            return rect;
        }

        static Rect Shift(Rect r) => new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);

        /// <summary>One click presses the first button that holds it.</summary>
        static bool Press(Rect rect, string label)
        {
            rect = Shift(rect);
            drawn.Add(("button", label, rect));
            if (click is Vector2 p && rect.Contains(p))
            {
                click = null;
                return true;
            }
            return false;
        }
    }
}
