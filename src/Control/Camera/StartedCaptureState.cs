/*
 * The capturing state. Reading frame data, taking a picture, recording and reading properties all
 * go straight to the camera control. StopCapture, Close and SetProperty each leave this state; the
 * other calls keep it.
 */
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Control.Camera
{
    internal class StartedCaptureState : CameraState
    {
        public override CameraState Execute()
        {
            return this;
        }

        public override CameraState Close()
        {
            cameraControl.StopCapture();
            cameraControl.Close();
            return new ClosedCameraState();
        }

        /// <summary>
        /// Once capture stops, the state returns to OpenedCameraState, whose next Execute starts
        /// capture again.
        /// </summary>
        public override CameraState StopCapture()
        {
            cameraControl.StopCapture();
            return new OpenedCameraState();
        }

        public override byte[] GetCaptureData()
        {
            return cameraControl.GetCaptureData();
        }

        public override bool TakePicture(string filePath)
        {
            return cameraControl.TakePicture(filePath);
        }

        public override bool StartRecord(string filePath)
        {
            return cameraControl.StartRecord(filePath);
        }

        /// <summary>
        /// Always returns true; whatever the control does, it cannot signal failure.
        /// </summary>
        public override bool StopRecord()
        {
            cameraControl.StopRecord();
            return true;
        }

        public override CameraProperty GetProperty()
        {
            return cameraControl.GetProperty();
        }

        /// <summary>
        /// The property is not written here. Capture stops first, and SetPropertyState applies the
        /// property once the stopped-capture transition arrives, then returns to the opened state.
        /// </summary>
        public override CameraState SetProperty(CameraProperty property)
        {
            cameraControl.StopCapture();
            return new SetPropertyState(property);
        }
    }
}
