using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの輝度のデータを取得、設定するコントロールクラス
    /// </summary>
    public class ControlDisplayBrightnessState
        : ControlBaseState<int>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayBrightnessState(IAndroidAccessor accessor)
            : base(accessor, "DisplayBrightness")
        {
        }
    }
}
