/*
 * Linear acceleration reading under the key "SensorLinearAcc"; reading and bundling are left to
 * ControlSensorVector3State.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorLinearAccState : ControlSensorVector3State
	{
		public ControlSensorLinearAccState(IAndroidAccessor accessor) : base(accessor, "SensorLinearAcc")
		{
		}
	}
}
