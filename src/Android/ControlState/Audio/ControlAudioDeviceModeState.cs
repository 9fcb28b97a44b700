using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// オーディオデバイスモード制御クラス
    /// </summary>
    public class ControlAudioDeviceModeState : ControlBaseEnumState<AudioDeviceMode>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioDeviceModeState(IAndroidAccessor accessor) : base(accessor, "AudioDeviceMode")
        {
        }
    }
}
