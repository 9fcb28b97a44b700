// Stand-in for Android's android.os.Build on the phone.
namespace android.os
{
    public class Build
    {
        public class VERSION
        {
            /// <summary>
            /// The phone's API level; a test may set it.
            /// </summary>
            public static int SDK_INT = 29;
        }
    }
}
