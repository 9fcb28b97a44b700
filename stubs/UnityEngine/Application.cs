// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// The player runs on the phone.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }
    }
}
