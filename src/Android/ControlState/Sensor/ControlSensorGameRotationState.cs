/*
 * Game rotation reading under the key "SensorGameRotation"; reading and bundling are left to
 * ControlSensorQuaternionState.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorGameRotationState : ControlSensorQuaternionState
	{
		public ControlSensorGameRotationState(IAndroidAccessor accessor) : base(accessor, "SensorGameRotation")
		{
		}
	}
}
