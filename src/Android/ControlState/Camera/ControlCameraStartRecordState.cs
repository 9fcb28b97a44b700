/*
 * Starts camera recording under the key "CameraStartRecord" as a string-typed control; Set comes
 * from the base class, and Get is overridden.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    /// カメラ録画開始制御クラス
    /// </summary>
    public class ControlCameraStartRecordState : ControlBaseState<string>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlCameraStartRecordState(IAndroidAccessor accessor) : base(accessor, "CameraStartRecord")
        {
        }

        /// <summary>
        /// 取得（未対応）
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // Only Set is usable: reading throws NotSupportedException before any accessor call.
            throw new NotSupportedException();
        }
    }
}
