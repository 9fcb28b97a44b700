namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// 自動露光補正機能の制御モードの区分を表す。
    /// </summary>
    public enum ExposureMode
    {
        /// <summary>自動露光補正モード</summary>
        EXPOSURE_MODE_AUTO = 0,
        
        /// <summary>手動露光補正モード</summary>
        EXPOSURE_MODE_MANUAL = 1,
        
        /// <summary>未知のモード</summary>
        EXPOSURE_MODE_UNKNOWN = 2
    }
}
