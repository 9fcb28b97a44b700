/*
 * Gives static access to the shared DisplayControl, with a MoverioDisplay component managing its
 * lifetime. Awake opens the control, OnDestroy closes and then destroys it, and Reconnect closes
 * and reopens it. Numeric getters and boolean setters pass results through unchanged. The three
 * enum getters, for brightness mode, display mode and display state, log any exception and rethrow
 * it.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin
{
    public class MoverioDisplay : MonoBehaviour
    {
        void Awake()
        {
            // An open failure is only logged; the component is not disabled, and later static
            // calls still go to the control.
            if (!displayControl.Open())
            {
                Debug.LogError("MoverioDisplay open error.");
            }
        }

        void OnDestroy()
        {
            displayControl.Close();
            displayControl.Destroy();
        }

        public static bool IsActive()
        {
            return displayControl.IsActive();
        }

        /// <summary>
        /// Close runs before Open. A failed reopen is logged rather than returned, so callers can
        /// check IsActive afterwards.
        /// </summary>
        public static void Reconnect()
        {
            displayControl.Close();

            if (!displayControl.Open())
            {
                Debug.LogError("MoverioDisplay open error.");
            }
        }

        public static int GetBrightness()
        {
            return displayControl.GetBrightness();
        }

        public static bool SetBrightness(int brightness)
        {
            return displayControl.SetBrightness(brightness);
        }

        /// <summary>
        /// An enum result has no failure value, so the exception is logged and then rethrown with
        /// its original stack through a bare throw.
        /// </summary>
        public static BrightnessMode GetBrightnessMode()
        {
            try
            {
                return displayControl.GetBrightnessMode();
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                throw;
            }
        }

        public static bool SetBrightnessMode(BrightnessMode mode)
        {
            return displayControl.SetBrightnessMode(mode);
        }

        public static DisplayMode GetDisplayMode()
        {
            try
            {
                return displayControl.GetDisplayMode();
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                throw;
            }
        }

        public static bool SetDisplayMode(DisplayMode mode)
        {
            return displayControl.SetDisplayMode(mode);
        }

        public static DisplayState GetDisplayState()
        {
            try
            {
                return displayControl.GetDisplayState();
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                throw;
            }
        }

        public static bool SetDisplayState(DisplayState mode)
        {
            return displayControl.SetDisplayState(mode);
        }

        /// <summary>
        /// The shift step and its bounds, from GetScreenHorizontalShiftStepMin and
        /// GetScreenHorizontalShiftStepMax, all pass straight through to the control.
        /// </summary>
        public static int GetScreenHorizontalShiftStep()
        {
            return displayControl.GetScreenHorizontalShiftStep();
        }

        public static bool SetScreenHorizontalShiftStep(int step)
        {
            return displayControl.SetScreenHorizontalShiftStep(step);
        }

        public static int GetScreenHorizontalShiftStepMin()
        {
            return displayControl.GetScreenHorizontalShiftStepMin();
        }

        public static int GetScreenHorizontalShiftStepMax()
        {
            return displayControl.GetScreenHorizontalShiftStepMax();
        }

        /// <summary>
        /// Initialized once, when the class is first used, and shared by every MoverioDisplay
        /// component.
        /// </summary>
        static readonly DisplayControl displayControl = DisplayControl.GetInstance();
    }
}
