// Stand-in for the engine (UnityEngine): not the engine itself, only what the plug-in calls.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    /// <summary>
    /// Runtime permissions of the app. A request is granted, as when the person taps Allow, and
    /// stays granted.
    /// </summary>
    public static class Permission
    {
        private static readonly HashSet<string> granted = new HashSet<string>();

        public static bool HasUserAuthorizedPermission(string permission)
        {
            return granted.Contains(permission);
        }

        public static void RequestUserPermission(string permission)
        {
            granted.Add(permission);
        }
    }
}
