/*
 * Forwards headset tap, motion and stationary detections from a Java listener interface to C#
 * listeners. Unity's AndroidJavaProxy routes each Java call to the same-named method, which calls
 * the matching method on every listener in the shared list, in order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// HMDセンサーの検出イベントを通知する。
    /// </summary>
    class HeadsetSensorDataChangeDetector : AndroidJavaProxy
    {
        /// <summary>
        /// HMDセンサーのデータが変更されたときに通知を受け取りたい、通知先のリスナオブジェクトのリスト。
        /// </summary>
        private readonly List<IHeadsetSensorDataChangedEventListener> headsetSensorDataChangedEventListeners;

        /// <summary>
        /// <see cref="HeadsetSensorDataChangeDetector"/> のコンストラクタ。
        /// </summary>
        /// <param name="headsetSensorDataChangedEventListeners">HMDセンサーのデータが変更されたときに通知を受け取りたい、通知先のリスナオブジェクトのリスト</param>
        public HeadsetSensorDataChangeDetector(List<IHeadsetSensorDataChangedEventListener> headsetSensorDataChangedEventListeners)
            : base("com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin.IHeadsetSensorDataChangeListener")
        {
            // Keeps the caller's list by reference, so later changes to it affect who is notified.
            // Unlike the attach detector there is no null guard, so a null list throws on the
            // first event.
            this.headsetSensorDataChangedEventListeners = headsetSensorDataChangedEventListeners;
        }

        /// <summary>
        /// HMDへのタップを検出した際、通知する。
        /// </summary>
        public void onHeadsetTapDetect(int accuracy)
        {
            // The accuracy is passed on as the raw int received, with no conversion to
            // SensorDataAccuracy and no range check.
            foreach (var s in headsetSensorDataChangedEventListeners) s.OnHeadsetTapDetect(accuracy);
        }

        /// <summary>
        /// 装着者の動きを検出した際、通知する。
        /// </summary>
        public void onHeadsetMotionDetect(int accuracy)
        {
            foreach (var s in headsetSensorDataChangedEventListeners) s.OnHeadsetMotionDetect(accuracy);
        }

        /// <summary>
        /// 装着者の静止を検出した際、通知する。
        /// </summary>
        public void onHeadsetStationaryDetect(int accuracy)
        {
            foreach (var s in headsetSensorDataChangedEventListeners) s.OnHeadsetStationaryDetect(accuracy);
        }
    }
}
