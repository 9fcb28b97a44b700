namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// 輝度の制御モードの区分を表す。
    /// </summary>
    public enum BrightnessMode
    {
        /// <summary>手動輝度モード</summary>
        BRIGHTNESS_MODE_MANUAL = 0,

        /// <summary>自動輝度モード</summary>
        BRIGHTNESS_MODE_AUTO = 1
    }
}
