// A plain stand-in for Unity's UnityEngine (Application, Screen, Time, Resources, Debug), written for this project; Unity is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsEditor = 7,
        LinuxPlayer = 13
    }

    public static class Application
    {
        // The page address the app runs under (set by the start).
        public static string absoluteURL = "";

        // The run folder (settable by the start).
        public static string dataPath = Directory.GetCurrentDirectory();

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        // Loads the scene at the end of the frame.
        public static void LoadLevel(string name)
        {
            int index = Engine.SceneIndex(name);
            if (index < 0)
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Engine.RequestLoad(index);
        }

        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
        }

        // A browser is a host: the call is printed.
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        public static void ExternalCall(string functionName, params object[] args)
        {
            List<string> parts = new List<string>();
            if (args != null)
            {
                foreach (object a in args) parts.Add(Debug.Text(a));
            }
            Debug.Log("ExternalCall: " + functionName + "(" + string.Join(", ", parts) + ")");
        }

        internal static void Reset()
        {
            absoluteURL = "";
            dataPath = Directory.GetCurrentDirectory();
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 800;
        public static bool fullScreen { get; set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            width = 1280;
            height = 800;
            fullScreen = false;
        }
    }

    // Game time: every frame lasts deltaTime (0.05 s).
    public static class Time
    {
        static double now;

        public static float deltaTime { get { return 0.05f; } }
        public static float time { get { return (float)now; } }
        public static int frameCount { get; private set; }

        internal static double exactTime { get { return now; } }

        internal static void NextFrame()
        {
            frameCount++;
            now = frameCount * 0.05;
        }

        internal static void Reset()
        {
            frameCount = 0;
            now = 0;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        // The object the start registered under that path, or null.
        public static Object Load(string path)
        {
            return registered.TryGetValue(path, out Object found) ? found : null;
        }

        // Driver: what Load(path) returns.
        public static void Register(string path, Object asset)
        {
            registered[path] = asset;
        }

        internal static void Clear()
        {
            registered.Clear();
        }
    }

    // Each call writes one line to standard output and raises Logged with it.
    public static class Debug
    {
        // Driver: every line logged (Debug.Log/LogError, print, the engine's own errors).
        public static event Action<string> Logged;

        static Debug()
        {
            Engine.UseCulture();
        }

        public static void Log(object message)
        {
            Write(Text(message));
        }

        public static void LogError(object message)
        {
            Write(Text(message));
        }

        internal static string Text(object message)
        {
            if (message == null) return "Null";
            if (message is Object o && o == null) return "Null";
            if (message is IFormattable f) return f.ToString(null, CultureInfo.InvariantCulture);
            return message.ToString();
        }

        static void Write(string line)
        {
            Console.Out.WriteLine(line);
            Logged?.Invoke(line);
        }
    }
}
