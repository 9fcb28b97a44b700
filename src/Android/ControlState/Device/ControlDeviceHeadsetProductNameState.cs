/*
 * Reads the headset product name as a string. The inherited Get calls "get" under
 * "DeviceHeadsetProductName" and wraps the result in a Bundle; Set throws NotSupportedException,
 * so the name can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Device
{
    /// <summary>
    ///     デバイスのヘッドセットの製品名のデータを取得するコントロールクラス
    /// </summary>
    public class ControlDeviceHeadsetProductNameState : ControlBaseState<string>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDeviceHeadsetProductNameState(IAndroidAccessor accessor)
            : base(accessor, "DeviceHeadsetProductName")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
