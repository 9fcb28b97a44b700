using System;
using System.Collections.Generic;
using MoverioBasicFunctionUnityPlugin.Android.Control;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Control
{
    /// <summary>
    /// Abstract Sensor Control Class.
    /// </summary>
    public abstract class SensorControl
    {
        /// <summary>
        /// Listeners are only stored and removed here; the subclass decides when they are notified.
        /// Duplicates are allowed, and each duplicate copy is kept.
        /// </summary>
        protected List<IHeadsetSensorDataChangedEventListener> headsetSensorDataChangedEventListeners =
            new List<IHeadsetSensorDataChangedEventListener>();

        /// <summary>
        /// Shared by all callers. Once an Android instance is made, later calls return it without
        /// checking the platform again.
        /// </summary>
        private static SensorControl control;

        /// <summary>
        /// Abstract Method Open.
        /// This method connects to a native processing object.
        /// Please be sure to call this method before using other functions.
        /// </summary>
        public abstract bool Open();

        /// <summary>
        /// Abstract Method Close.
        /// This method exits from the native side processing.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Get Instance.
        /// Since this class is also a singleton.
        /// Please call this method first.
        /// </summary>
        /// <returns>
        /// Since an instance of this class is returned, the return value always becomes an object.
        /// If the OS is unknown, null is returned.
        /// </returns>
        public static SensorControl GetInstance()
        {
            // Not locked, so concurrent first calls could each construct an instance. Call it from
            // a single thread.
            if (control == null)
            {
                // Any platform other than Android leaves the field null, so null is returned. The
                // Windows branch only makes that explicit, and the check repeats on every call.
                if (Application.platform == RuntimePlatform.Android)
                {
                    control = new AndroidSensorControl();
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer ||
                         Application.platform == RuntimePlatform.WindowsEditor)
                {
                    // Doesn't support such functions on Windows.
                    control = null;
                }
            }

            // Callers must check for null before use on non-Android platforms.
            return control;
        }

        /// <summary>
        /// Destroy.
        /// Release the sensor.
        /// </summary>
        public virtual void Destroy()
        {
            // Only the listener list is cleared here. Subclasses that hold native resources must
            // override this and call the base.
            headsetSensorDataChangedEventListeners.Clear();
        }

        public void RegisterHeadsetSensorDataChangeEventListener(IHeadsetSensorDataChangedEventListener listener)
        {
            // There is no null or duplicate check. Registering the same listener twice adds it
            // twice.
            headsetSensorDataChangedEventListeners.Add(listener);
        }

        public void UnregisterHeadsetSensorDataChangeEventListener(IHeadsetSensorDataChangedEventListener listener)
        {
            // Only the first matching entry is removed, so a listener registered twice needs two
            // calls.
            headsetSensorDataChangedEventListeners.Remove(listener);
        }

        /// <summary>
        /// Judgment of whether the sensor is active.
        /// </summary>
        /// <returns>
        /// If it has been started, it will be true, otherwise it will be false.
        /// </returns>
        public bool IsActive()
        {
            var factory = GetFactory();
            // This key must match an entry in the subclass factory. An unknown key gives a null
            // state and makes this method return false instead of throwing.
            var state = factory?.GetControlState("SensorIsActive");
            var result = state?.Get();
            return result != null && result.GetBool("SensorIsActive", false);
        }

        /// <summary>
        /// Get acceleration (Include gravity) [m/s^2].
        /// </summary>
        /// <returns>
        /// Vector3 values for the X, Y, and Z axes.
        /// </returns>
        public Vector3 GetAcc()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorAcc");
            var result = state?.Get();
            // The value is cast directly. If the native side stores something that is not a
            // Vector3, the cast throws InvalidCastException and does not fall back to zero.
            return result == null ? Vector3.zero : (Vector3)result.GetObject("SensorAcc", Vector3.zero);
        }

        /// <summary>
        /// Get compass[μT].
        /// </summary>
        /// <returns>
        /// Vector3 values for the X, Y, and Z axes.
        /// </returns>
        public Vector3 GetMag()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorMag");
            var result = state?.Get();
            return result == null ? Vector3.zero : (Vector3)result.GetObject("SensorMag", Vector3.zero);
        }

        /// <summary>
        /// Get gyroscope[rad/s].
        /// </summary>
        /// <returns>
        /// Vector3 values for the X, Y, and Z axes.
        /// </returns>
        public Vector3 GetGyro()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGyro");
            var result = state?.Get();
            return result == null ? Vector3.zero : (Vector3)result.GetObject("SensorGyro", Vector3.zero);
        }

        /// <summary>
        /// Get ambient luminance [lx].
        /// </summary>
        /// <returns>
        /// Ambient luminance (unit lx) or 0 (undefined).
        /// </returns>
        public int GetLight()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorLight");
            var result = state?.Get();
            // GetInt returns the default when the stored value is not a boxed int. A missing state
            // and a non-int value both read as 0.
            return result?.GetInt("SensorLight", 0) ?? 0;
        }

        /// <summary>
        /// Acquisition of linear acceleration (no gravity) [m/s^2].
        /// </summary>
        /// <returns>
        /// Vector3 values for the X, Y, and Z axes.
        /// </returns>
        public Vector3 GetLinearAcc()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorLinearAcc");
            var result = state?.Get();
            return result == null ? Vector3.zero : (Vector3)result.GetObject("SensorLinearAcc", Vector3.zero);
        }

        /// <summary>
        /// Get gravity [m/s^2].
        /// </summary>
        /// <returns>
        /// Vector3 values for the X, Y, and Z axes.
        /// </returns>
        public Vector3 GetGravity()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGravity");
            var result = state?.Get();
            return result == null ? Vector3.zero : (Vector3)result.GetObject("SensorGravity", Vector3.zero);
        }

        /// <summary>
        /// Get rotation vector.
        /// </summary>
        /// <returns>
        /// Normalized quaternion.
        /// </returns>
        public Quaternion GetRotation()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorRotation");
            var result = state?.Get();
            // default(Quaternion) is (0,0,0,0), not identity. Check for it before using the result
            // as a rotation.
            return result == null ? default : (Quaternion)result.GetObject("SensorRotation", default(Quaternion));
        }

        /// <summary>
        /// Get game rotation vector.
        /// </summary>
        /// <returns>
        /// Normalized quaternion.
        /// </returns>
        public Quaternion GetGameRotation()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGameRotation");
            var result = state?.Get();
            return result == null ? default : (Quaternion)result.GetObject("SensorGameRotation", default(Quaternion));
        }

        /// <summary>
        /// Get unCalibrated Acceleration.
        /// </summary>
        /// <returns>
        /// Measured acceleration (x, y, z) , estimated drift (x, y, z) without correction of temperature dependence
        /// </returns>
        public float[] GetAccUncalibrated()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorAccUncalibrated");
            var result = state?.Get();
            // The fallback is six zeros, matching the measured-plus-drift layout. A stored array
            // of any other length is returned as is.
            return result == null ? new float[6] : (float[])result.GetObject("SensorAccUncalibrated", new float[6]);
        }

        /// <summary>
        /// Get unCalibrated Gyroscope.
        /// </summary>
        /// <returns>
        /// Measured angular speed (x, y, z) , estimated drift (x, y, z) without correction of temperature dependence
        /// </returns>
        public float[] GetGyroUncalibrated()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGyroUncalibrated");
            var result = state?.Get();
            return result == null ? new float[6] : (float[])result.GetObject("SensorGyroUncalibrated", new float[6]);
        }

        /// <summary>
        /// Get unCalibrated Compass.
        /// </summary>
        /// <returns>
        /// Measured magnetic field (x ', y', z '), the magnetic field offset (b_x, b_y, b_z) is estimated
        /// </returns>
        public float[] GetMagUncalibrated()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorMagUncalibrated");
            var result = state?.Get();
            return result == null ? new float[6] : (float[])result.GetObject("SensorMagUncalibrated", new float[6]);
        }

        /// <summary>
        /// Get acceleration sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetAccAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorAccAccuracy");
            // Unlike the value getters, the accuracy getters throw instead of returning a default.
            // An unknown key gives KeyNotFoundException.
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            // Bundle.GetEnum throws ArgumentOutOfRangeException both for a missing key and for a
            // value that is not defined in the enum. Both cases reach the caller as IOException.
            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorAccAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get geomagnetic sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetMagAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorMagAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorMagAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get gyroscope sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetGyroAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGyroAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorGyroAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get light sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetLightAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorLightAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorLightAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get gravity sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetGravityAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGravityAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorGravityAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get linear acceleration sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetLinearAccAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorLinearAccAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorLinearAccAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get rotation vector sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetRotationAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorRotationAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorRotationAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get game rotation vector sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetGameRotationAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGameRotationAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorGameRotationAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get unCalibrated Acceleration sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetAccUncalibratedAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorAccUncalibratedAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorAccUncalibratedAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get unCalibrated Gyroscope sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetGyroUncalibratedAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorGyroUncalibratedAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorGyroUncalibratedAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Get unCalibrated Compass sensors data accuracy.
        /// </summary>
        public SensorDataAccuracy GetMagUncalibratedAccuracy()
        {
            var factory = GetFactory();
            var state = factory?.GetControlState("SensorMagUncalibratedAccuracy");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            var result = state.Get();
            if (result == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return result.GetEnum<SensorDataAccuracy>("SensorMagUncalibratedAccuracy");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        /// <summary>
        /// Each subclass supplies the key-to-state mapping. Returning null makes every getter fall
        /// back or throw as described above.
        /// </summary>
        protected abstract IControlStateFactory GetFactory();
    }
}
