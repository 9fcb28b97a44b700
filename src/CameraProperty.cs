/*
 * Holds a snapshot of camera settings. Each adjustable value has a public setter and sits beside
 * its Min and Max bounds. The bound setters are internal, so code outside this assembly can read
 * the ranges but not change them.
 */
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin
{
    public class CameraProperty
    {
        public int Brightness { get; set; }
        public int BrightnessMax { get; internal set; }
        public int BrightnessMin { get; internal set; }
        public WhiteBalanceMode WhiteBalanceMode { get; set; }
        public int Gain { get; set; }
        public int GainMax { get; internal set; }
        public int GainMin { get; internal set; }
        public int FocusDistance { get; set; }
        public int FocusDistanceMax { get; internal set; }
        public int FocusDistanceMin { get; internal set; }
        public ExposureMode ExposureMode { get; set; }
        public int ExposureStep { get; set; }
        public int ExposureStepMax { get; internal set; }
        public int ExposureStepMin { get; internal set; }
        public FocusMode FocusMode { get; set; }
        public CaptureSize CaptureSize { get; set; }
        public PowerLineFrequencyControlMode PowerLineFrequencyControlMode { get; set; }
        public CaptureFps CaptureFps { get; set; }
        public IndicatorMode IndicatorMode { get; set; }

        /// <summary>
        /// Code outside the assembly cannot construct one, so it gets instances from the plugin,
        /// for example through MoverioCamera.GetProperty.
        /// </summary>
        internal CameraProperty()
        {

        }
    }
}
