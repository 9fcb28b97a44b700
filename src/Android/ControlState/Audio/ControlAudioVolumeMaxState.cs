/*
 * Exposes the maximum audio volume under the key "AudioVolumeMax" as a read-only int control;
 * reading uses the inherited base behaviour, and only Set is overridden.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// ボリューム最大値取得制御クラス
    /// </summary>
    public class ControlAudioVolumeMaxState : ControlBaseState<int>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioVolumeMaxState(IAndroidAccessor accessor) : base(accessor, "AudioVolumeMax")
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
            // this limit can only be read.
            throw new NotSupportedException();
        }
    }
}
