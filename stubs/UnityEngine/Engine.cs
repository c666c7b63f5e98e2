// Stand-in for the Unity engine's player loop and loaded scene. Not a Unity API: the example host
// and the tests call RunFrame where Unity would run a frame on its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every object of the loaded scene, active or not.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int loadedScene;
        static int sceneToLoad = -1;
        static readonly List<Timer> timers = new List<Timer>();

        /// <summary>
        /// A pending Invoke (method) or a coroutine waiting to resume (routine, with its method when
        /// started by name), due at a scaled time.
        /// </summary>
        class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float due;
        }

        internal static void Load(int scene)
        {
            sceneToLoad = scene;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            timers.Add(new Timer { owner = owner, method = method, due = Time.time + delay });
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method = null)
        {
            Resume(new Timer { owner = owner, routine = routine, method = method });
        }

        /// <summary>
        /// Drops the owner's pending Invokes of the method, or its coroutines started by that name.
        /// </summary>
        internal static void Stop(MonoBehaviour owner, string method, bool routine)
        {
            timers.RemoveAll(t => t.owner == owner && t.method == method && (t.routine != null) == routine);
        }

        static void Resume(Timer timer)
        {
            if (timer.routine.MoveNext())
            {
                WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
                timer.due = Time.time + (wait == null ? 0 : wait.seconds);
                timers.Add(timer);
            }
        }

        /// <summary>
        /// Calls a method of a script by name, public or not, as Unity's messages do. An exception is
        /// printed and the frame goes on.
        /// </summary>
        internal static void Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
            {
                return;
            }
            try
            {
                info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("exception in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                scripts.AddRange(gameObject.GetComponents<MonoBehaviour>());
            }
            return scripts;
        }

        /// <summary>
        /// Runs one frame of the given real duration; input, if any, runs after Start and before
        /// Update, where Unity delivers triggers and clicks.
        /// </summary>
        public static void RunFrame(float seconds, Action input = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.gameObject.activeSelf && !script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.gameObject.activeSelf && script.enabled && script.awoken && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            if (input != null)
            {
                input();
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.gameObject.activeSelf && script.enabled && script.started)
                {
                    Call(script, "Update");
                }
            }
            foreach (Timer timer in timers.ToArray())
            {
                if (timer.due <= Time.time && timers.Remove(timer))
                {
                    if (timer.routine == null)
                    {
                        Call(timer.owner, timer.method);
                    }
                    else
                    {
                        Resume(timer);
                    }
                }
            }
            if (sceneToLoad >= 0)
            {
                foreach (MonoBehaviour script in Scripts())
                {
                    if (script.awoken)
                    {
                        Call(script, "OnDestroy");
                    }
                }
                objects.Clear();
                timers.Clear();
                loadedScene = sceneToLoad;
                sceneToLoad = -1;
                Console.WriteLine("scene " + loadedScene + " loaded");
            }
        }
    }
}
