// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
namespace UnityEngine
{
    public class GameObject : Object
    {
        /// <summary>
        /// Creates the component and sends it Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour
        {
            return Engine.AddComponent<T>();
        }
    }
}
