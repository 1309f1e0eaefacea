// Host side of the engine stand-in: what the engine's own player does for the example and the
// tests. It empties the world, names the scene builders, holds keys and buttons for a frame and
// runs it, clicks a GUI button, sets the slider, reads what GUI drew and tells that Quit was called.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// Empties the world and puts the engine's own state back to its start.
        public static void Reset() => Engine.Reset();

        /// Names the scenes in build order (which gives their indices) with the builder of each.
        public static void Scenes(params (string name, Action build)[] scenes)
        {
            Engine.Scenes.Clear();
            Engine.Scenes.AddRange(scenes);
        }

        /// Runs one frame with these keys and buttons held ("e", "left shift", "Fire1").
        public static void Frame(params string[] held) => Engine.Frame(held.Select(h => h.Trim()), null);

        /// Runs one frame in which the GUI button whose trimmed text is this one is clicked.
        public static void Click(string text, params string[] held) => Engine.Frame(held, text.Trim());

        /// The value the GUI slider gives in the next frame.
        public static float Slider { set => Engine.Slider = value; }

        /// What GUI drew in the last frame, and the text of each GUIText shown.
        public static IReadOnlyList<(string text, Rect rect)> Drawn => Engine.Drawn;

        public static bool QuitCalled => Engine.Quit;
    }
}
