/*
 * Reads the camera capture data from the Android side under the key "CameraCaptureData" and
 * returns it in a Bundle as a byte array. Set throws NotSupportedException, so this control can
 * only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    ///     カメラの画像データを取得するコントロールクラス
    /// </summary>
    public class ControlCameraCaptureDataState
        : ControlBaseState<byte[]>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlCameraCaptureDataState(IAndroidAccessor accessor)
            : base(accessor, "CameraCaptureData")
        {
        }

        public override Bundle Get()
        {
            // Java byte arrays arrive here as sbyte[], so the data has to be copied into a byte
            // array of the same length before it is stored.
            sbyte[] signedData = accessor.Call<sbyte[]>(keyName, "get");
            var value = new byte[signedData.Length];
            for (int i = 0; i < signedData.Length; i++)
            {
                // The cast keeps each bit pattern: 0 to 127 stay the same, -1 becomes 255 and -128
                // becomes 128.
                value[i] = (byte) signedData[i];
            }

            var r = new Bundle();
            r.PutObject(keyName, value);
            return r;
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
