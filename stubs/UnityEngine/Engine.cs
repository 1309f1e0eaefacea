// Stand-in for the engine's player loop and its globals: the world of objects, the frame (Start,
// Update, coroutines, FixedUpdate and physics, OnGUI, destroys, level load), Time, Input,
// Application and QualitySettings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<(Object o, float at)> Destroys = new List<(Object, float)>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<(string text, Rect rect)> Drawn = new List<(string, Rect)>();
        internal static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
        internal static int FrameCount;
        internal static string Click, PendingLoad;
        internal static float? Slider;
        internal static bool Quit;

        internal static IEnumerable<GameObject> Live() => Objects.Where(o => !o.destroyed && o.activeInHierarchy);

        static List<MonoBehaviour> Behaviours() =>
            Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();

        static void Call(string message)
        {
            foreach (var b in Behaviours()) if (b && b.gameObject.activeInHierarchy) b.Call(message);
        }

        /// Every object goes, and with them their pending destroys and coroutines.
        static void EmptyWorld()
        {
            foreach (var o in Objects.ToList()) Kill(o);
            Destroys.Clear();
            Coroutines.Clear();
        }

        internal static void Reset()
        {
            EmptyWorld();
            Drawn.Clear();
            Scenes.Clear();
            Physics.Reset();
            Input.Next(new string[0]);
            Input.Next(new string[0]);
            FrameCount = 0;
            Click = PendingLoad = null;
            Slider = null;
            Quit = false;
            Application.loadedLevelName = "";
            Application.loadedLevel = 0;
            QualitySettings.level = 3;
            AudioListener.volume = 1f;
            Screen.lockCursor = false;
            GUI.skin = null;
            GUI.color = Color.white;
            GUI.depth = 0;
            GUI.skin.label.fontSize = 0;
            RenderSettings.fog = false;
            RenderSettings.fogColor = default;
            RenderSettings.fogDensity = 0;
            RenderSettings.skybox = null;
        }

        internal static void Frame(IEnumerable<string> held, string click)
        {
            Input.Next(held);
            Click = click;
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            Call("Update");
            foreach (var c in Coroutines.ToList())
            {
                // Coroutines go on while their owner exists, even on an inactive object; Unity
                // stops them when the object is deactivated.
                if (!c.done && c.owner && c.Ready) c.Step();
                if (c.done || !c.owner) Coroutines.Remove(c);
            }
            // FixedUpdate runs exactly once a frame here; Unity runs it as many times as fixed
            // steps fit in the frame, possibly none.
            Call("FixedUpdate");
            Physics.Step();
            Drawn.Clear();
            GUI.skin = null;
            GUI.color = Color.white;
            Call("OnGUI");
            foreach (var text in Live().SelectMany(o => o.components.OfType<GUIText>()).Where(t => t.enabled && t.text != ""))
                Drawn.Add((text.text, default));
            foreach (var d in Destroys.Where(d => d.at <= Time.time).ToList())
            {
                Destroys.Remove(d);
                Kill(d.o);
            }
            if (PendingLoad != null) Load(PendingLoad);
            Click = null;
            Slider = null;
            FrameCount++;
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is Component c) c.gameObject.components.Remove(c);
            if (!(o is GameObject go)) return;
            Objects.Remove(go);
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
        }

        static void Load(string name)
        {
            EmptyWorld();
            PendingLoad = null;
            Application.loadedLevelName = name;
            Application.loadedLevel = Scenes.FindIndex(s => s.name == name);
            if (Application.loadedLevel >= 0) Scenes[Application.loadedLevel].build();
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s, so 50 frames make one second of Time.time; Unity measures the real
        /// length of each frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => Engine.FrameCount * deltaTime;
    }

    public static class Input
    {
        static HashSet<string> now = new HashSet<string>(), before = new HashSet<string>();

        internal static void Next(IEnumerable<string> held)
        {
            before = now;
            now = new HashSet<string>(held);
        }

        public static bool GetKey(string name) => now.Contains(name);
        public static bool GetKeyDown(string name) => now.Contains(name) && !before.Contains(name);
        public static bool GetKeyUp(string name) => !now.Contains(name) && before.Contains(name);
        public static bool GetKey(KeyCode key) => GetKey(Name(key));
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));
        public static bool GetButtonDown(string buttonName) => GetKeyDown(buttonName);
        public static bool GetButtonUp(string buttonName) => GetKeyUp(buttonName);

        /// <summary>
        /// Axes are raw -1, 0 or 1 from w/s and d/a, without the smoothing Unity applies.
        /// </summary>
        public static float GetAxis(string axisName) =>
            axisName == "Vertical" ? Held("w") - Held("s")
            : axisName == "Horizontal" ? Held("d") - Held("a")
            : throw new ArgumentException("Input axis " + axisName + " is not set up");

        static float Held(string name) => GetKey(name) ? 1f : 0f;

        /// LeftShift is the key named "left shift".
        static string Name(KeyCode key) => Regex.Replace(key.ToString(), "(?<=[a-z])(?=[A-Z])", " ").ToLowerInvariant();
    }

    public enum KeyCode { E, W, I, M, R, Z, Space, Tab, Escape, LeftAlt, LeftShift }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        public static bool isLoadingLevel => Engine.PendingLoad != null;

        /// The load happens at the end of the frame, through the host's builder for that scene.
        public static void LoadLevel(string name) => Engine.PendingLoad = name;
        public static void LoadLevel(int index) => Engine.PendingLoad = Engine.Scenes[index].name;
        public static void Quit() => Engine.Quit = true;
    }

    public static class QualitySettings
    {
        internal static int level = 3;

        public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int GetQualityLevel() => level;
        public static void IncreaseLevel() => level = Math.Min(level + 1, names.Length - 1);
        public static void DecreaseLevel() => level = Math.Max(level - 1, 0);
    }
}
