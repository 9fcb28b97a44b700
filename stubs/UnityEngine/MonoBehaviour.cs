// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// A scene script. The engine sends it Awake, Update and OnDestroy by name.
    /// </summary>
    public class MonoBehaviour : Object
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }
    }

    /// <summary>
    /// Yielded by a coroutine to wait for the next frame.
    /// </summary>
    public sealed class WaitForEndOfFrame
    {
    }
}
