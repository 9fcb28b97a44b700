namespace MoverioBasicFunctionUnityPlugin
{
    /// <summary>
    /// HMD の装着状態が変わった際に通知を受け取るインタフェース。
    /// </summary>
    public interface IHeadsetAttachStateChangeEventListener
    {
        /// <summary>
        /// HMD が装着した時のイベント通知。
        /// </summary>
        void OnAttached();

        /// <summary>
        /// HMD が離脱した時のイベント通知。
        /// </summary>
        void OnDetached();
    }
}
