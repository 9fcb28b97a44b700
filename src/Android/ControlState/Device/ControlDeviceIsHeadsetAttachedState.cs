/*
 * Reports whether the headset is attached. The inherited Get calls "get" under the key
 * "DeviceIsHeadsetAttached" and puts the bool into a Bundle; Set throws NotSupportedException, so
 * the value can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Device
{
    /// <summary>
    ///     デバイスのヘッドセットの装着状態のデータを取得するコントロールクラス
    /// </summary>
    public class ControlDeviceIsHeadsetAttachedState : ControlBaseState<bool>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDeviceIsHeadsetAttachedState(IAndroidAccessor accessor)
            : base(accessor, "DeviceIsHeadsetAttached")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
