/*
 * Power line frequency modes. The values are indices, so the 50 Hz mode is 0, not 50.
 */
namespace MoverioBasicFunctionUnityPlugin.Type
{ 
    /// <summary>
    /// 電源周波数制御モードの区分を表す。
    /// </summary>
    public enum PowerLineFrequencyControlMode
    {
        POWER_LINE_FREQUENCY_CONTROL_MODE_50HZ = 0,
        POWER_LINE_FREQUENCY_CONTROL_MODE_60HZ = 1,
        POWER_LINE_FREQUENCY_CONTROL_MODE_UNKNOWN = 2
    }
}
