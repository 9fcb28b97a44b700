/*
 * Receives attach and detach calls on a Java listener interface through Unity's AndroidJavaProxy,
 * which routes each call by method name, and passes them to a single C# listener.
 */
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// HMD の装着・非装着が切り替わった際のイベント通知を受ける。
    /// </summary>
    class HeadsetAttachStateChangeDetector : AndroidJavaProxy
    {
        /// <summary>
        /// HMD の装着状態が変わった際の通知を受けたい、通知先のオブジェクトインスタンス。
        /// </summary>
        private readonly IHeadsetAttachStateChangeListener headsetAttachStateChangeListener;

        /// <summary>
        /// <see cref="HeadsetAttachStateChangeDetector"/> のコンストラクタ。
        /// </summary>
        public HeadsetAttachStateChangeDetector(IHeadsetAttachStateChangeListener headsetAttachStateChangeListener)
            : base("com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin.IHeadsetAttachStateChangeListener")
        {
            this.headsetAttachStateChangeListener = headsetAttachStateChangeListener;
        }

        /// <summary>
        /// HMD が装着した際、通知する。
        /// </summary>
        public void onAttached()
        {
            // A null listener, which the constructor accepts, turns this callback into a no-op
            // instead of a NullReferenceException.
            if (headsetAttachStateChangeListener == null) return;
            headsetAttachStateChangeListener.OnAttached();
        }

        /// <summary>
        /// HMD が離脱した際、通知する。
        /// </summary>
        public void onDetached()
        {
            if (headsetAttachStateChangeListener == null) return;
            // Same guard as onAttached. The listener is set once and never replaced, so this check
            // gives the same answer on every call.
            headsetAttachStateChangeListener.OnDetached();
        }
    }
}
