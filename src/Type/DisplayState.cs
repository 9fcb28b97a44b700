namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// HMD のスクリーン表示の可否の区分を表す。
    /// </summary>
    public enum DisplayState
    {
        /// <summary>スクリーン表示を可能にする</summary>
        DISPLAY_STATE_ON = 0,
        
        /// <summary>スクリーン表示を停止する</summary>
        DISPLAY_STATE_OFF = 1
    }
}
