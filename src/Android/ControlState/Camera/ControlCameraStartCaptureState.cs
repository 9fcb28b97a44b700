/*
 * Starts camera capture: Set calls the accessor's "set" under "CameraStartCapture" and returns its
 * boolean result in a bundle, while Get is refused.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    /// カメラキャプチャ開始制御クラス
    /// </summary>
    public class ControlCameraStartCaptureState : ControlBaseState<bool>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlCameraStartCaptureState(IAndroidAccessor accessor) : base(accessor, "CameraStartCapture")
        {
        }

        /// <summary>
        /// 取得（未対応）
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // Reading is not supported, so any Get call throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// カメラキャプチャ開始
        /// </summary>
        /// <param name="bundle">設定データ</param>
        /// <returns>設定結果</returns>
        public override Bundle Set(Bundle bundle)
        {
            Bundle resultBundle = new Bundle();
            // The incoming bundle is ignored; the Java call's bool result is stored under the same
            // key, so callers read success from the returned bundle.
            resultBundle.PutBool(keyName, accessor.Call<bool>(keyName, "set"));
            return resultBundle;
        }
    }
}
