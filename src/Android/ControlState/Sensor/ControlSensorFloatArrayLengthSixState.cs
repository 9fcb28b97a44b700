/*
 * Reads a sample from the Android side through the accessor, using the key name, and returns it in
 * a Bundle stored under that same key; subclasses supply the key through the protected
 * constructor.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    /// Android センサー ( ジャイロスコープ / 地磁気センサー / 加速度センサー ) のデータを長さ 6 の float 配列で取得するクラス
    /// </summary>
    public class ControlSensorFloatArrayLengthSixState : ControlSensorState
    {

        /// <summary>
        /// 生成用コンストラクタ
        /// </summary>
        protected ControlSensorFloatArrayLengthSixState(IAndroidAccessor accessor, string keyName) : base(accessor, keyName)
        {
        }


        public override Bundle Get()
        {
            Bundle result = new Bundle();

            float[] values = accessor.Call<float[]>(keyName, "get");

            if (values.Length == 6)
            {
                result.PutObject(keyName, values);
            }
            else
            {
                // Any other length, such as a three-element array, is replaced by six zeros, so
                // the returned array can be indexed from 0 to 5.
                result.PutObject(keyName, new float[6]);
            }

            return result;
        }

    }
}
