namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// カメラのキャプチャーイメージのサイズを取得、設定する際に使用する値の区分を表す。
    /// </summary>
    public enum CaptureSize
    {
        /// <summary>
        /// 640x480
        /// </summary>
        CAPTURE_SIZE_640x480 = 0,

        /// <summary>
        /// 1280x720
        /// </summary>
        CAPTURE_SIZE_1280x720 = 1,

        /// <summary>
        /// 1920x1080
        /// </summary>
        CAPTURE_SIZE_1920x1080 = 2,

        /// <summary>
        /// 2592x1944
        /// </summary>
        CAPTURE_SIZE_2592x1944 = 3,
        
        /// <summary>
        /// 1600x1200
        /// </summary>
        CAPTURE_SIZE_1600x1200 = 4,
        
        /// <summary>
        /// 2560x1440
        /// </summary>
        CAPTURE_SIZE_2560x1440 = 5,
        
        /// <summary>
        /// 3264x2448
        /// </summary>
        CAPTURE_SIZE_3264x2448 = 6
    }
}
