/*
 * Fills the keyToTypeName table inherited from AndroidControlStateFactory. Each audio state key
 * maps to the fully qualified name of its state class, and the accessor goes to the base
 * constructor.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal class AudioControlStateFactory : AndroidControlStateFactory
    {
        public AudioControlStateFactory(IAndroidAccessor accessor) : base(accessor)
        {
            // Type names are plain strings, so a misspelt namespace or class name is not caught at
            // compile time. Each entry must match its class's full name exactly.
            keyToTypeName.Add("AudioIsActive", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioIsActiveState");
            keyToTypeName.Add("AudioVolume", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioVolumeState");
            keyToTypeName.Add("AudioVolumeMin", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioVolumeMinState");
            keyToTypeName.Add("AudioVolumeMax", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioVolumeMaxState");
            // Each key here must be unique within this factory's table. The set covers volume with
            // its min and max, limit mode, device mode, gain step with its min and max, and active
            // state.
            keyToTypeName.Add("AudioVolumeLimitMode", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioVolumeLimitModeState");
            keyToTypeName.Add("AudioDeviceMode", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioDeviceModeState");
            keyToTypeName.Add("AudioGainStep", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioGainStepState");
            keyToTypeName.Add("AudioGainStepMin", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioGainStepMinState");
            keyToTypeName.Add("AudioGainStepMax", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio.ControlAudioGainStepMaxState");
        }
    }
}
