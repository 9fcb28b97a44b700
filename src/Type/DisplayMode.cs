namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// 立体視機能の制御モードの区分を表す。
    /// </summary>
    public enum DisplayMode
    {
        /// <summary>2D制御モード</summary>
        DISPLAY_MODE_2D = 0,

        /// <summary>3D制御モード</summary>
        DISPLAY_MODE_3D = 1
    }
}
