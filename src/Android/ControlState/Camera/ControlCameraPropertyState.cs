/*
 * Moves camera settings between the plugin's CameraProperty object and the AndroidCameraProperty
 * proxy through the accessor, under the key "CameraProperty". Get hands an empty proxy to the
 * accessor's "get" call and, if that returns true, reads every getter back and converts strings
 * and integers into enums. Set fills the proxy from a CameraProperty and passes it to "set". Six
 * lookup tables drive the mode and size conversions in both directions, and the conversions fall
 * back to a fixed value (the UNKNOWN entry, 640x480 or 15 fps) for anything they cannot match.
 */
using System;
using System.Collections.Generic;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Common;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera
{
    /// <summary>
    /// カメラプロパティ制御クラス
    /// </summary>
    public class ControlCameraPropertyState : ControlBaseState<Object>
    {
        /// <summary>
        /// ホワイトバランスモードの変換用辞書
        /// </summary>
        private readonly Dictionary<WhiteBalanceMode, string> whiteBalanceModeEnumToString =
            new Dictionary<WhiteBalanceMode, string>() {
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_AUTO, "auto" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_CLOUDY_DAYLIGHT, "cloudy-daylight" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_DAYLIGHT, "daylight" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_FLUORESCENT, "fluorescent" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_INCANDESCENT, "incandescent" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_TWILIGHT, "twilight" },
                    { WhiteBalanceMode.WHITE_BALANCE_MODE_UNKNOWN, "Unknown" },
            };

        /// <summary>
        /// 露出モードの変換用辞書
        /// </summary>
        private readonly Dictionary<ExposureMode, string> exposureModeEnumToString =
            new Dictionary<ExposureMode, string>() {
                    { ExposureMode.EXPOSURE_MODE_AUTO, "auto" },
                    { ExposureMode.EXPOSURE_MODE_MANUAL, "manual" },
                    { ExposureMode.EXPOSURE_MODE_UNKNOWN, "Unknown" },
            };

        /// <summary>
        /// ピントモードの変換用辞書
        /// </summary>
        private readonly Dictionary<FocusMode, string> focusModeEnumToString = new Dictionary<FocusMode, string>() {
                { FocusMode.FOCUS_MODE_AUTO, "auto" },
                { FocusMode.FOCUS_MODE_MANUAL, "manual" },
                { FocusMode.FOCUS_MODE_OFF, "off" },
                { FocusMode.FOCUS_MODE_UNKNOWN, "Unknown" },
        };

        /// <summary>
        /// 撮影サイズの変換用辞書
        /// </summary>
        private readonly Dictionary<CaptureSize, int[]> captureSizeEnumToArray = new Dictionary<CaptureSize, int[]>() {
                { CaptureSize.CAPTURE_SIZE_3264x2448, new int[]{ 3264, 2448} },
                { CaptureSize.CAPTURE_SIZE_2560x1440, new int[]{ 2560, 1440 } },
                { CaptureSize.CAPTURE_SIZE_1600x1200, new int[]{ 1600, 1200} },
                { CaptureSize.CAPTURE_SIZE_2592x1944, new int[]{ 2592, 1944} },
                { CaptureSize.CAPTURE_SIZE_1920x1080, new int[]{ 1920, 1080} },
                { CaptureSize.CAPTURE_SIZE_1280x720, new int[]{ 1280, 720} },
                { CaptureSize.CAPTURE_SIZE_640x480, new int[]{ 640, 480} },
        };

        /// <summary>
        /// 電源周波数制御の変換用辞書
        /// </summary>
        private readonly Dictionary<PowerLineFrequencyControlMode, string>
            powerLineFrequencyControlModeEnumToString = new Dictionary<PowerLineFrequencyControlMode, string>() {
                { PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_50HZ, "50Hz" },
                { PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_60HZ, "60Hz" },
                { PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_UNKNOWN, "Unknown" },
        };

        /// <summary>
        /// IndicatorModeの変換用辞書
        /// </summary>
        private readonly Dictionary<IndicatorMode, string> indicatorModeEnumToString =
            new Dictionary<IndicatorMode, string>() {
                { IndicatorMode.INDICATOR_MODE_AUTO, "auto" },
                { IndicatorMode.INDICATOR_MODE_ON, "on" },
                { IndicatorMode.INDICATOR_MODE_OFF, "off" },
                { IndicatorMode.INDICATOR_MODE_UNKNOWN, "Unknown" },
            };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="accessor">Androidアクセッサインスタンス</param>
        public ControlCameraPropertyState(IAndroidAccessor accessor) : base(accessor, "CameraProperty")
        {
        }

        /// <summary>
        /// カメラプロパティ取得
        /// </summary>
        /// <returns>取得結果</returns>
        public override Bundle Get()
        {
            // Created up front so that a failed call returns an empty bundle; callers see failure
            // as a missing "CameraProperty" entry, not as an exception.
            Bundle bundle = new Bundle();
            // A fresh proxy per call, so no values from an earlier Get carry over; its fields
            // start at 0, false and null.
            AndroidCameraProperty cameraProperty = new AndroidCameraProperty();
            // The proxy travels with the "get" call and is read afterwards, so its values are
            // whatever the callee stored through its setters before returning true.
            bool ret = accessor.Call<bool>(keyName, "get", cameraProperty);
            // When the call returns false the getters are never read, since they would only hold
            // the defaults.
            if (!ret)
            {
                return bundle;
            }

            // Unlike Set, this also copies the Max and Min fields, which Set never sends back.
            CameraProperty property = new CameraProperty() {
                Brightness = cameraProperty.getBrightness(),
                BrightnessMax = cameraProperty.getBrightnessMax(),
                BrightnessMin = cameraProperty.getBrightnessMin(),
                WhiteBalanceMode = ConvertWhiteBalanceModeStringToEnum(cameraProperty.getWhiteBalanceMode()),
                Gain = cameraProperty.getGain(),
                GainMax = cameraProperty.getGainMax(),
                GainMin = cameraProperty.getGainMin(),
                FocusDistance = cameraProperty.getFocusDistance(),
                FocusDistanceMax = cameraProperty.getFocusDistanceMax(),
                FocusDistanceMin = cameraProperty.getFocusDistanceMin(),
                ExposureMode = ConvertExposureModeStringToEnum(cameraProperty.getExposureMode()),
                ExposureStep = cameraProperty.getExposureStep(),
                ExposureStepMax = cameraProperty.getExposureStepMax(),
                ExposureStepMin = cameraProperty.getExposureStepMin(),
                FocusMode = ConvertFocusModeStringToEnum(cameraProperty.getFocusMode()),
                CaptureSize = ConvertCaptureSizeArrayToEnum(cameraProperty.getCaptureSize()),
                PowerLineFrequencyControlMode =
                    ConvertPowerLineFrequencyControlModeStringToEnum(
                        cameraProperty.getPowerLineFrequencyControlMode()),
                CaptureFps = ConvertCaptureFpsModeIntToEnum(cameraProperty.getCaptureFps()),
                IndicatorMode = ConvertIndicatorModeStringToEnum(cameraProperty.getIndicatorMode()),
            };
            // Stored as a plain object under the same key, so readers must cast it back to
            // CameraProperty.
            bundle.PutObject(keyName, property);

            return bundle;
        }

        /// <summary>
        /// カメラプロパティ設定
        /// </summary>
        /// <param name="bundle">設定データ</param>
        /// <returns>設定結果</returns>
        public override Bundle Set(Bundle bundle)
        {
            // Checked before GetObject is called on the bundle; a bundle that lacks the property
            // entry is not an error and is handled below.
            bundle.ThrowIfNull("Bundle");
            AndroidCameraProperty cameraProperty = new AndroidCameraProperty();
            // The explicit cast throws InvalidCastException if the entry holds another type; a
            // missing entry yields the null default.
            CameraProperty controlCameraProperty = (CameraProperty) bundle.GetObject(keyName, null);
            if (controlCameraProperty == null)
            {
                // With no property supplied the proxy is still sent, flagged unreliable, with
                // every other field left at 0 or null.
                cameraProperty.setIsReliable(false);
            } else {
                // Only the current values are copied; the Max and Min fields stay at 0 because Set
                // never sends them.
                cameraProperty.setIsReliable(true);
                cameraProperty.setBrightness(controlCameraProperty.Brightness);
                cameraProperty.setWhiteBalanceMode(
                    ConvertWhiteBalanceModeEnumToString(controlCameraProperty.WhiteBalanceMode));
                cameraProperty.setGain(controlCameraProperty.Gain);
                cameraProperty.setFocusDistance(controlCameraProperty.FocusDistance);
                cameraProperty.setExposureMode(ConvertExposureModeEnumToString(controlCameraProperty.ExposureMode));
                cameraProperty.setExposureStep(controlCameraProperty.ExposureStep);
                cameraProperty.setFocusMode(ConvertFocusModeEnumToString(controlCameraProperty.FocusMode));
                cameraProperty.setPowerLineFrequencyControlMode(
                    ConvertPowerLineFrequencyControlModeEnumToString(
                        controlCameraProperty.PowerLineFrequencyControlMode));
                cameraProperty.setCaptureFps(ConvertCaptureFpsModeEnumToInt(controlCameraProperty.CaptureFps));
                cameraProperty.setIndicatorMode(ConvertIndicatorModeEnumToString(controlCameraProperty.IndicatorMode));

                // Every table entry is a two-element array, so indexes 0 and 1 are always present;
                // an unmapped enum value becomes 640x480.
                int[] captureSize = ConvertCaptureSizeEnumToArray(controlCameraProperty.CaptureSize);
                cameraProperty.setCaptureSize(captureSize[0], captureSize[1]);
            }

            // The call's outcome is not reported: an empty bundle is returned either way.
            accessor.Call(keyName, "set", cameraProperty);
            return new Bundle();
        }

        /// <summary>
        /// ホワイトバランスモードの変換（文字列→列挙）
        /// </summary>
        /// <param name="mode">文字列指定</param>
        /// <returns>列挙指定</returns>
        private WhiteBalanceMode ConvertWhiteBalanceModeStringToEnum(string mode)
        {
            // Reverse lookup by a linear scan over the table, using ordinal, case-sensitive string
            // equality: "daylight" gives WHITE_BALANCE_MODE_DAYLIGHT, while "Daylight" or null
            // match no entry.
            foreach (var pair in whiteBalanceModeEnumToString)
            {
                if (pair.Value == mode)
                {
                    return pair.Key;
                }
            }

            // Any unmatched string, null included, becomes UNKNOWN, the same result as the literal
            // "Unknown".
            return WhiteBalanceMode.WHITE_BALANCE_MODE_UNKNOWN;
        }

        /// <summary>
        /// ホワイトバランスモードの変換（列挙→文字列）
        /// </summary>
        /// <param name="mode">列挙指定</param>
        /// <returns>文字列指定</returns>
        private string ConvertWhiteBalanceModeEnumToString(WhiteBalanceMode mode)
        {
            // Covers enum values with no table entry, such as an integer cast to the enum, by
            // sending "Unknown" instead of letting the indexer throw KeyNotFoundException.
            if (!whiteBalanceModeEnumToString.ContainsKey(mode))
            {
                return whiteBalanceModeEnumToString[WhiteBalanceMode.WHITE_BALANCE_MODE_UNKNOWN];
            }

            return whiteBalanceModeEnumToString[mode];
        }

        /// <summary>
        /// 露出モードの変換（文字列→列挙）
        /// </summary>
        /// <param name="mode">文字列指定</param>
        /// <returns>列挙指定</returns>
        private ExposureMode ConvertExposureModeStringToEnum(string mode)
        {
            // Same scan as the white balance lookup: only "auto", "manual" and "Unknown" match,
            // and anything else gives EXPOSURE_MODE_UNKNOWN.
            foreach (var pair in exposureModeEnumToString)
            {
                if (pair.Value == mode)
                {
                    return pair.Key;
                }
            }

            return ExposureMode.EXPOSURE_MODE_UNKNOWN;
        }

        /// <summary>
        /// 露出モードの変換（列挙→文字列）
        /// </summary>
        /// <param name="mode">列挙指定</param>
        /// <returns>文字列指定</returns>
        private string ConvertExposureModeEnumToString(ExposureMode mode)
        {
            // Unmapped enum values are sent as "Unknown".
            if (!exposureModeEnumToString.ContainsKey(mode))
            {
                return exposureModeEnumToString[ExposureMode.EXPOSURE_MODE_UNKNOWN];
            }

            return exposureModeEnumToString[mode];
        }

        /// <summary>
        /// Focusモードの変換（文字列→列挙）
        /// </summary>
        /// <param name="mode">文字列指定</param>
        /// <returns>列挙指定</returns>
        private FocusMode ConvertFocusModeStringToEnum(string mode)
        {
            // Matches "auto", "manual", "off" or "Unknown" exactly; any other string, null
            // included, falls through to FOCUS_MODE_UNKNOWN.
            foreach (var pair in focusModeEnumToString)
            {
                if (pair.Value == mode)
                {
                    return pair.Key;
                }
            }

            return FocusMode.FOCUS_MODE_UNKNOWN;
        }

        /// <summary>
        /// Focusモードの変換（列挙→文字列）
        /// </summary>
        /// <param name="mode">列挙指定</param>
        /// <returns>文字列指定</returns>
        private string ConvertFocusModeEnumToString(FocusMode mode)
        {
            // Same fallback as the other enum-to-string conversions: an unmapped value is sent as
            // "Unknown".
            if (!focusModeEnumToString.ContainsKey(mode))
            {
                return focusModeEnumToString[FocusMode.FOCUS_MODE_UNKNOWN];
            }

            return focusModeEnumToString[mode];
        }

        /// <summary>
        /// 撮影サイズの変換（int[]→列挙）
        /// </summary>
        /// <param name="captureSize">int[]指定</param>
        /// <returns>列挙指定</returns>
        private CaptureSize ConvertCaptureSizeArrayToEnum(int[] captureSize)
        {
            // getCaptureSize always builds a two-element array, but any other length is treated as
            // an unmatched size and mapped to 640x480 rather than indexed.
            if (captureSize.Length != 2)
            {
                return CaptureSize.CAPTURE_SIZE_640x480;
            }

            foreach (var pair in captureSizeEnumToArray)
            {
                // Width and height must both match: {1920, 1080} gives CAPTURE_SIZE_1920x1080,
                // while {1080, 1920} or {1024, 768} match nothing.
                if (pair.Value[0] == captureSize[0] && pair.Value[1] == captureSize[1])
                    return pair.Key;
            }

            // There is no UNKNOWN size, so an unmatched size is reported as 640x480, which cannot
            // be told apart from a real 640x480 setting.
            return CaptureSize.CAPTURE_SIZE_640x480;
        }

        /// <summary>
        /// 撮影サイズの変換（列挙→int[]）
        /// </summary>
        /// <param name="captureSize">列挙指定</param>
        /// <returns>int[]指定</returns>
        private int[] ConvertCaptureSizeEnumToArray(CaptureSize captureSize)
        {
            if (!captureSizeEnumToArray.ContainsKey(captureSize))
            {
                // Defaults to the 640x480 entry, mirroring the fallback used when reading.
                return captureSizeEnumToArray[CaptureSize.CAPTURE_SIZE_640x480];
            }

            return captureSizeEnumToArray[captureSize];
        }

        /// <summary>
        /// 電源周波数制御モードの変換（文字列→列挙）
        /// </summary>
        /// <param name="mode">文字列指定</param>
        /// <returns>列挙指定</returns>
        private PowerLineFrequencyControlMode ConvertPowerLineFrequencyControlModeStringToEnum(string mode)
        {
            // Only the exact strings "50Hz", "60Hz" and "Unknown" match; "50hz" or null yield the
            // UNKNOWN mode.
            foreach (var pair in powerLineFrequencyControlModeEnumToString)
            {
                if (pair.Value == mode)
                {
                    return pair.Key;
                }
            }

            return PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_UNKNOWN;
        }

        /// <summary>
        /// 電源周波数制御モードの変換（列挙→文字列）
        /// </summary>
        /// <param name="mode">列挙指定</param>
        /// <returns>文字列指定</returns>
        private string ConvertPowerLineFrequencyControlModeEnumToString(PowerLineFrequencyControlMode mode)
        {
            // Unmapped values are sent as "Unknown".
            if (!powerLineFrequencyControlModeEnumToString.ContainsKey(mode))
            {
                return powerLineFrequencyControlModeEnumToString[
                    PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_UNKNOWN];
            }

            return powerLineFrequencyControlModeEnumToString[mode];
        }

        /// <summary>
        /// 取得フレームレートの変換（数値→列挙）
        /// </summary>
        /// <param name="fps">数値指定</param>
        /// <returns>列挙指定</returns>
        private CaptureFps ConvertCaptureFpsModeIntToEnum(int fps)
        {
            try
            {
                // Only ArgumentOutOfRangeException from ToEnum is caught; any other exception
                // propagates to the caller of Get.
                return fps.ToEnum<CaptureFps>("fps");
            }
            catch (ArgumentOutOfRangeException)
            {
                // The fallback frame rate, the counterpart of 640x480 for sizes.
                return CaptureFps.CAPTURE_FPS_15;
            }
        }

        /// <summary>
        /// 取得フレームレートの変換（列挙→数値）
        /// </summary>
        /// <param name="fps">列挙指定</param>
        /// <returns>数値指定</returns>
        private int ConvertCaptureFpsModeEnumToInt(CaptureFps fps)
        {
            // Sends the enum's underlying integer; Get converts that same integer back with
            // ToEnum, so the round trip relies on the enum's numeric values.
            return (int) fps;
        }

        /// <summary>
        /// IndicatorModeの変更（文字列→列挙）
        /// </summary>
        /// <param name="mode">文字列指定</param>
        /// <returns>列挙指定</returns>
        private IndicatorMode ConvertIndicatorModeStringToEnum(string mode)
        {
            // Matches "auto", "on", "off" or "Unknown" exactly; any other string, null included,
            // becomes INDICATOR_MODE_UNKNOWN.
            foreach (var pair in indicatorModeEnumToString)
            {
                if (pair.Value == mode)
                {
                    return pair.Key;
                }
            }

            return IndicatorMode.INDICATOR_MODE_UNKNOWN;
        }

        /// <summary>
        /// IndicatorModeの変更（列挙→文字列）
        /// </summary>
        /// <param name="mode">列挙指定</param>
        /// <returns>文字列指定</returns>
        private string ConvertIndicatorModeEnumToString(IndicatorMode mode)
        {
            // Unmapped values fall back to the "Unknown" string, so the dictionary indexer never
            // throws here.
            if (!indicatorModeEnumToString.ContainsKey(mode))
            {
                return indicatorModeEnumToString[IndicatorMode.INDICATOR_MODE_UNKNOWN];
            }

            return indicatorModeEnumToString[mode];
        }
    }
}
