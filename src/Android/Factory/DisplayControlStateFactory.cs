/*
 * Registers eight display keys with their display control-state class names, so the base factory
 * can create and cache each one on first request. The horizontal shift step, its minimum and its
 * maximum are three separate keys, each backed by its own state class and instance.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal class DisplayControlStateFactory : AndroidControlStateFactory
    {
        /// <summary>
        /// A key registered here but whose class cannot be created is reported as a failure and
        /// yields null; the base class never throws it to the caller.
        /// </summary>
        public DisplayControlStateFactory(IAndroidAccessor accessor) : base(accessor)
        {
            keyToTypeName.Add(
                "DisplayIsActive",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayIsActiveState");
            keyToTypeName.Add(
                "DisplayBrightness",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayBrightnessState");
            keyToTypeName.Add(
                "DisplayBrightnessMode",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayBrightnessModeState");
            keyToTypeName.Add(
                "DisplayMode",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayModeState");
            keyToTypeName.Add(
                "DisplayState",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayStateState");
            // Keeping the minimum and maximum under their own keys lets each bound be read on its
            // own.
            keyToTypeName.Add(
                "DisplayScreenHorizontalShiftStep",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayScreenHorizontalShiftStepState");
            keyToTypeName.Add(
                "DisplayScreenHorizontalShiftStepMin",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayScreenHorizontalShiftStepMinState");
            keyToTypeName.Add(
                "DisplayScreenHorizontalShiftStepMax",
                "MoverioBasicFunctionUnityPlugin.Android.ControlState.Display.ControlDisplayScreenHorizontalShiftStepMaxState");
        }
    }
}
