// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. Destroying a component sends it OnDestroy.
    /// </summary>
    public class Object
    {
        public static void Destroy(Object obj)
        {
            if (obj is MonoBehaviour component)
            {
                Engine.Destroy(component);
            }
        }
    }
}
