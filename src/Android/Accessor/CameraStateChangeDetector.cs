/*
 * Bridges camera state callbacks from a Java listener interface into C#. Unity's AndroidJavaProxy
 * routes each Java call to the C# method with the same name. That method passes the event to every
 * listener in the shared list, in list order. The list is held by reference, so adding or removing
 * listeners after construction changes who is notified.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// カメラ状態変化イベントを通知する。
    /// </summary>
    class CameraStateChangeDetector : AndroidJavaProxy
    {
        /// <summary>
        /// カメラの状態が変わった時に通知したい、通知先のリスナーのリスト。
        /// </summary>
        private readonly List<ICameraStateChangeEventListener> cameraStateChangeEventListeners;

        /// <summary>
        /// <see cref="CameraStateChangeDetector"/> のコンストラクタ。
        /// </summary>
        public CameraStateChangeDetector(List<ICameraStateChangeEventListener> cameraStateChangeEventListeners)
            : base("com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin.ICameraStateChangeListener")
        {
            // Stores the caller's list itself, not a copy. A null list makes every callback throw
            // as soon as it starts iterating. Changing the list while a callback is iterating it
            // makes the foreach throw.
            this.cameraStateChangeEventListeners = cameraStateChangeEventListeners;
        }

        /// <summary>
        /// カメラが開かれたことを通知する。
        /// </summary>
        public void onCameraOpened()
        {
            // The lowercase method names must match the Java interface's methods for the proxy to
            // route calls. If a listener throws, the loop stops and later listeners miss the
            // event.
            foreach (var s in cameraStateChangeEventListeners) s.OnCameraOpened();
        }

        /// <summary>
        /// カメラ画像データが得られたことを通知する。
        /// </summary>
        public void onCaptureData()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnCaptureData();
        }

        /// <summary>
        /// カメラ画像の撮影完了を通知する。
        /// </summary>
        public void onPictureCompleted()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnPictureCompleted();
        }

        /// <summary>
        /// 録画の開始を通知する。
        /// </summary>
        public void onRecordStarted()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnRecordStarted();
        }

        /// <summary>
        /// 録画の停止を通知する。
        /// </summary>
        public void onRecordStopped()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnRecordStopped();
        }

        /// <summary>
        /// キャプチャーの停止を通知する。
        /// </summary>
        public void onCaptureStopped()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnCaptureStopped();
        }

        /// <summary>
        /// <c>SET_PROPERTY</c>の反映結果を通知する。
        /// </summary>
        public void onSetPropertyCompleted(bool result)
        {
            // The Java-side boolean result is passed unchanged to each listener.
            foreach (var s in cameraStateChangeEventListeners) s.OnSetPropertyCompleted(result);
        }

        /// <summary>
        /// カメラが閉じられたことを通知する。
        /// </summary>
        public void onCameraClosed()
        {
            foreach (var s in cameraStateChangeEventListeners) s.OnCameraClosed();
        }
    }
}
