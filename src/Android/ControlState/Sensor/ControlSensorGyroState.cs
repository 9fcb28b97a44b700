/*
 * Gyroscope reading under the key "SensorGyro"; reading and bundling are left to
 * ControlSensorVector3State.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorGyroState : ControlSensorVector3State
	{
		public ControlSensorGyroState(IAndroidAccessor accessor) : base(accessor, "SensorGyro")
		{
		}
	}
}
