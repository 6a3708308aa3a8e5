// Stand-in for the Unity engine, which can't be had here: scripts and the host's frame loop (Start,
// Invoke, coroutines and Time), at ten frames a second of simulated time. Engine.Run is the host's
// loop for the example and the tests; Unity has no such call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        bool awoken, started;

        internal void AwakeOnce()
        {
            if (!awoken)
            {
                awoken = true;
                Call(this, "Awake", null);
            }
        }

        internal void StartOnce()
        {
            if (awoken && !started)
            {
                started = true;
                Call(this, "Start", null);
            }
        }

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);

        // Calls a method by name, private too, with the value where it takes one; an exception is printed, as Unity logs it.
        internal static bool Call(object target, string methodName, object value)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            if (method == null)
                return false;
            var parameters = method.GetParameters();
            try
            {
                method.Invoke(target, parameters.Length == 0 ? null : new[] { value ?? (parameters[0].HasDefaultValue ? parameters[0].DefaultValue : null) });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("[exception] " + e.InnerException);
            }
            return true;
        }
    }

    public static class Time
    {
        internal static int frameCount;
        public static float time => frameCount / 10f;
    }

    public class WaitForEndOfFrame { }

    public static class Engine
    {
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // Runs frames for the given seconds: Start before a script's first frame, then the invokes due, then one step of each coroutine.
        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds * 10); frames > 0; frames--)
            {
                foreach (var behaviour in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
                    behaviour.StartOnce();
                foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList())
                {
                    if (invokes.Remove(invoke))
                        MonoBehaviour.Call(invoke.target, invoke.method, null);
                }
                foreach (var routine in coroutines.ToList())
                    Step(routine);
                Time.frameCount++;
            }
        }

        // Runs a coroutine to its next yield; it goes on a step a frame until it ends.
        internal static void Step(IEnumerator routine)
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine("[exception] " + e);
                more = false;
            }
            if (!more)
                coroutines.Remove(routine);
            else if (!coroutines.Contains(routine))
                coroutines.Add(routine);
        }
    }
}
