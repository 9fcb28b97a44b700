using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの輝度制御モードのデータを取得、設定するコントロールクラス
    /// </summary>
    public class ControlDisplayBrightnessModeState
        : ControlBaseEnumState<BrightnessMode>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayBrightnessModeState(IAndroidAccessor accessor)
            : base(accessor, "DisplayBrightnessMode")
        {
        }
    }
}
