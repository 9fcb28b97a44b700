/*
 * Reads the uncalibrated magnetic sensor's accuracy as an int under
 * "SensorMagUncalibratedAccuracy" and returns it in a Bundle as a SensorDataAccuracy value. Set
 * stays unsupported through the sensor base class.
 */
using System;
using System.IO;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：未補正磁気センサのデータの信頼性(取得状態の状態)を表すコントロールクラス
    /// </summary>
    public class ControlSensorMagUncalibratedAccuracyState
        : ControlSensorState
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorMagUncalibratedAccuracyState(IAndroidAccessor accessor)
            : base(accessor, "SensorMagUncalibratedAccuracy")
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
                r.PutEnum(keyName, value.ToEnum<SensorDataAccuracy>(nameof(value)));
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get uncalibrated magnetic field accuracy from Moverio.");
            }

            return r;
        }
    }
}
