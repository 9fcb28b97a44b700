/*
 * Registers the four device keys with their device control-state class names, so the base factory
 * can create each class by reflection the first time its key is asked for.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal class DeviceControlStateFactory : AndroidControlStateFactory
    {
        /// <summary>
        /// Keys are matched exactly, including case, because they look up an ordinary dictionary.
        /// </summary>
        public DeviceControlStateFactory(IAndroidAccessor accessor) : base(accessor)
        {
            keyToTypeName.Add(
                "DeviceIsActive",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Device.ControlDeviceIsActiveState");
            keyToTypeName.Add(
                "DeviceIsHeadsetAttached",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Device.ControlDeviceIsHeadsetAttachedState");
            keyToTypeName.Add(
                "DeviceHeadsetSerialNumber",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Device.ControlDeviceHeadsetSerialNumberState");
            keyToTypeName.Add(
                "DeviceHeadsetProductName",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Device.ControlDeviceHeadsetProductNameState");
        }
    }
}
