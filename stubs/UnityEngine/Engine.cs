// Stand-in for the engine (UnityEngine): the engine's own part, which a game never writes. It
// keeps the live components and their coroutines, runs a frame when asked, and owns the main
// thread's SynchronizationContext.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly MainThreadContext mainThreadContext = new MainThreadContext();

        /// <summary>
        /// Runs one frame: Update to each live component, each coroutine on to its next wait, then
        /// what was posted to the main thread's SynchronizationContext.
        /// </summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour component in components.ToArray())
            {
                if (components.Contains(component))
                {
                    SendMessage(component, "Update");
                }
            }

            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutines.Contains(coroutine) && !coroutine.MoveOn())
                {
                    coroutines.Remove(coroutine);
                }
            }

            mainThreadContext.RunPosted();
        }

        internal static T AddComponent<T>() where T : MonoBehaviour
        {
            SynchronizationContext.SetSynchronizationContext(mainThreadContext);
            T component = (T)Activator.CreateInstance(typeof(T), true);
            components.Add(component);
            SendMessage(component, "Awake");
            return component;
        }

        internal static void Destroy(MonoBehaviour component)
        {
            if (components.Remove(component))
            {
                coroutines.RemoveAll(coroutine => coroutine.owner == component);
                SendMessage(component, "OnDestroy");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            if (coroutine.MoveOn())
            {
                coroutines.Add(coroutine);
            }

            return coroutine;
        }

        /// <summary>
        /// Messages are found by name, so private methods are reached. An exception is logged and
        /// the frame goes on.
        /// </summary>
        private static void SendMessage(MonoBehaviour component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(
                message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                Run(() => method.Invoke(component, null));
            }
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        private sealed class MainThreadContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<(SendOrPostCallback callback, object state)> posted =
                new ConcurrentQueue<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state)
            {
                posted.Enqueue((d, state));
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            /// <summary>
            /// Runs what was posted before this frame; later posts wait for the next one.
            /// </summary>
            public void RunPosted()
            {
                for (int count = posted.Count; count > 0 && posted.TryDequeue(out var work); count--)
                {
                    Run(() => work.callback(work.state));
                }
            }
        }
    }
}
