// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions. The frame loop (ScenePlayer) runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Hosting;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = ScenePlayer.FindMethod(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine;
            try { routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { ScenePlayer.LogException(e.InnerException); return null; }
            return Coroutines.Start(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { Coroutines.Stop(c => c.owner == this && c.root == routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.done = true; }
        // Stops only the coroutines started by that name, as in Unity.
        public void StopCoroutine(string methodName) { Coroutines.Stop(c => c.owner == this && c.methodName == methodName); }
        public void StopAllCoroutines() { Coroutines.Stop(c => c.owner == this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public partial class YieldInstruction { }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }
    public sealed partial class WaitForFixedUpdate : YieldInstruction { }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int waitFrame;
        internal bool waitAtEnd;
        internal double waitUntil;
        internal bool done;
        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> all = new List<Coroutine>();
        internal static bool atEndOfFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null) { Debug.LogError("Coroutine couldn't be started: the routine is null"); return null; }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, methodName = name };
            c.stack.Push(routine);
            all.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(Predicate<Coroutine> which)
        {
            foreach (var c in all) if (which(c)) c.done = true;
        }

        // Runs the coroutine until its next yield; a yielded IEnumerator runs nested, finished waits go on at once.
        static void Step(Coroutine c)
        {
            c.wait = null;
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { c.done = true; ScenePlayer.LogException(e); return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is Coroutine other && other.done || y is AsyncOperation op && op.isDone) continue;
                c.wait = y;
                c.waitFrame = ScenePlayer.inFrame ? Time.frameCount : Time.frameCount - 1;
                c.waitAtEnd = atEndOfFrame;
                if (y is WaitForSeconds w) c.waitUntil = Time.timeD + w.m_Seconds;
                return;
            }
        }

        static bool Ready(Coroutine c, bool endPhase)
        {
            var w = c.wait;
            if (w is WaitForEndOfFrame) return endPhase && (Time.frameCount > c.waitFrame || !c.waitAtEnd);
            if (endPhase || Time.frameCount <= c.waitFrame) return false;
            if (w is WaitForSeconds) return Time.timeD >= c.waitUntil - 1e-6;
            if (w is Coroutine other) return other.done;
            if (w is AsyncOperation op) return op.isDone;
            // WaitForFixedUpdate falls through to here like yield null or any other value, so it
            // resumes on the next frame instead of after Unity's next FixedUpdate.
            return true;
        }

        internal static void Run(bool endPhase)
        {
            atEndOfFrame = endPhase;
            foreach (var c in all.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
                if (Ready(c, endPhase)) Step(c);
            }
            atEndOfFrame = false;
            all.RemoveAll(c => c.done);
        }
    }
}
