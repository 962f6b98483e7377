// A plain stand-in for Unity's UnityEngine (MonoBehaviour and how its messages are found), written for this project; Unity is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // The base of the scripts. The engine calls their Awake, OnEnable, Start, Update, LateUpdate, OnGUI,
    // OnDisable and OnDestroy methods (public or not) by name; see World and Engine.
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;         // Awake was called
        internal bool onEnableCalled; // OnEnable was called and OnDisable not since
        internal bool started;        // Start was called
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Runs the routine at once up to its first yield; the engine goes on with it in later frames.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutines.Start(this, routine);
        }

        // Starts the parameterless method of that name as a coroutine.
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = ScriptMethods.Find(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object result = World.Invoke(this, method, null, false);
            return result as Coroutine;
        }
    }

    // Finds script methods by name through the class and its bases, once per class.
    internal static class ScriptMethods
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        // Every method of that name, the most derived first, one per parameter list.
        internal static MethodInfo[] All(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (!HasSameParameters(list, m)) list.Add(m);
                }
            }
            found = list.ToArray();
            cache[(type, name)] = found;
            return found;
        }

        static bool HasSameParameters(List<MethodInfo> list, MethodInfo m)
        {
            ParameterInfo[] p = m.GetParameters();
            foreach (MethodInfo other in list)
            {
                ParameterInfo[] q = other.GetParameters();
                if (p.Length != q.Length) continue;
                bool same = true;
                for (int i = 0; i < p.Length; i++)
                {
                    if (p[i].ParameterType != q[i].ParameterType) same = false;
                }
                if (same) return true;
            }
            return false;
        }

        // The parameterless method of that name, or null.
        internal static MethodInfo Find(Type type, string name)
        {
            foreach (MethodInfo m in All(type, name))
            {
                if (m.GetParameters().Length == 0) return m;
            }
            return null;
        }

        // The method a message with no argument (hasArg false) or with the given argument would call, or null.
        internal static MethodInfo ForMessage(Type type, string name, bool hasArg, object arg)
        {
            foreach (MethodInfo m in All(type, name))
            {
                ParameterInfo[] p = m.GetParameters();
                if (!hasArg)
                {
                    if (p.Length == 0) return m;
                    continue;
                }
                if (p.Length != 1 || p[0].ParameterType.IsByRef) continue;
                Type pt = p[0].ParameterType;
                if (arg == null ? (!pt.IsValueType || Nullable.GetUnderlyingType(pt) != null) : pt.IsInstanceOfType(arg)) return m;
            }
            return null;
        }
    }
}
