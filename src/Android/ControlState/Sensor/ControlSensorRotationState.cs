using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：回転ベクトルのデータを取得するコントロールクラス
    /// </summary>
    public class ControlSensorRotationState
        : ControlSensorQuaternionState
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorRotationState(IAndroidAccessor accessor)
            : base(accessor, "SensorRotation")
        {
        }
    }
}
