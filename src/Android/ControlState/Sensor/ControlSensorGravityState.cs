/*
 * Gravity reading under the key "SensorGravity"; reading and bundling are left to
 * ControlSensorVector3State.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorGravityState : ControlSensorVector3State
	{
		public ControlSensorGravityState(IAndroidAccessor accessor) : base(accessor, "SensorGravity")
		{
		}
	}
}
