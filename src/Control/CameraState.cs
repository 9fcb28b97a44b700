/*
 * Base of a camera state machine: transition methods return the next CameraState. The defaults
 * return this to stay put, or false, an empty array or null, so a subclass overrides only the
 * calls its state allows. Listener registration, permission and IsActive pass straight through to
 * the shared CameraControl.
 */
namespace MoverioBasicFunctionUnityPlugin.Control
{
    using System.Collections;

    public abstract class CameraState
    {
        /// <summary>
        /// Taken from GetInstance when the state object is built, so on any non-Android platform it
        /// is null and the pass-through methods throw NullReferenceException.
        /// </summary>
        protected CameraControl cameraControl = CameraControl.GetInstance();
        public abstract CameraState Execute();
        public virtual bool Open()
        {
            return false;
        }
        public virtual CameraState Opened()
        {
            return this;
        }
        public virtual CameraState Close()
        {
            return this;
        }
        public virtual bool Destroy()
        {
            return false;
        }
        public virtual CameraState Attached()
        {
            return this;
        }
        public IEnumerator GetPermission()
        {
            return this.cameraControl.GetPermission();
        }
        public void RegisterCameraStateChangeEventListener(ICameraStateChangeEventListener listener)
        {
            this.cameraControl.RegisterCameraStateChangeEventListener(listener);    
        }
        public void UnregisterCameraStateChangeEventListener(ICameraStateChangeEventListener listener)
        {
            this.cameraControl.UnregisterCameraStateChangeEventListener(listener);
        }
        public bool IsActive()
        {
            return this.cameraControl.IsActive();
        }
        public virtual CameraState StartCapture()
        {
            return this;
        }
        public virtual CameraState StopCapture()
        {
            return this;
        }
        public virtual CameraState StoppedCapture()
        {
            return this;
        }
        public virtual byte[] GetCaptureData()
        {
            // Returns a fresh empty array rather than null, so callers can read Length without a
            // check.
            return new byte[0];
        }
        public virtual bool TakePicture(string filePath)
        {
            return false;
        }
        public virtual bool StartRecord(string filePath)
        {
            return false;
        }
        public virtual bool StopRecord()
        {
            return false;
        }
        public virtual CameraProperty GetProperty()
        {
            return null;
        }
        public virtual CameraState SetProperty(CameraProperty property)
        {
            return this;
        }
    }
}
