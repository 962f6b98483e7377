// A plain stand-in for Unity's UnityEngine (coroutines and what they wait for), written for this project; Unity is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    // Waits that many seconds of game time (Time.time).
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Waits for the end of the frame, after OnGUI.
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // A running coroutine; yielding it waits until it ends.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool finished;
        internal Coroutines.Wait wait;
        internal int readyFrame;
        internal double readyTime;
        internal WWW www;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal Coroutine()
        {
        }
    }

    // Runs the coroutines. What a coroutine yields decides when it goes on:
    // null or any plain value: the next frame, after Update; WaitForSeconds: once that much game time has passed;
    // WaitForEndOfFrame: at the end of this frame (or the next one if that is past); a WWW: once it is done;
    // an IEnumerator: runs as a child coroutine, and this one goes on as soon as the child ends;
    // a Coroutine: as soon as it ends.
    internal static class Coroutines
    {
        internal enum Wait { None, Frame, Seconds, EndOfFrame, Web, Other }

        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("Coroutine couldn't be started because the routine is null!");
                return null;
            }
            if (!CanRun(owner)) return null;
            Coroutine c = new Coroutine();
            c.owner = owner;
            c.routine = routine;
            owner.coroutines.Add(c);
            running.Add(c);
            Resume(c);
            return c;
        }

        static bool CanRun(MonoBehaviour owner)
        {
            GameObject go = owner.gameObject;
            if (owner.destroyed || owner.dying || go == null || !go.inScene || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return false;
            }
            return true;
        }

        // Steps the coroutine until it yields something to wait for, or ends.
        static void Resume(Coroutine c)
        {
            while (true)
            {
                if (c.finished) return;
                c.wait = Wait.None;
                bool more;
                try
                {
                    more = c.routine.MoveNext();
                }
                catch (Exception e)
                {
                    World.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.finished) return;   // stopped while it ran (its object was deactivated)
                if (!more)
                {
                    Finish(c);
                    return;
                }

                object yielded = c.routine.Current;
                if (yielded is IEnumerator nested)
                {
                    Coroutine child = Start(c.owner, nested);
                    if (child == null || child.finished) continue;
                    child.waiters.Add(c);
                    c.wait = Wait.Other;
                    return;
                }
                if (yielded is Coroutine other)
                {
                    if (other.finished) continue;
                    other.waiters.Add(c);
                    c.wait = Wait.Other;
                    return;
                }

                c.readyFrame = Engine.FirstFrameAfterThis();
                if (yielded is WaitForSeconds seconds)
                {
                    c.wait = Wait.Seconds;
                    c.readyTime = Time.exactTime + seconds.seconds;
                }
                else if (yielded is WaitForEndOfFrame)
                {
                    c.wait = Wait.EndOfFrame;
                    c.readyFrame = Engine.FrameOfNextEndOfFrame();
                }
                else if (yielded is WWW www)
                {
                    c.wait = Wait.Web;
                    c.www = www;
                }
                else
                {
                    c.wait = Wait.Frame;
                }
                return;
            }
        }

        static void Finish(Coroutine c)
        {
            c.finished = true;
            c.owner.coroutines.Remove(c);
            List<Coroutine> waiters = new List<Coroutine>(c.waiters);
            c.waiters.Clear();
            foreach (Coroutine w in waiters) Resume(w);
        }

        // Stops every coroutine of the behaviour (its object was deactivated or destroyed).
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in owner.coroutines) c.finished = true;
            owner.coroutines.Clear();
        }

        // The frame's coroutine phase, after Update.
        internal static void RunFramePhase()
        {
            int frame = Time.frameCount;
            foreach (Coroutine c in running.ToArray())
            {
                if (c.finished || frame < c.readyFrame) continue;
                bool ready = false;
                if (c.wait == Wait.Frame) ready = true;
                else if (c.wait == Wait.Seconds) ready = Time.exactTime + 1e-6 >= c.readyTime;
                else if (c.wait == Wait.Web) ready = c.www.isDone;
                if (ready) Resume(c);
            }
            running.RemoveAll(c => c.finished);
        }

        // The end of the frame, after OnGUI.
        internal static void RunEndOfFramePhase()
        {
            int frame = Time.frameCount;
            foreach (Coroutine c in running.ToArray())
            {
                if (c.finished || c.wait != Wait.EndOfFrame || frame < c.readyFrame) continue;
                Resume(c);
            }
            running.RemoveAll(c => c.finished);
        }

        internal static void Clear()
        {
            foreach (Coroutine c in running) c.finished = true;
            running.Clear();
        }
    }
}
