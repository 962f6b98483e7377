// A plain stand-in for Unity's UnityEngine (the immediate-mode GUI: GUI, GUILayout, GUISkin, GUIStyle, Event), written for this project; Unity is not rebuilt.
// Nothing is drawn: labels and boxes are recorded, buttons and text fields answer what the start did.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUISkin : Object
    {
    }

    [Serializable]
    public class GUIStyle
    {
        // A style of the skin, by name.
        public static implicit operator GUIStyle(string str)
        {
            return new GUIStyle();
        }
    }

    public sealed class GUILayoutOption
    {
    }

    public class Event
    {
        public static Event current { get; } = new Event();
    }

    public static class GUI
    {
        static List<string> drawing = new List<string>();
        static List<string> lastFrame = new List<string>();
        static readonly List<string> presses = new List<string>();
        static readonly Dictionary<string, string> typed = new Dictionary<string, string>();
        static string lastLabel = "";

        public static GUISkin skin { set { } }

        // Driver: the texts of the labels and boxes drawn in the last finished frame.
        public static IReadOnlyList<string> DrawnTexts { get { return lastFrame.ToArray(); } }

        // Driver: the first Button with this text in the next OnGUI pass returns true.
        public static void Press(string text)
        {
            presses.Add(text);
        }

        // Driver: the text field drawn after the label with this text returns the text once, in the next OnGUI pass.
        public static void Type(string label, string text)
        {
            typed[label] = text;
        }

        internal static void BeginFrame()
        {
            drawing = new List<string>();
            lastLabel = "";
        }

        // What the start asked for and no OnGUI used is dropped.
        internal static void EndFrame()
        {
            lastFrame = drawing;
            presses.Clear();
            typed.Clear();
        }

        internal static void Reset()
        {
            drawing = new List<string>();
            lastFrame = new List<string>();
            presses.Clear();
            typed.Clear();
            lastLabel = "";
        }

        internal static void RecordLabel(string text)
        {
            drawing.Add(text ?? "");
            lastLabel = text ?? "";
        }

        public static void Label(Rect position, string text)
        {
            RecordLabel(text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            RecordLabel(text);
        }

        public static void Box(Rect position, string text)
        {
            drawing.Add(text ?? "");
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawing.Add(text ?? "");
        }

        public static bool Button(Rect position, string text)
        {
            return presses.Remove(text ?? "");
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, text);
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            return Field(text, maxLength);
        }

        public static string TextArea(Rect position, string text, int maxLength)
        {
            return Field(text, maxLength);
        }

        static string Field(string text, int maxLength)
        {
            if (typed.TryGetValue(lastLabel, out string value))
            {
                typed.Remove(lastLabel);
                if (maxLength > 0 && value.Length > maxLength) value = value.Substring(0, maxLength);
                return value;
            }
            return text ?? "";
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            GUI.RecordLabel(text);
        }

        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
        {
            GUI.RecordLabel(text);
        }
    }
}
