// A plain stand-in for Unity's UnityEngine (the engine's loop), written for this project; Unity is not rebuilt.
//
// Engine is not Unity's: it is the small driver that the start (player/) and the tests use to play Unity's part.
//
//   Engine.AddScene(string name, Action build)   registers a scene; its index is the order of registration
//   Engine.ClearScenes()                         forgets the registered scenes
//   Engine.LoadScene(int index)                  loads a scene now (the first one): the scene objects are
//                                                destroyed (but DontDestroyOnLoad ones), build runs, then the
//                                                active scripts get Awake and OnEnable in the order they were
//                                                made, and Start before their first Update
//   Engine.Step(Action input = null)             runs one frame (below); input runs at the start of its Update
//                                                phase, where NGUI's camera sends its clicks
//   Engine.Reset()                               forgets scenes, objects, prefabs, coroutines, pending loads,
//                                                input, time, Resources, GUI state, requests, Culture (between tests)
//   Engine.MakePrefab(GameObject root)           takes a tree out of the scene: it is not found, gets no
//                                                messages and survives scene loads; Instantiate makes scene
//                                                copies of it. Make prefabs inside a scene's build (where
//                                                Awake waits), or their scripts wake up before they are moved.
//   Engine.SceneObjects()                        every scene object, active or not, parents before children
//   Engine.FindPath(string path, bool includeInactive)
//                                                a scene object by name or by path "a/b/c" from a root
//   Engine.Culture                               the player machine's culture, set each frame (invariant)
//
// Other driver members sit with what they drive: Input.PressKey/SetKey/SetMouseButton/mousePosition,
// GUI.Press/Type/DrawnTexts, Resources.Register, Debug.Logged, PlayerPrefs.FilePath, Application.absoluteURL
// and dataPath (settable).
//
// One frame (Step): Start for scripts not yet started; Update; coroutines waiting for a frame, for seconds,
// for a WWW; LateUpdate; trigger checks (OnTriggerEnter/OnTriggerExit); OnGUI; WaitForEndOfFrame
// coroutines; the Destroy calls of the frame; input "down" flags cleared; a LoadLevel asked for in
// the frame; then the frame waits for its web requests still in flight (so a request started in one frame
// is done in the next), and Time.time grows by Time.deltaTime (0.05 s) and Time.frameCount by one.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> sceneBuilds = new List<Action>();
        static int pendingLoad = -1;
        static bool inStep;
        static bool endOfFramePassed;

        static Engine()
        {
            UseCulture();
        }

        // The player machine's culture: numbers print and parse with a dot unless a test sets another.
        public static CultureInfo Culture = CultureInfo.InvariantCulture;

        internal static void UseCulture()
        {
            CultureInfo.DefaultThreadCurrentCulture = Culture;
            CultureInfo.DefaultThreadCurrentUICulture = Culture;
            CultureInfo.CurrentCulture = Culture;
            CultureInfo.CurrentUICulture = Culture;
        }

        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilds.Add(build);
        }

        public static void ClearScenes()
        {
            sceneNames.Clear();
            sceneBuilds.Clear();
        }

        public static void LoadScene(int index)
        {
            UseCulture();
            Load(index);
        }

        internal static int SceneIndex(string name)
        {
            return sceneNames.IndexOf(name);
        }

        // Application.LoadLevel: the swap happens at the end of the frame.
        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= sceneBuilds.Count)
            {
                Debug.LogError("Scene " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingLoad = index;
        }

        static void Load(int index)
        {
            if (index < 0 || index >= sceneBuilds.Count)
            {
                Debug.LogError("Scene " + index + " couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            Debug.Log("Loading scene " + index + " \"" + sceneNames[index] + "\"");
            World.UnloadScene();
            World.deferring = true;
            try
            {
                sceneBuilds[index]();
            }
            finally
            {
                World.deferring = false;
            }
            World.WakeAll();
        }

        public static void Step(Action input = null)
        {
            UseCulture();
            inStep = true;
            endOfFramePassed = false;
            try
            {
                WWW.FinishRequests();
                RunStarts();
                if (input != null) input();
                CallAll("Update");
                Coroutines.RunFramePhase();
                CallAll("LateUpdate");
                Physics.CheckTriggers();
                GUI.BeginFrame();
                CallAll("OnGUI");
                GUI.EndFrame();
                endOfFramePassed = true;
                Coroutines.RunEndOfFramePhase();
                World.FlushDestroys();
                Input.EndFrame();
                if (pendingLoad >= 0)
                {
                    int index = pendingLoad;
                    pendingLoad = -1;
                    Load(index);
                }
                WWW.FinishRequests();
                World.Compact();
            }
            finally
            {
                inStep = false;
                Time.NextFrame();
            }
        }

        // Start, once, for every running script that has not had it (those made by a Start too).
        static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour b in World.behaviours.ToArray())
                {
                    if (b.started || !World.Running(b)) continue;
                    b.started = true;
                    any = true;
                    World.CallMessage(b, "Start");
                }
            }
        }

        static void CallAll(string message)
        {
            foreach (MonoBehaviour b in World.behaviours.ToArray())
            {
                if (b.started && World.Running(b)) World.CallMessage(b, message);
            }
        }

        // The frame a coroutine that waits one frame goes on in.
        internal static int FirstFrameAfterThis()
        {
            return inStep ? Time.frameCount + 1 : Time.frameCount;
        }

        // The frame whose end a WaitForEndOfFrame waits for.
        internal static int FrameOfNextEndOfFrame()
        {
            return inStep && endOfFramePassed ? Time.frameCount + 1 : Time.frameCount;
        }

        public static void Reset()
        {
            World.Clear();
            Coroutines.Clear();
            ClearScenes();
            pendingLoad = -1;
            Input.Reset();
            Time.Reset();
            Resources.Clear();
            GUI.Reset();
            WWW.Reset();
            Physics.Reset();
            Screen.Reset();
            Application.Reset();
            PlayerPrefs.Unload();
            Random.Reseed();
            Culture = CultureInfo.InvariantCulture;
            UseCulture();
        }

        public static void MakePrefab(GameObject root)
        {
            if (root.transform.parent != null) root.transform.SetParent(null, true);
            World.RemoveRoot(root);
            World.SetInScene(root, false);
            World.AddRoot(root);
            World.Refresh(root);
        }

        public static IEnumerable<GameObject> SceneObjects()
        {
            return World.SceneObjects();
        }

        public static GameObject FindPath(string path, bool includeInactive)
        {
            return World.Find(path, includeInactive);
        }
    }
}
