/*
 * Answers headset and device queries through one platform-chosen singleton, built the same way as
 * the camera and display controls. A string key finds a control state in the subclass factory, Get
 * returns a Bundle, and the value is read from it under that same key. Any null along the way
 * gives false for flags and an empty string for text, so callers cannot tell a missing state from
 * a real false or empty value. Attach listeners are kept in a protected list for subclasses.
 */
namespace MoverioBasicFunctionUnityPlugin.Control
{
    using MoverioBasicFunctionUnityPlugin.Android.Control;
    using MoverioBasicFunctionUnityPlugin.Common;
    using UnityEngine;

    public abstract class DeviceControl
    {
        private static DeviceControl control;
        protected System.Collections.Generic.List<IHeadsetAttachStateChangeEventListener> headsetAttachStateChangeEventListeners = new System.Collections.Generic.List<IHeadsetAttachStateChangeEventListener>();
        public abstract bool Open();
        public abstract void Close();
        protected abstract IControlStateFactory GetFactory();
        /// <summary>
        /// Only Android gets an instance; on other platforms this returns null on every call.
        /// </summary>
        public static DeviceControl GetInstance()
        {
            if (control == null)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    control = new AndroidDeviceControl();
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    control = null;
                }
            }
            return control;
        }
        public virtual void Destroy()
        {
            this.headsetAttachStateChangeEventListeners.Clear();
        }
        /// <summary>
        /// The list allows duplicates; Remove drops the first match and ignores a listener that is
        /// absent.
        /// </summary>
        public void RegisterHeadsetConnectEventListener(IHeadsetAttachStateChangeEventListener listener)
        {
            this.headsetAttachStateChangeEventListeners.Add(listener);
        }
        public void UnregisterHeadsetConnectEventListener(IHeadsetAttachStateChangeEventListener listener)
        {
            this.headsetAttachStateChangeEventListeners.Remove(listener);
        }
        public bool IsActive()
        {
            return this.GetFactory()?.GetControlState("DeviceIsActive")?.Get()?.GetBool("DeviceIsActive", false) ?? false; 
        }
        public bool IsHeadsetAttached()
        {
            return this.GetFactory()?.GetControlState("DeviceIsHeadsetAttached")?.Get()?.GetBool("DeviceIsHeadsetAttached", false) ?? false;
        }
        public string GetHeadsetSerialNumber()
        {
            return this.GetFactory()?.GetControlState("DeviceHeadsetSerialNumber")?.Get()?.GetString("DeviceHeadsetSerialNumber", "") ?? "";
        }
        public string GetHeadsetProductName()
        {
            return this.GetFactory()?.GetControlState("DeviceHeadsetProductName")?.Get()?.GetString("DeviceHeadsetProductName", "") ?? "";
        }
    }
}
