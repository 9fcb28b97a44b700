/*
 * Reads the light sensor value as an int from the "SensorLight" accessor entry and returns it in a
 * new Bundle under the same key. The value is passed through unchanged, with no range check or
 * enum conversion.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
	public class ControlSensorLightState : ControlSensorState
	{
		public ControlSensorLightState(IAndroidAccessor accessor) : base(accessor, "SensorLight")
		{
		}

		public override Bundle Get()
		{
			Bundle bundle = new Bundle();
			int data = accessor.Call<int>(keyName, "get");
			bundle.PutInt(keyName, data);
			return bundle;
		}
	}
}
