namespace MoverioBasicFunctionUnityPlugin
{
    /// <summary>
    /// HMD センサーが動作を検出した際に通知を受け取るインタフェース。
    /// </summary>
    public interface IHeadsetSensorDataChangedEventListener
    {
        /// <summary>
        /// HMD へのタップが検出された際に発生する。
        /// </summary>
        /// <param name="accuracy">データの精度</param>
        void OnHeadsetTapDetect(int accuracy);

        /// <summary>
        /// HMD装着者の動きが検出された際に発生する。
        /// </summary>
        /// <param name="accuracy">データの精度</param>
        void OnHeadsetMotionDetect(int accuracy);

        /// <summary>
        /// HMD装着者の静止が検出された際に発生する。
        /// </summary>
        /// <param name="accuracy">データの精度</param>
        void OnHeadsetStationaryDetect(int accuracy);
    }
}
