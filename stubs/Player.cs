// Stand-in for the Unity player loop (not the engine): loads the scenes that a host builds, runs
// the scripts' messages frame by frame and hands them the host's taps, clicks, hovers and keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float frameTime = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int? levelToLoad;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string[] levelNames;
        static Action<int> buildLevel;
        static Vector2? pointer;
        static bool clicked;
        static Collider hovered;

        /// <summary>A new run: prefs empty, time at 0, then level 0 as build makes it.</summary>
        public static void Run(string[] names, Action<int> build)
        {
            levelNames = names;
            buildLevel = build;
            quit = false;
            // Prefs start empty on each run, unlike Unity, where saved prefs persist between runs.
            PlayerPrefs.ints.Clear();
            Time.time = 0f;
            Time.timeScale = 1f;
            Load(0);
        }

        /// <summary>Takes a built object out of the scene, with its children, to serve as a prefab.</summary>
        public static void Prefab(GameObject o)
        {
            objects.Remove(o);
            foreach (var c in o.transform.children) Prefab(c.gameObject);
        }

        /// <summary>Input for the next frame, at a screen point from the bottom-left.</summary>
        public static void Tap(Vector2 p) => Input.touch = new Touch { position = p, phase = TouchPhase.Began };
        public static void Move(Vector2 p) => pointer = p;
        public static void Click(Vector2 p) { pointer = p; clicked = true; }
        public static void Key(string name) => Input.key = name;

        public static void Frame()
        {
            Time.time += frameTime * Time.timeScale;
            var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            if (Time.timeScale != 0f)
            {
                // FixedUpdate runs once per frame, and each frame is a fixed 0.02 s scaled by
                // timeScale, whereas Unity runs it zero or more times per frame according to the
                // real time that has passed.
                foreach (var s in scripts) Call(s, "FixedUpdate");
                // Bodies move only by their velocity, with no gravity, drag or collisions, unlike
                // Unity's physics.
                foreach (var b in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
                    b.transform.position += b.velocity * (frameTime * Time.timeScale);
            }
            Pointer();
            foreach (var s in scripts) Call(s, "Update");
            foreach (var i in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(i);
                if (i.script) Call(i.script, i.method);
            }
            GUI.drawn.Clear();
            foreach (var s in scripts) Call(s, "OnGUI");
            GUI.click = null;
            Input.touch = null;
            Input.key = null;
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                Remove((GameObject) d.target);
            }
            if (levelToLoad is int level) Load(level);
        }

        /// <summary>Hover and click go to the nearest object whose collider the pointer's ray hits.</summary>
        static void Pointer()
        {
            if (pointer is not Vector2 p) return;
            var camera = Camera.main;
            var ray = camera ? camera.ScreenPointToRay(p) : new Ray();
            var under = !camera ? null : objects.Select(o => o.GetComponent<Collider>())
                .Where(c => c != null && c.Raycast(ray, out _, 100f)).OrderBy(c => c.transform.position.z).FirstOrDefault();
            if (under != hovered)
            {
                if (hovered) hovered.SendMessage("OnMouseExit", SendMessageOptions.DontRequireReceiver);
                if (under) under.SendMessage("OnMouseEnter", SendMessageOptions.DontRequireReceiver);
                hovered = under;
            }
            if (clicked)
            {
                // Any click sends OnMouseUp to the object under the pointer, whereas Unity sends
                // it on release to the collider where the button went down.
                if (under) under.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                GUI.click = new Vector2(p.x, Screen.height - p.y);
            }
            pointer = null;
            clicked = false;
        }

        static void Load(int index)
        {
            foreach (var o in objects.ToArray()) Remove(o);
            destroys.Clear();
            invokes.Clear();
            GUI.drawn.Clear();
            levelToLoad = null;
            hovered = null;
            Application.loadedLevel = index;
            Application.loadedLevelName = levelNames[index];
            buildLevel(index);
            foreach (var o in objects.ToArray()) Wake(o);
        }

        internal static void Wake(GameObject o)
        {
            foreach (var s in o.components.OfType<MonoBehaviour>().ToArray())
            {
                Call(s, "Main");
                Call(s, "Awake");
            }
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            o.components.ForEach(c => c.destroyed = true);
            objects.Remove(o);
            foreach (var c in o.transform.children) Remove(c.gameObject);
        }

        /// <summary>A message found by name, as Unity does; a script's exception is logged and the frame goes on.</summary>
        internal static void Call(Component c, string method)
        {
            var key = (c.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                m?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
