namespace MoverioBasicFunctionUnityPlugin
{
    /// <summary>
    /// カメラの状態が変わったときに通知を受け取るインタフェース。
    /// </summary>
    public interface ICameraStateChangeEventListener
    {
        /// <summary>
        /// カメラが開かれたことを通知する。
        /// </summary>
        void OnCameraOpened();

        /// <summary>
        /// カメラ画像データが得られたことを通知する。
        /// </summary>
        void OnCaptureData();

        /// <summary>
        /// カメラ画像の撮影完了を通知する。
        /// </summary>
        void OnPictureCompleted();

        /// <summary>
        /// 録画の開始を通知する。
        /// </summary>
        void OnRecordStarted();

        /// <summary>
        /// 録画の停止を通知する。
        /// </summary>
        void OnRecordStopped();

        /// <summary>
        /// カメラが閉じられたことを通知する。
        /// </summary>
        void OnCameraClosed();

        /// <summary>
        /// キャプチャーの停止を通知する。
        /// </summary>
        void OnCaptureStopped();

        /// <summary>
        /// <c>SET_PROPERTY</c>の反映結果を通知する。
        /// </summary>
        void OnSetPropertyCompleted(bool result);
    }
}
