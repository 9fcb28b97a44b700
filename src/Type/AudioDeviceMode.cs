/*
 * Audio device mode values. Unknown is -1, below the two known values 0 and 1.
 */
namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// オーディオデバイスモードの区分を表す。
    /// </summary>
    public enum AudioDeviceMode
    {
        DEVICE_MODE_BUILTIN_AUDIO = 0,
        DEVICE_MODE_AUDIO_JACK = 1,
        DEVICE_MODE_UNKNOWN = -1
    }
}
