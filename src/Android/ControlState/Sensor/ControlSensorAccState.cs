/*
 * Accelerometer reading under the key "SensorAcc"; reading and bundling are left to
 * ControlSensorVector3State.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorAccState : ControlSensorVector3State
	{
		public ControlSensorAccState(IAndroidAccessor accessor) : base(accessor, "SensorAcc")
		{
		}
	}
}
