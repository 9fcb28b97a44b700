/*
 * Wraps camera operations behind one lazily created, platform-chosen instance. Each call looks up
 * a control state by a string key in the subclass factory. It then either reads the state with
 * Get, or writes a Bundle with Set, and takes the answer from the returned Bundle under that same
 * key. Every link in the chain is null-checked, so a missing factory, state or Bundle gives false,
 * an empty array, null or nothing rather than an exception. Listeners are only stored here; the
 * list is protected so subclasses can reach it.
 */
namespace MoverioBasicFunctionUnityPlugin.Control
{
    using MoverioBasicFunctionUnityPlugin.Android.Control;
    using MoverioBasicFunctionUnityPlugin.Common;
    using UnityEngine;

    public abstract class CameraControl
    {
        private static CameraControl control;
        protected System.Collections.Generic.List<ICameraStateChangeEventListener> cameraStateChangeEventListeners = new System.Collections.Generic.List<ICameraStateChangeEventListener>();
        public abstract bool Open();
        public abstract void Close();
        public abstract System.Collections.IEnumerator GetPermission();
        protected abstract IControlStateFactory GetFactory();
        /// <summary>
        /// Creates the instance on the first call: an AndroidCameraControl on Android, and nothing
        /// otherwise. Windows and every other platform get null, and the check runs again on each
        /// later call.
        /// </summary>
        public static CameraControl GetInstance()
        {
            if (control == null)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    control = new AndroidCameraControl();
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    control = null;
                }
            }
            return control;
        }
        /// <summary>
        /// Only empties the listener list; overrides that also want the list emptied must call this
        /// base version.
        /// </summary>
        public virtual void Destroy()
        {
            this.cameraStateChangeEventListeners.Clear();
        }
        /// <summary>
        /// There is no duplicate check: adding the same listener twice stores it twice, and each
        /// Unregister call removes one copy.
        /// </summary>
        public void RegisterCameraStateChangeEventListener(ICameraStateChangeEventListener listener)
        {
            this.cameraStateChangeEventListeners.Add(listener);
        }
        public void UnregisterCameraStateChangeEventListener(ICameraStateChangeEventListener listener)
        {
            this.cameraStateChangeEventListeners.Remove(listener);
        }
        public bool IsActive()
        {
            return this.GetFactory()?.GetControlState("CameraIsActive")?.Get()?.GetBool("CameraIsActive", false) ?? false;
        }
        public bool StartCapture()
        {
            return this.GetFactory()?.GetControlState("CameraStartCapture")?.Set(new Bundle())?.GetBool("CameraStartCapture", false) ?? false;
        }
        public void StopCapture()
        {
            this.GetFactory()?.GetControlState("CameraStopCapture")?.Set(new Bundle());
        }
        public byte[] GetCaptureData()
        {
            // The cast applies to whatever the chain returns: null falls through to an empty
            // array, but a stored object that is not a byte array throws InvalidCastException.
            return (byte[])this.GetFactory()?.GetControlState("CameraCaptureData")?.Get()?.GetObject("CameraCaptureData", new byte[0]) ?? new byte[0];
        }
        public bool TakePicture(string filePath)
        {
            Bundle bundle = new Bundle();
            // The target path travels in the request Bundle under the key used to find the state;
            // the reply's bool under that key is the success flag.
            bundle.PutString("CameraTakePicture", filePath);
            return this.GetFactory()?.GetControlState("CameraTakePicture")?.Set(bundle)?.GetBool("CameraTakePicture", false) ?? false;
        }
        public bool StartRecord(string filePath)
        {
            Bundle bundle = new Bundle();
            bundle.PutString("CameraStartRecord", filePath);
            return this.GetFactory()?.GetControlState("CameraStartRecord")?.Set(bundle)?.GetBool("CameraStartRecord", false) ?? false;
        }
        public void StopRecord()
        {
            this.GetFactory()?.GetControlState("CameraStopRecord")?.Set(new Bundle());
        }
        public CameraProperty GetProperty()
        {
            // Uses as rather than a cast, so a stored value of another type gives null, just like
            // a missing one.
            return (this.GetFactory()?.GetControlState("CameraProperty")?.Get()?.GetObject("CameraProperty", null)) as CameraProperty;
        }
        public void SetProperty(CameraProperty property)
        {
            Bundle bundle = new Bundle();
            bundle.PutObject("CameraProperty", property);
            this.GetFactory()?.GetControlState("CameraProperty")?.Set(bundle);
        }
    }
}
