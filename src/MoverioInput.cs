/*
 * Exposes headset sensor readings and detection events from the shared SensorControl. Awake
 * registers a listener and opens the control; OnDestroy unregisters, closes and destroys it. The
 * static getters return values straight from the control: Vector3 or Quaternion readings, float
 * arrays for uncalibrated data, an int light level, and a SensorDataAccuracy per sensor. Tap,
 * motion and stationary callbacks arrive as integers, are converted to SensorDataAccuracy and
 * raised as UnityEvents. Values that fail conversion are logged and dropped.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using UnityEngine.Events;

namespace MoverioBasicFunctionUnityPlugin
{
    public class MoverioInput : MonoBehaviour
    {
        /// <summary>
        /// A concrete, serializable UnityEvent subclass, so the handlers below can be serialized
        /// with a SensorDataAccuracy argument.
        /// </summary>
        [Serializable]
        public class HeadsetDetectHandler : UnityEvent<SensorDataAccuracy> { }

        /// <summary>Get notification when the headset tap is detect.</summary>
        public HeadsetDetectHandler OnHeadsetTapDetect = new HeadsetDetectHandler();
        /// <summary>Get notification when the headset motion is detect.</summary>
        public HeadsetDetectHandler OnHeadsetMotionDetect = new HeadsetDetectHandler();
        /// <summary>Get notification when the headset stationary is detect.</summary>
        public HeadsetDetectHandler OnHeadsetStationaryDetect = new HeadsetDetectHandler();

        void Awake()
        {
            headsetSensorDataChangeEventListener = new ConcreteHeadsetSensorDataChangeEventListener(this);
            // Registered before Open, so the listener is in place once the control starts.
            sensorControl.RegisterHeadsetSensorDataChangeEventListener(headsetSensorDataChangeEventListener);

            if (!sensorControl.Open())
            {
                Debug.LogError("MoverioInpupt open error.");
            }
        }

        void OnDestroy()
        {
            // The listener is removed before the control is closed and destroyed.
            sensorControl.UnregisterHeadsetSensorDataChangeEventListener(headsetSensorDataChangeEventListener);
            sensorControl.Close();
            sensorControl.Destroy();
        }

        public static bool IsActive()
        {
            return sensorControl.IsActive();
        }

        public static void Reconnect()
        {
            // Only the control is cycled; the listener registered in Awake stays registered.
            sensorControl.Close();

            if (!sensorControl.Open())
            {
                Debug.LogError("MoverioInpupt open error.");
            }
        }

        public static Vector3 GetAcc()
        {
            return sensorControl.GetAcc();
        }

        public static Vector3 GetMag()
        {
            return sensorControl.GetMag();
        }

        public static Vector3 GetGyro()
        {
            return sensorControl.GetGyro();
        }

        public static int GetLight()
        {
            return sensorControl.GetLight();
        }

        public static Vector3 GetGravity()
        {
            return sensorControl.GetGravity();
        }

        public static Vector3 GetLinearAcc()
        {
            return sensorControl.GetLinearAcc();
        }

        public static Quaternion GetRotation()
        {
            return sensorControl.GetRotation();
        }

        /// <summary>
        /// Uncalibrated readings come back as float arrays rather than as Vector3; SensorControl
        /// decides their layout.
        /// </summary>
        public static float[] GetAccUncalibrated()
        {
            return sensorControl.GetAccUncalibrated();
        }

        public static float[] GetMagUncalibrated()
        {
            return sensorControl.GetMagUncalibrated();
        }

        public static float[] GetGyroUncalibrated()
        {
            return sensorControl.GetGyroUncalibrated();
        }

        public static Quaternion GetGameRotation()
        {
            return sensorControl.GetGameRotation();
        }

        /// <summary>
        /// Each accuracy getter pairs with one reading getter above and returns the accuracy
        /// reported for that sensor.
        /// </summary>
        public static SensorDataAccuracy GetAccAccuracy()
        {
            return sensorControl.GetAccAccuracy();
        }

        public static SensorDataAccuracy GetMagAccuracy()
        {
            return sensorControl.GetMagAccuracy();
        }

        public static SensorDataAccuracy GetGyroAccuracy()
        {
            return sensorControl.GetGyroAccuracy();
        }

        public static SensorDataAccuracy GetLightAccuracy()
        {
            return sensorControl.GetLightAccuracy();
        }

        public static SensorDataAccuracy GetGravityAccuracy()
        {
            return sensorControl.GetGravityAccuracy();
        }

        public static SensorDataAccuracy GetLinearAccAccuracy()
        {
            return sensorControl.GetLinearAccAccuracy();
        }

        public static SensorDataAccuracy GetRotationAccuracy()
        {
            return sensorControl.GetRotationAccuracy();
        }

        public static SensorDataAccuracy GetAccUncalibratedAccuracy()
        {
            return sensorControl.GetAccUncalibratedAccuracy();
        }

        public static SensorDataAccuracy GetMagUncalibratedAccuracy()
        {
            return sensorControl.GetMagUncalibratedAccuracy();
        }

        public static SensorDataAccuracy GetGyroUncalibratedAccuracy()
        {
            return sensorControl.GetGyroUncalibratedAccuracy();
        }

        public static SensorDataAccuracy GetGameRotationAccuracy()
        {
            return sensorControl.GetGameRotationAccuracy();
        }

        /// <summary>
        /// Turns the integer sensor callbacks into typed UnityEvents on the owning MoverioInput.
        /// </summary>
        class ConcreteHeadsetSensorDataChangeEventListener : IHeadsetSensorDataChangedEventListener, IDisposable
        {
            MoverioInput moverioInput;
            bool disposed;

            public ConcreteHeadsetSensorDataChangeEventListener(MoverioInput moverioInput)
            {
                this.moverioInput = moverioInput;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// A second call returns early. When disposing, the back-reference is cleared so the
            /// listener no longer holds the component.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }

                if (disposing)
                {
                    moverioInput = null;
                }

                disposed = true;
            }

            /// <summary>
            /// The catch relies on ToEnum reporting an integer that matches no SensorDataAccuracy
            /// with ArgumentOutOfRangeException. In that case the error is logged and no event
            /// fires.
            /// </summary>
            public void OnHeadsetTapDetect(int accuracy)
            {
                try
                {
                    // nameof(accuracy) passes the parameter name to ToEnum to use in the exception
                    // it throws.
                    SensorDataAccuracy enumValue = Extension.ToEnum<SensorDataAccuracy>(accuracy, nameof(accuracy));

                    // The public event field can be set to null, so it is checked before Invoke.
                    if (moverioInput.OnHeadsetTapDetect != null)
                    {
                        moverioInput.OnHeadsetTapDetect.Invoke(enumValue);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    Debug.LogError("Failed to get headset tap detect accuracy from Moverio.");
                }
            }

            /// <summary>
            /// Uses the same conversion and error handling as OnHeadsetTapDetect, but raises
            /// OnHeadsetMotionDetect.
            /// </summary>
            public void OnHeadsetMotionDetect(int accuracy)
            {
                try
                {
                    SensorDataAccuracy enumValue = Extension.ToEnum<SensorDataAccuracy>(accuracy, nameof(accuracy));

                    if (moverioInput.OnHeadsetMotionDetect != null)
                    {
                        moverioInput.OnHeadsetMotionDetect.Invoke(enumValue);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    Debug.LogError("Failed to get headset motion detect accuracy from Moverio.");
                }
            }

            /// <summary>
            /// Uses the same conversion and error handling as OnHeadsetTapDetect, but raises
            /// OnHeadsetStationaryDetect.
            /// </summary>
            public void OnHeadsetStationaryDetect(int accuracy)
            {
                try
                {
                    SensorDataAccuracy enumValue = Extension.ToEnum<SensorDataAccuracy>(accuracy, nameof(accuracy));

                    if (moverioInput.OnHeadsetStationaryDetect != null)
                    {
                        moverioInput.OnHeadsetStationaryDetect.Invoke(enumValue);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    Debug.LogError("Failed to get headset stationary detect accuracy from Moverio.");
                }
            }
        }

        /// <summary>
        /// Static and shared by all MoverioInput components, while each component holds its own
        /// listener below.
        /// </summary>
        static readonly SensorControl sensorControl = SensorControl.GetInstance();
        ConcreteHeadsetSensorDataChangeEventListener
            headsetSensorDataChangeEventListener;
    }
}
