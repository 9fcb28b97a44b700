/*
 * The starting camera state; Execute returns the same state each time.
 */
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Control.Camera
{
    public class InitializeCameraState : CameraState
    {
        public override CameraState Execute()
        {
            return this;
        }
    }
}
