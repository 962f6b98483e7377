// Plain stand-in for PlayMaker (HutongGames.PlayMaker, PlayMakerFSM), written for this project from its callers in src/.
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public class FsmBool
    {
        public bool Value;
    }

    public class FsmInt
    {
        public int Value;
    }

    /// <summary>
    /// A set of named FSM variables. Each name gives the same variable object every time; it is
    /// created on first use with false or 0.
    /// </summary>
    public class FsmVariables
    {
        private static FsmVariables globals;

        private readonly Dictionary<string, FsmBool> bools = new Dictionary<string, FsmBool>();
        private readonly Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();

        /// <summary>The variables shared by every FSM.</summary>
        public static FsmVariables GlobalVariables
        {
            get
            {
                if (globals == null)
                    globals = new FsmVariables();
                return globals;
            }
        }

        /// <summary>Forgets the global variables (for tests).</summary>
        public static void ResetGlobals()
        {
            globals = null;
        }

        public FsmBool GetFsmBool(string name)
        {
            FsmBool variable;
            if (!bools.TryGetValue(name, out variable))
            {
                variable = new FsmBool();
                bools[name] = variable;
            }
            return variable;
        }

        public FsmInt GetFsmInt(string name)
        {
            FsmInt variable;
            if (!ints.TryGetValue(name, out variable))
            {
                variable = new FsmInt();
                ints[name] = variable;
            }
            return variable;
        }
    }
}

/// <summary>
/// A PlayMaker state machine on an object. Its graphs live in the scenes and are not rebuilt, so
/// SendEvent only reports the event.
/// </summary>
public class PlayMakerFSM : MonoBehaviour
{
    private FsmVariables variables;

    /// <summary>This FSM's own variables.</summary>
    public FsmVariables FsmVariables
    {
        get
        {
            if (variables == null)
                variables = new FsmVariables();
            return variables;
        }
    }

    public void SendEvent(string eventName)
    {
        Debug.Log("PlayMakerFSM " + gameObject.name + ": event " + eventName);
    }
}
