/*
 * Reads the rotation vector's accuracy as an int under "SensorRotationAccuracy" and returns it in
 * a Bundle as a SensorDataAccuracy value. Set stays unsupported through the sensor base class.
 */
using System;
using System.IO;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：回転ベクトルのデータの信頼性(取得状態の状態)を表すコントロールクラス
    /// </summary>
    public class ControlSensorRotationAccuracyState : ControlSensorState
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorRotationAccuracyState(IAndroidAccessor accessor)
            : base(accessor, "SensorRotationAccuracy")
        {
        }

        /// <summary>
        /// Replaces the base Get, which would store the raw int, so that the Bundle holds the enum.
        /// </summary>
        public override Bundle Get()
        {
            var r = new Bundle();
            try
            {
                int value = accessor.Call<int>(keyName, "get");
                // If converting the int throws ArgumentOutOfRangeException, the read fails with an
                // IOException instead.
                r.PutEnum(keyName, value.ToEnum<Type.SensorDataAccuracy>(nameof(value)));
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get rotation vector accuracy from Moverio.");
            }

            return r;
        }
    }
}
