// A plain stand-in for Unity's UnityEngine (the scene's objects, their messages and their destruction), written for this project; Unity is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    // What is in the scene and the rules for the scripts' messages:
    // a script gets Awake once its object is active in the scene, then OnEnable while it is also enabled,
    // OnDisable when either stops, OnDestroy when it is destroyed after an Awake. Prefabs get nothing.
    internal static class World
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<GameObject> prefabRoots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();   // creation order
        internal static readonly List<Collider> colliders = new List<Collider>();
        static readonly List<Object> pendingDestroy = new List<Object>();

        // True while a scene's build runs: Awake and OnEnable wait until it returns.
        internal static bool deferring;

        internal static void AddRoot(GameObject go)
        {
            if (go.inScene) roots.Add(go);
            else prefabRoots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            roots.Remove(go);
            prefabRoots.Remove(go);
        }

        internal static void SetInScene(GameObject go, bool inScene)
        {
            foreach (GameObject o in Subtree(go)) o.inScene = inScene;
        }

        // The object and all its descendants, parents before children.
        internal static List<GameObject> Subtree(GameObject go)
        {
            List<GameObject> list = new List<GameObject>();
            AddTree(go, list);
            return list;
        }

        static void AddTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children) AddTree(child.gameObject, list);
        }

        // Every scene object, active or not, root by root.
        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in roots) AddTree(root, list);
            return list;
        }

        // A scene object by name, or by a path of names ("a/b/c") from a root object
        // (or, failing that, from any object).
        internal static GameObject Find(string name, bool includeInactive)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                bool fromRoot = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                string rest = slash < 0 ? "" : path.Substring(slash + 1);
                List<GameObject> starts = new List<GameObject>(roots);
                if (!fromRoot)
                {
                    foreach (GameObject o in SceneObjects())
                    {
                        if (o.transform.parent != null) starts.Add(o);
                    }
                }
                foreach (GameObject start in starts)
                {
                    if (start.name != first) continue;
                    Transform t = rest.Length == 0 ? start.transform : start.transform.Find(rest);
                    if (t != null && (includeInactive || t.gameObject.activeInHierarchy)) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in SceneObjects())
            {
                if (go.name == name && (includeInactive || go.activeInHierarchy)) return go;
            }
            return null;
        }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour b) behaviours.Add(b);
            if (c is Collider col) colliders.Add(col);
        }

        // Brings every script of the object and its descendants up to date (see Sync).
        internal static void Refresh(GameObject go)
        {
            foreach (GameObject o in Subtree(go))
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (c is MonoBehaviour b) Sync(b);
                }
            }
        }

        static bool Live(MonoBehaviour b)
        {
            GameObject go = b.gameObject;
            return !b.destroyed && !b.dying && go.inScene && go.activeInHierarchy;
        }

        // Sends the script the Awake, OnEnable or OnDisable its state calls for, and stops its coroutines
        // once its object is inactive or going.
        internal static void Sync(MonoBehaviour b)
        {
            if (deferring) return;
            bool live = Live(b);
            if (live && !b.awoken)
            {
                b.awoken = true;
                CallMessage(b, "Awake");
                live = Live(b);
            }
            bool enable = live && b.enabled;
            if (enable && !b.onEnableCalled)
            {
                b.onEnableCalled = true;
                CallMessage(b, "OnEnable");
            }
            else if (!enable && b.onEnableCalled)
            {
                b.onEnableCalled = false;
                CallMessage(b, "OnDisable");
            }
            if (!Live(b) && b.coroutines.Count > 0) Coroutines.StopAll(b);
        }

        // After a scene's build: Awake and OnEnable for the active scripts, in the order they were made.
        internal static void WakeAll()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.destroyed) Sync(b);
            }
        }

        // True for a script that takes part in the frame (Start, Update, LateUpdate, OnGUI).
        internal static bool Running(MonoBehaviour b)
        {
            return b.onEnableCalled && b.enabled && Live(b);
        }

        internal static void CallMessage(MonoBehaviour b, string name)
        {
            MethodInfo m = ScriptMethods.Find(b.GetType(), name);
            if (m != null) Invoke(b, m, null, false);
        }

        // Calls a script method. An exception is printed and swallowed, as Unity does;
        // a method that returns IEnumerator is started as a coroutine (whose Coroutine is returned).
        internal static object Invoke(MonoBehaviour b, MethodInfo m, object arg, bool hasArg)
        {
            object result;
            try
            {
                result = m.Invoke(b, hasArg ? new object[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
                return null;
            }
            if (result is IEnumerator routine) return Coroutines.Start(b, routine);
            return result;
        }

        // One line: "Exception: Type: message at Class.Method" (the script method where it was thrown).
        internal static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string line = "Exception: " + e.GetType().Name + ": " + e.Message;
            string where = ScriptFrame(e);
            if (where != null) line += " at " + where;
            Debug.LogError(line);
        }

        static string ScriptFrame(Exception e)
        {
            StackFrame[] frames = new StackTrace(e, false).GetFrames();
            if (frames == null) return null;
            foreach (StackFrame f in frames)
            {
                MethodBase m = f.GetMethod();
                if (m == null || m.DeclaringType == null) continue;
                Assembly a = m.DeclaringType.Assembly;
                string assemblyName = a.GetName().Name;
                if (a == typeof(World).Assembly || a == typeof(object).Assembly || assemblyName.StartsWith("System")) continue;
                return Describe(m.DeclaringType, m.Name);
            }
            return null;
        }

        // "Class.Method", seeing through the classes the compiler makes for iterators and lambdas.
        static string Describe(Type type, string method)
        {
            while (type.DeclaringType != null && type.Name.StartsWith("<"))
            {
                int close = type.Name.IndexOf('>');
                if (close > 1 && method == "MoveNext") method = type.Name.Substring(1, close - 1);
                type = type.DeclaringType;
            }
            if (method.StartsWith("<"))
            {
                int close = method.IndexOf('>');
                if (close > 1) method = method.Substring(1, close - 1);
            }
            return type.Name + "." + method;
        }

        // SendMessage and BroadcastMessage: every script on the object (and, for a broadcast, on its
        // descendants) that is active in the scene and has a matching method gets the call.
        internal static void Send(GameObject go, string name, bool hasArg, object arg, SendMessageOptions options, bool broadcast)
        {
            List<GameObject> targets = broadcast ? Subtree(go) : new List<GameObject> { go };
            bool received = false;
            foreach (GameObject target in targets)
            {
                if (target.destroyed || !target.inScene || !target.activeInHierarchy) continue;
                foreach (Component c in target.components.ToArray())
                {
                    if (!(c is MonoBehaviour b) || b.destroyed) continue;
                    MethodInfo m = ScriptMethods.ForMessage(b.GetType(), name, hasArg, arg);
                    if (m == null) continue;
                    received = true;
                    Invoke(b, m, arg, hasArg);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError((broadcast ? "BroadcastMessage " : "SendMessage ") + name + " has no receiver!");
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if (obj == null) return;
            if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        // The end-of-frame destroys (and those the OnDestroy calls ask for).
        internal static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object obj in batch) DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) DestroyObject(go);
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        static void DestroyObject(GameObject go)
        {
            List<GameObject> all = Subtree(go);
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in all)
            {
                foreach (Component c in o.components)
                {
                    c.dying = true;
                    if (c is MonoBehaviour b) scripts.Add(b);
                }
            }
            foreach (MonoBehaviour b in scripts) Sync(b);
            foreach (MonoBehaviour b in scripts)
            {
                if (b.awoken) CallMessage(b, "OnDestroy");
            }
            Transform t = go.transform;
            if (t.parent != null) t.parent.children.Remove(t);
            else RemoveRoot(go);
            foreach (GameObject o in all)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            c.dying = true;
            if (c is MonoBehaviour b)
            {
                Sync(b);
                if (b.awoken) CallMessage(b, "OnDestroy");
            }
            c.gameObject.components.Remove(c);
            c.destroyed = true;
        }

        // The scene objects go (with OnDisable and OnDestroy), except those kept by DontDestroyOnLoad.
        internal static void UnloadScene()
        {
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.persistent && !root.destroyed) DestroyObject(root);
            }
        }

        internal static void Compact()
        {
            behaviours.RemoveAll(b => b.destroyed);
            colliders.RemoveAll(c => c.destroyed);
        }

        // Forgets everything, without any message (Engine.Reset).
        internal static void Clear()
        {
            List<GameObject> all = SceneObjects();
            foreach (GameObject root in prefabRoots) AddTree(root, all);
            foreach (GameObject o in all)
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            roots.Clear();
            prefabRoots.Clear();
            behaviours.Clear();
            colliders.Clear();
            pendingDestroy.Clear();
            deferring = false;
        }
    }
}
