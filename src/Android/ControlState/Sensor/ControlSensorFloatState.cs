/*
 * Base for sensors that report a single float: Get asks the accessor for the value under the key
 * name and wraps it in a new Bundle.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    /// Android センサーのデータを float 値で取得するクラス
    /// </summary>
    public abstract class ControlSensorFloatState : ControlSensorState
    {

        /// <summary>
        /// 生成用コンストラクタ
        /// </summary>
        protected ControlSensorFloatState(IAndroidAccessor accessor, string keyName) : base(accessor, keyName)
        {
        }

        public override Bundle Get()
        {
            Bundle result = new Bundle();

            // The key name serves both as the target of the "get" call and as the Bundle key the
            // caller reads back.
            result.PutFloat(keyName, accessor.Call<float>(keyName, "get"));

            return result;
        }
    }
}
