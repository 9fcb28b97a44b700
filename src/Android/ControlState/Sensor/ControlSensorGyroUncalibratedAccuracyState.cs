/*
 * Reads uncalibrated gyroscope accuracy as an int from the "SensorGyroUncalibratedAccuracy"
 * accessor entry. It stores the value in a new Bundle under that key, converted to
 * SensorDataAccuracy.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

using System.IO;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
	public class ControlSensorGyroUncalibratedAccuracyState : ControlSensorState
	{
		public ControlSensorGyroUncalibratedAccuracyState(IAndroidAccessor accessor) : base(accessor, "SensorGyroUncalibratedAccuracy")
        {
		}

		public override Bundle Get()
		{
			Bundle bundle = new Bundle();

            try
            {
                int accuracy = accessor.Call<int>(keyName, "get");
                bundle.PutEnum(keyName, accuracy.ToEnum<SensorDataAccuracy>("value"));
            }
            catch (System.ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get uncalibrated gyroscope  accuracy from Moverio.");
            }

            return bundle;
		}
	}
}
