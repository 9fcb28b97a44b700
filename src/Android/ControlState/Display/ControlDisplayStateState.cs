using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの状態のデータを取得、設定するコントロールクラス
    /// </summary>
    public class ControlDisplayStateState
        : ControlBaseEnumState<DisplayState>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayStateState(IAndroidAccessor accessor)
            : base(accessor, "DisplayState")
        {
        }
    }
}
