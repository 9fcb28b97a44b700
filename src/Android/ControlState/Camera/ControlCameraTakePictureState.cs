/*
 * Takes a still picture under the key "CameraTakePicture" as a string-typed control; Set comes
 * from the base class, and Get is overridden.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    /// カメラ静止画取得制御クラス
    /// </summary>
    public class ControlCameraTakePictureState : ControlBaseState<string>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlCameraTakePictureState(IAndroidAccessor accessor) : base(accessor, "CameraTakePicture")
        {
        }

        /// <summary>
        /// 取得（未対応）
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // Reading is not supported, so Get throws NotSupportedException before any accessor
            // call.
            throw new NotSupportedException();
        }
    }
}
