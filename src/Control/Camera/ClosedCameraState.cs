/*
 * The camera state after a close. Execute stays put, Open passes the request to the camera
 * control, and Opened moves on to OpenedCameraState.
 */
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Control.Camera
{
    internal class ClosedCameraState : CameraState
    {
        public override CameraState Execute()
        {
            return this;
        }

        public override bool Open()
        {
            return cameraControl.Open();
        }

        public override CameraState Opened()
        {
            return new OpenedCameraState();
        }

        /// <summary>
        /// Close still stops capture and closes the control, then returns a new closed state.
        /// </summary>
        public override CameraState Close()
        {
            cameraControl.StopCapture();
            cameraControl.Close();
            return new ClosedCameraState();
        }

        /// <summary>
        /// Reports true no matter what the control does.
        /// </summary>
        public override bool Destroy()
        {
            cameraControl.Destroy();
            return true;
        }
    }
}
