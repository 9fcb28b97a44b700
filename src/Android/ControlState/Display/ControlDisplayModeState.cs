using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Display
{
    /// <summary>
    ///     ディスプレイの表示モードのデータを取得、設定するコントロールクラス
    /// </summary>
    public class ControlDisplayModeState
        : ControlBaseEnumState<DisplayMode>
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        public ControlDisplayModeState(IAndroidAccessor accessor)
            : base(accessor, "DisplayMode")
        {
        }
    }
}
