/*
 * Reads a float array from the Android accessor's "get" call and stores it as a Unity Vector3 in a
 * new Bundle, under the same key used for the call.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public abstract class ControlSensorVector3State : ControlSensorState
    {
        protected ControlSensorVector3State(IAndroidAccessor accessor, string keyName) : base(accessor, keyName)
        {

        }

        public override Bundle Get()
        {
            var _bundle = new Bundle();
            var _value = accessor.Call<float[]>(keyName, "get");

            // Fewer than three values store Vector3.zero instead, and any values after the third
            // are ignored.
            if (_value.Length < 3)
            {
                _bundle.PutObject(keyName, Vector3.zero);
            }
            else
            {
                _bundle.PutObject(keyName, new Vector3(_value[0], _value[1], _value[2]));
            }

            return _bundle;
        }
    }
}
