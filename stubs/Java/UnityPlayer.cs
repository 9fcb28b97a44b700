// Stand-in for the engine's Java player class on the phone, com.unity3d.player.UnityPlayer.
namespace com.unity3d.player
{
    public class UnityPlayer
    {
        /// <summary>
        /// The running activity, handed to each open as its context.
        /// </summary>
        public static readonly object currentActivity = new object();
    }
}
