using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの画面横シフトのステップ数のデータを取得、設定するコントロールクラス
    /// </summary>
    public class ControlDisplayScreenHorizontalShiftStepState
        : ControlBaseState<int>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayScreenHorizontalShiftStepState(IAndroidAccessor accessor)
            : base(accessor, "DisplayScreenHorizontalShiftStep")
        {
        }
    }
}
