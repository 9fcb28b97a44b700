using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：磁気センサのデータを取得するコントロールクラス
    /// </summary>
    public class ControlSensorMagState
        : ControlSensorVector3State
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorMagState(IAndroidAccessor accessor)
            : base(accessor, "SensorMag")
        {
        }
    }
}
