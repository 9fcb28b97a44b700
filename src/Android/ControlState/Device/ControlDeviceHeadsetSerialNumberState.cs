/*
 * Reads the headset serial number as a string. The inherited Get calls "get" under
 * "DeviceHeadsetSerialNumber" and wraps the result in a Bundle; Set throws NotSupportedException,
 * so the serial number can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Device
{
    /// <summary>
    ///     デバイスのヘッドセットのシリアルナンバーのデータを取得するコントロールクラス
    /// </summary>
    public class ControlDeviceHeadsetSerialNumberState : ControlBaseState<string>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDeviceHeadsetSerialNumberState(IAndroidAccessor accessor)
            : base(accessor, "DeviceHeadsetSerialNumber")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
