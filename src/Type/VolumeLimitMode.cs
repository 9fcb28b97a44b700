/*
 * Volume limit modes, where on is 0 and off is 1.
 */
namespace MoverioBasicFunctionUnityPlugin.Type
{
    public enum VolumeLimitMode
    {
        VOLUME_LIMIT_MODE_ON = 0,
        VOLUME_LIMIT_MODE_OFF = 1
    }
}
