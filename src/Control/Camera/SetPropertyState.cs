/*
 * Holds a property while capture stops. Execute waits in place. Only the StoppedCapture transition
 * applies the stored property and returns OpenedCameraState, whose next Execute starts capture
 * again.
 */
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Control.Camera
{
    internal class SetPropertyState : CameraState
    {
        private readonly CameraProperty cameraProperty;

        public SetPropertyState(CameraProperty property)
        {
            cameraProperty = property;
        }

        /// <summary>
        /// Closing here drops the pending property without applying it.
        /// </summary>
        public override CameraState Close()
        {
            cameraControl.StopCapture();
            cameraControl.Close();
            return new ClosedCameraState();
        }

        public override CameraState Execute()
        {
            return this;
        }

        public override CameraState StoppedCapture()
        {
            cameraControl.SetProperty(cameraProperty);
            return new OpenedCameraState();
        }
    }
}
