#pragma warning disable IDE1006

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// HMD の装着状態が変わった際に通知を受け取る。
    /// </summary>
    /// <see cref="HeadsetAttachStateChangeDetector"/>
    internal interface IHeadsetAttachStateChangeListener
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
