namespace MoverioBasicFunctionUnityPlugin.Common
{
    /// <summary>
    /// Moverio 特有の機能について、<see cref="IControlState"/> を継承したインスタンスを、オーダーに応じて返却する。
    /// </summary>
    public interface IControlStateFactory
    {
        /// <summary>
        /// The key selects which IControlState to return; the key values are defined by
        /// implementations.
        /// </summary>
        IControlState GetControlState(string key);
    }
}
