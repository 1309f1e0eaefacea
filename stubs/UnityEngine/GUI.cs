// Stand-in for the engine's immediate-mode GUI and screen: what is drawn is recorded for the host
// (text and rect), a button answers true in the frame the host clicks it, the slider answers the
// value the host sets. OnGUI runs once a frame, for the repaint event. GUIText and GUITexture are
// plain state.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        static GUISkin current;
        static readonly GUISkin defaultSkin = new GUISkin();

        public static GUISkin skin
        {
            get => current ?? defaultSkin;
            set => current = value;
        }

        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void Label(Rect position, string text) => Engine.Drawn.Add((text, position));

        public static bool Button(Rect position, string text)
        {
            Engine.Drawn.Add((text, position));
            return Engine.Click != null && text.Trim() == Engine.Click;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            value = Math.Clamp(Engine.Slider ?? value, leftValue, rightValue);
            Engine.Drawn.Add((value.ToString("0.00"), position));
            return value;
        }

        public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add((image?.name ?? "", position));
    }

    public class Event
    {
        public static Event current { get; } = new Event();
        public EventType type => EventType.Repaint;
    }

    public enum EventType { Repaint }

    public static class GUILayout
    {
        public static bool Button(string text) => GUI.Button(default, text);
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
        public static bool lockCursor { get; set; }
    }
}
