/*
 * Reads the maximum step count for the horizontal screen shift as an int. The inherited Get calls
 * "get" under "DisplayScreenHorizontalShiftStepMax" and wraps the result in a Bundle; Set throws
 * NotSupportedException, so the limit can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの横シフトのステップ数の最大値を取得するコントロールクラス
    /// </summary>
    public class ControlDisplayScreenHorizontalShiftStepMaxState
        : ControlBaseState<int>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayScreenHorizontalShiftStepMaxState(IAndroidAccessor accessor)
            : base(accessor, "DisplayScreenHorizontalShiftStepMax")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
