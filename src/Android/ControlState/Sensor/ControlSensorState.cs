/*
 * Base for sensor controls. Because the value type is object, the inherited Get stores whatever
 * the Android side returns under the key. Set throws NotSupportedException, so derived sensor
 * controls can only be read unless they override Set again.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    /// <summary>
    ///     センサのデータを取得するコントロールクラス
    /// </summary>
    public abstract class ControlSensorState
        : ControlBaseState<object>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        /// <param name="keyName">コントロールの項目名</param>
        protected ControlSensorState(IAndroidAccessor accessor, string keyName)
            : base(accessor, keyName)
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
