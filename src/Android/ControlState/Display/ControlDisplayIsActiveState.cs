/*
 * Reports whether the display is active. The inherited Get calls "get" under the key
 * "DisplayIsActive" and puts the bool into a Bundle; Set throws NotSupportedException, so the
 * value can only be read.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイがアクティブ状態のデータを取得するコントロールクラス
    /// </summary>
    public class ControlDisplayIsActiveState : ControlBaseState<bool>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayIsActiveState(IAndroidAccessor accessor)
            : base(accessor, "DisplayIsActive")
        {
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            throw new NotSupportedException();
        }
    }
}
