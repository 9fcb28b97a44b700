/*
 * Uncalibrated gyroscope reading under the key "SensorGyroUncalibrated"; reading it as six floats
 * is left to ControlSensorFloatArrayLengthSixState.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorGyroUncalibratedState : ControlSensorFloatArrayLengthSixState
	{
		public ControlSensorGyroUncalibratedState(IAndroidAccessor accessor) : base(accessor, "SensorGyroUncalibrated")
		{
		}
	}
}
