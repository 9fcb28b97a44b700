namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// カメラのキャプチャーイメージのフレームレートを取得、設定する際に使用する値の区分を表す。
    /// </summary>
    public enum CaptureFps
    {
        /// <summary>
        /// 10fps
        /// </summary>
        CAPTURE_FPS_10 = 10,

        /// <summary>
        /// 15fps
        /// </summary>
        CAPTURE_FPS_15 = 15,

        /// <summary>
        /// 20fps
        /// </summary>
        CAPTURE_FPS_20 = 20,

        /// <summary>
        /// 30fps
        /// </summary>
        CAPTURE_FPS_30 = 30,

        /// <summary>
        /// 60fps
        /// </summary>
        CAPTURE_FPS_60 = 60
    }
}
