/*
 * Stops camera recording by calling the accessor's "set" under "CameraStopRecord"; Get is refused.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    /// カメラ録画終了制御クラス
    /// </summary>
    public class ControlCameraStopRecordState : ControlBaseState<Object>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlCameraStopRecordState(IAndroidAccessor accessor) : base(accessor, "CameraStopRecord")
        {
        }

        /// <summary>
        /// 取得（未対応）
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // Get throws NotSupportedException, so this control can only be triggered.
            throw new NotSupportedException();
        }

        /// <summary>
        /// カメラ録画終了
        /// </summary>
        /// <param name="bundle">設定データ</param>
        /// <returns>設定結果</returns>
        public override Bundle Set(Bundle bundle)
        {
            // The incoming bundle is never read, so a null or empty bundle behaves the same as any
            // other.
            accessor.Call(keyName, "set");
            // The call returns nothing, so an empty bundle is handed back.
            return new Bundle();
        }
    }
}
