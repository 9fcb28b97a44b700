/*
 * Reports whether the camera is active. The inherited Get calls "get" under the key
 * "CameraIsActive" and puts the bool into a Bundle, while Set throws NotSupportedException, so the
 * value can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    ///     カメラがアクティブ状態のデータを取得するコントロールクラス
    /// </summary>
    public class ControlCameraIsActiveState
        : ControlBaseState<bool>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlCameraIsActiveState(IAndroidAccessor accessor)
            : base(accessor, "CameraIsActive")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
