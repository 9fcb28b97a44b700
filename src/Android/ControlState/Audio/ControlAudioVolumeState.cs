using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// ボリューム取得制御クラス
    /// </summary>
    public class ControlAudioVolumeState : ControlBaseState<int>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioVolumeState(IAndroidAccessor accessor) : base(accessor, "AudioVolume")
        {
        }
    }
}
