/*
 * Indicator mode values 0 to 3, with unknown as the highest value, 3.
 */
namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// インジケータモードの区分を表す。
    /// </summary>
    public enum IndicatorMode
    {
        INDICATOR_MODE_AUTO = 0,
        INDICATOR_MODE_ON = 1,
        INDICATOR_MODE_OFF = 2,
        INDICATOR_MODE_UNKNOWN = 3
    }
}
