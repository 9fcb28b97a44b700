namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// オートフォーカス機能の制御モードの区分を表す。
    /// </summary>
    public enum FocusMode
    {
        /// <summary>自動フォーカスモード</summary>
        FOCUS_MODE_AUTO = 0,
        
        /// <summary>手動フォーカスモード</summary>
        FOCUS_MODE_MANUAL = 1,
        
        /// <summary>フォーカス制御を無効にする</summary>
        FOCUS_MODE_OFF = 2,
        
        /// <summary>未知のモード</summary>
        FOCUS_MODE_UNKNOWN = 3,
    }
}
