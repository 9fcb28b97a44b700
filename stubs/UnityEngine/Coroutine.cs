// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A running coroutine. A yielded IEnumerator runs as a nested coroutine to its end first;
    /// anything else yielded waits for the next frame.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
        }

        /// <summary>
        /// Runs to the next wait. Returns false once the coroutine has ended.
        /// </summary>
        internal bool MoveOn()
        {
            while (routines.Count > 0)
            {
                IEnumerator routine = routines.Peek();
                try
                {
                    if (!routine.MoveNext())
                    {
                        routines.Pop();
                        continue;
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    return false;
                }

                if (routine.Current is IEnumerator nested)
                {
                    routines.Push(nested);
                    continue;
                }

                return true;
            }

            return false;
        }
    }
}
