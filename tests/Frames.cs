using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The components share static controls and one headset, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    /// <summary>
    /// Runs engine frames for the tests, and reads what the plug-in logs as errors.
    /// </summary>
    internal static class Frames
    {
        /// <summary>
        /// Runs frames until the condition holds; fails after five seconds.
        /// </summary>
        public static void RunUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(5), "The condition did not hold within five seconds.");
                Engine.RunFrame();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Returns what Debug.LogError wrote while the action ran.
        /// </summary>
        public static string ErrorsOf(Action action)
        {
            TextWriter original = Console.Error;
            StringWriter errors = new StringWriter();
            Console.SetError(errors);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(original);
            }

            return errors.ToString();
        }

        /// <summary>
        /// Adds the component with the headset detached, runs the check, and returns what Awake
        /// logged as errors. The headset is attached again and the component destroyed after.
        /// </summary>
        public static string ErrorsOfAwakeWhileDetached<T>(Action check) where T : MonoBehaviour
        {
            T component = null;
            Headset.Detach();
            try
            {
                string errors = ErrorsOf(() => component = new GameObject().AddComponent<T>());
                check();
                return errors;
            }
            finally
            {
                Headset.Attach();
                Object.Destroy(component);
            }
        }
    }
}
