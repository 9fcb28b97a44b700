/*
 * Reads the magnetic sensor's accuracy as an int from the Android side under "SensorMagAccuracy"
 * and returns it in a Bundle as a SensorDataAccuracy value. Set stays unsupported through the
 * sensor base class.
 */
using System;
using System.IO;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサ：磁気センサのデータの信頼性(取得状態の状態)を表すコントロールクラス
    /// </summary>
    public class ControlSensorMagAccuracyState
        : ControlSensorState
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlSensorMagAccuracyState(IAndroidAccessor accessor)
            : base(accessor, "SensorMagAccuracy")
        {
        }

        /// <summary>
        /// Replaces the base Get, which would store the raw int, so that callers get the enum.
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
                throw new IOException("Failed to get magnetic field accuracy from Moverio.");
            }

            return r;
        }
    }
}
