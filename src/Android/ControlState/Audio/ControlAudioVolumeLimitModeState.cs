/*
 * Controls the audio volume limit mode under the key "AudioVolumeLimitMode" as a VolumeLimitMode
 * enum control; Set comes from the enum base class, and Get is overridden.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// ボリュームリミットモード制御クラス
    /// </summary>
    public class ControlAudioVolumeLimitModeState : ControlBaseEnumState<VolumeLimitMode>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioVolumeLimitModeState(IAndroidAccessor accessor) : base(accessor, "AudioVolumeLimitMode")
        {
        }

        /// <summary>
        /// 取得（未対応）
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // The current mode cannot be read back: any Get call throws NotSupportedException, so
            // callers can only set it.
            throw new NotSupportedException();
        }
    }
}
