/*
 * Exposes whether audio is active under the key "AudioIsActive" as a read-only bool control;
 * reading uses the inherited base behaviour, and only Set is overridden.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// オーディオアクティブフラグ取得制御クラス
    /// </summary>
    public class ControlAudioIsActiveState : ControlBaseState<bool>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioIsActiveState(IAndroidAccessor accessor) : base(accessor, "AudioIsActive")
        {
        }

        /// <summary>
        /// 設定（未対応）
        /// </summary>
        /// <param name="bundle">設定データ</param>
        /// <returns>設定結果</returns>
        public override Bundle Set(Bundle bundle)
        {
            // Any Set call fails with NotSupportedException before the accessor is touched, so
            // this flag can only be read.
            throw new NotSupportedException();
        }
    }
}
