/*
 * Reads accelerometer accuracy as an int from the "SensorAccAccuracy" accessor entry. It stores
 * the value in a new Bundle under the same key, converted to SensorDataAccuracy.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

using System.IO;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
	public class ControlSensorAccAccuracyState : ControlSensorState
	{
		public ControlSensorAccAccuracyState(IAndroidAccessor accessor) : base(accessor, "SensorAccAccuracy")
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
                throw new IOException("Failed to get accelerometer accuracy from Moverio.");
            }

            return bundle;
		}
	}
}
