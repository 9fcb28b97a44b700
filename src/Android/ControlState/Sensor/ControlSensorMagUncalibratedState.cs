using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：未補正磁気センサのデータを取得するコントロールクラス
    /// </summary>
    public class ControlSensorMagUncalibratedState
        : ControlSensorFloatArrayLengthSixState
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorMagUncalibratedState(IAndroidAccessor accessor)
            : base(accessor, "SensorMagUncalibrated")
        {
        }
    }
}
