/*
 * Each Execute tries to start capture. On failure it stays in this state, so the next Execute
 * tries again; on success it moves to StartedCaptureState.
 */
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Control.Camera
{
    internal class OpenedCameraState : CameraState
    {
        public override CameraState Execute()
        {
            if (!cameraControl.StartCapture())
            {
                return this;
            }

            return new StartedCaptureState();
        }

        public override CameraState Close()
        {
            cameraControl.StopCapture();
            cameraControl.Close();
            return new ClosedCameraState();
        }

        /// <summary>
        /// The property is written straight away, unlike in StartedCaptureState, and the state does
        /// not change.
        /// </summary>
        public override CameraState SetProperty(CameraProperty property)
        {
            cameraControl.SetProperty(property);
            return this;
        }
    }
}
