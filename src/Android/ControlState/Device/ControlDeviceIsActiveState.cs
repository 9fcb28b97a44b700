/*
 * Reports whether the device is active. The inherited Get calls "get" under the key
 * "DeviceIsActive" and puts the bool into a Bundle; Set throws NotSupportedException, so the value
 * can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Device
{
    /// <summary>
    ///     デバイスのアクティブ状態のデータを取得するコントロールクラス
    /// </summary>
    public class ControlDeviceIsActiveState
        : ControlBaseState<bool>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDeviceIsActiveState(IAndroidAccessor accessor)
            : base(accessor, "DeviceIsActive")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
