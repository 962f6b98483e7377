// A plain stand-in for Unity's UnityEngine (Input, KeyCode), written for this project; Unity is not rebuilt.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Backspace, Tab, Return, Escape, Space, Delete, Insert, Home, End, PageUp, PageDown,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        BackQuote, Minus, Equals, LeftBracket, RightBracket, Semicolon, Quote, Comma, Period, Slash, Backslash,
        UpArrow, DownArrow, RightArrow, LeftArrow,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
        KeypadEnter,
        Mouse0, Mouse1, Mouse2
    }

    // The keys and mouse the start feeds for a frame. "Down" flags last one frame.
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> releaseAfterFrame = new HashSet<KeyCode>();
        static readonly bool[] buttonHeld = new bool[3];
        static readonly bool[] buttonDown = new bool[3];
        static Dictionary<string, KeyCode> names;

        // Driver: settable.
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        // Unity's key names: "a", "1", "f5", "`", "space", "left ctrl"...
        public static bool GetKeyDown(string name) { return down.Contains(KeyFromName(name)); }

        public static bool GetMouseButton(int button) { return Valid(button) && buttonHeld[button]; }
        public static bool GetMouseButtonDown(int button) { return Valid(button) && buttonDown[button]; }

        static bool Valid(int button)
        {
            return button >= 0 && button < 3;
        }

        // Driver: the key goes down this frame, is held this frame and comes up in the next.
        public static void PressKey(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
            releaseAfterFrame.Add(key);
        }

        // Driver: holds or releases a key ("down" for the frame where it goes down).
        public static void SetKey(KeyCode key, bool isHeld)
        {
            releaseAfterFrame.Remove(key);
            if (isHeld && held.Add(key)) down.Add(key);
            if (!isHeld) held.Remove(key);
        }

        // Driver: holds or releases a mouse button (0 left, 1 right, 2 middle).
        public static void SetMouseButton(int button, bool isHeld)
        {
            if (!Valid(button)) return;
            if (isHeld && !buttonHeld[button]) buttonDown[button] = true;
            buttonHeld[button] = isHeld;
        }

        // End of a frame: the flags of this frame go; pressed keys come up for the next.
        internal static void EndFrame()
        {
            down.Clear();
            foreach (KeyCode key in releaseAfterFrame) held.Remove(key);
            releaseAfterFrame.Clear();
            for (int i = 0; i < 3; i++) buttonDown[i] = false;
        }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            releaseAfterFrame.Clear();
            for (int i = 0; i < 3; i++)
            {
                buttonHeld[i] = false;
                buttonDown[i] = false;
            }
            mousePosition = Vector3.zero;
        }

        internal static KeyCode KeyFromName(string name)
        {
            if (names == null) names = MakeNames();
            if (name != null && names.TryGetValue(name.ToLowerInvariant(), out KeyCode key)) return key;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        static Dictionary<string, KeyCode> MakeNames()
        {
            Dictionary<string, KeyCode> d = new Dictionary<string, KeyCode>();
            for (char c = 'a'; c <= 'z'; c++) d[c.ToString()] = KeyCode.A + (c - 'a');
            for (int i = 0; i <= 9; i++) d[i.ToString()] = KeyCode.Alpha0 + i;
            for (int i = 1; i <= 12; i++) d["f" + i] = KeyCode.F1 + (i - 1);
            d["`"] = KeyCode.BackQuote;
            d["-"] = KeyCode.Minus;
            d["="] = KeyCode.Equals;
            d["["] = KeyCode.LeftBracket;
            d["]"] = KeyCode.RightBracket;
            d[";"] = KeyCode.Semicolon;
            d["'"] = KeyCode.Quote;
            d[","] = KeyCode.Comma;
            d["."] = KeyCode.Period;
            d["/"] = KeyCode.Slash;
            d["\\"] = KeyCode.Backslash;
            d["space"] = KeyCode.Space;
            d["return"] = KeyCode.Return;
            d["enter"] = KeyCode.KeypadEnter;
            d["escape"] = KeyCode.Escape;
            d["tab"] = KeyCode.Tab;
            d["backspace"] = KeyCode.Backspace;
            d["delete"] = KeyCode.Delete;
            d["insert"] = KeyCode.Insert;
            d["home"] = KeyCode.Home;
            d["end"] = KeyCode.End;
            d["page up"] = KeyCode.PageUp;
            d["page down"] = KeyCode.PageDown;
            d["up"] = KeyCode.UpArrow;
            d["down"] = KeyCode.DownArrow;
            d["left"] = KeyCode.LeftArrow;
            d["right"] = KeyCode.RightArrow;
            d["left shift"] = KeyCode.LeftShift;
            d["right shift"] = KeyCode.RightShift;
            d["left ctrl"] = KeyCode.LeftControl;
            d["right ctrl"] = KeyCode.RightControl;
            d["left alt"] = KeyCode.LeftAlt;
            d["right alt"] = KeyCode.RightAlt;
            return d;
        }
    }
}
