/*
 * Registers eight camera keys, each mapped to a class in the camera control-state namespace, so
 * the base factory can build that class by name the first time the key is asked for.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal class CameraControlStateFactory : AndroidControlStateFactory
    {
        /// <summary>
        /// The names are resolved only at runtime. If a listed class is renamed or moved, or lacks
        /// a constructor that takes the accessor, GetControlState for its key logs the failure and
        /// returns null; nothing fails at compile time.
        /// </summary>
        public CameraControlStateFactory(IAndroidAccessor accessor) : base(accessor)
        {
            // Each key must be unique in this factory, because a repeated Add throws from the
            // constructor.
            keyToTypeName.Add(
                "CameraIsActive",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraIsActiveState");
            keyToTypeName.Add(
                "CameraStartCapture",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraStartCaptureState");
            keyToTypeName.Add(
                "CameraStopCapture",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraStopCaptureState");
            keyToTypeName.Add(
                "CameraCaptureData",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraCaptureDataState");
            keyToTypeName.Add(
                "CameraTakePicture",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraTakePictureState");
            keyToTypeName.Add(
                "CameraStartRecord",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraStartRecordState");
            keyToTypeName.Add(
                "CameraStopRecord",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraStopRecordState");
            keyToTypeName.Add(
                "CameraProperty",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera.ControlCameraPropertyState");
        }
    }
}
