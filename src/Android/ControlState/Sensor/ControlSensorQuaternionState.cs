/*
 * Reads a float array from the Android accessor's "get" call and stores it as a Unity Quaternion
 * in a new Bundle, under the same key used for the call.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor
{
    public class ControlSensorQuaternionState : ControlSensorState
    {
        protected ControlSensorQuaternionState(IAndroidAccessor accessor, string keyName) : base(accessor, keyName)
        {

        }

        public override Bundle Get()
        {
            var _bundle = new Bundle();
            var _value = accessor.Call<float[]>(keyName, "get");

            // With fewer than four values, x, y, z and w cannot all be filled, so
            // default(Quaternion), all zeros and not identity, is stored.
            if (_value.Length < 4)
            {
                _bundle.PutObject(keyName, default(Quaternion));
            }
            else
            {
                _bundle.PutObject(keyName, new Quaternion(_value[0], _value[1], _value[2], _value[3]));
            }

            return _bundle;
        }
    }
}
