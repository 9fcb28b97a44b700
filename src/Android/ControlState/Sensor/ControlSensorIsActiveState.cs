/*
 * Sensor active state as a bool under the key "SensorIsActive". Reading is inherited from
 * ControlBaseState, and Set always throws NotSupportedException, so callers can only read this
 * value.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;

using System;



namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
	public class ControlSensorIsActiveState : ControlBaseState<bool>
	{
		public ControlSensorIsActiveState(IAndroidAccessor accessor) : base(accessor, "SensorIsActive")
		{
		}

		public override Bundle Set(Bundle bundle)
		{
			throw new NotSupportedException();
		}
	}
}
