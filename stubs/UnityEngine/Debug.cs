// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's log: messages to standard output, errors to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
