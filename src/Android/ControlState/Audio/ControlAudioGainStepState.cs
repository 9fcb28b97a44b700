using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio
{
    /// <summary>
    /// オーディオゲインステップ取得制御クラス
    /// </summary>
    public class ControlAudioGainStepState : ControlBaseState<int>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlAudioGainStepState(IAndroidAccessor accessor) : base(accessor, "AudioGainStep")
        {
        }
    }
}
