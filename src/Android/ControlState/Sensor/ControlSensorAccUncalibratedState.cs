/*
 * Uncalibrated accelerometer reading under the key "SensorAccUncalibrated"; reading it as six
 * floats is left to ControlSensorFloatArrayLengthSixState.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorAccUncalibratedState : ControlSensorFloatArrayLengthSixState
	{
		public ControlSensorAccUncalibratedState(IAndroidAccessor accessor) : base(accessor, "SensorAccUncalibrated")
		{
		}
	}
}
