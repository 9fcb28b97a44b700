/*
 * Reads and writes display settings through one platform-chosen singleton whose subclass supplies
 * the control-state factory. Integer and bool calls follow a null-tolerant chain, and any null
 * link gives false or -1. A setter puts the value into a new Bundle under the state's key, and Set
 * returns a Bundle whose bool under that key is the success flag. The enum getters instead throw
 * distinct exceptions for each kind of failure. Destroy is abstract here, since this control keeps
 * no listener list of its own.
 */
namespace MoverioBasicFunctionUnityPlugin.Control
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MoverioBasicFunctionUnityPlugin.Android.Control;
    using MoverioBasicFunctionUnityPlugin.Common;
    using MoverioBasicFunctionUnityPlugin.Type;
    using UnityEngine;

    public abstract class DisplayControl
    {
        private static DisplayControl control;
        public abstract bool Open();
        public abstract void Close();
        public abstract void Destroy();
        protected abstract IControlStateFactory GetFactory();
        /// <summary>
        /// Lazily builds an AndroidDisplayControl on Android; on all other platforms it stays null
        /// and is checked again on every call.
        /// </summary>
        public static DisplayControl GetInstance()
        {
            if (control == null)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    control = new AndroidDisplayControl();
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    control = null;
                }
            }
            return control;
        }
        public bool IsActive()
        {
            return this.GetFactory()?.GetControlState("DisplayIsActive")?.Get()?.GetBool("DisplayIsActive", false) ?? false;
        }
        public int GetBrightness()
        {
            // -1 stands for no value, whether the factory, the state or its Bundle is missing, or
            // the key is absent.
            return this.GetFactory()?.GetControlState("DisplayBrightness")?.Get()?.GetInt("DisplayBrightness", -1) ?? -1;
        }
        public bool SetBrightness(int brightness)
        {
            var bundle = new Bundle();
            bundle.PutInt("DisplayBrightness", brightness);
            // Example: SetBrightness(10) sends a Bundle holding DisplayBrightness = 10 and returns
            // the reply's DisplayBrightness bool, or false if any step yields null. No range check
            // happens here.
            return this.GetFactory()?.GetControlState("DisplayBrightness")?.Set(bundle)?.GetBool("DisplayBrightness", false) ?? false;
        }
        public BrightnessMode GetBrightnessMode()
        {
            // A null factory and a null state both lead to the KeyNotFoundException below.
            var state = this.GetFactory()?.GetControlState("DisplayBrightnessMode");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }
            // A state that exists but returns no Bundle is reported as InvalidOperationException,
            // separately from a missing state.
            var bundle = state.Get() ?? throw new InvalidOperationException("Get method returned null.");
            // An ArgumentOutOfRangeException from GetEnum is rethrown as IOException, without the
            // original as its inner exception.
            try
            {
                return bundle.GetEnum<BrightnessMode>("DisplayBrightnessMode");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get value.");
            }
        }
        public bool SetBrightnessMode(BrightnessMode mode)
        {
            var bundle = new Bundle();
            bundle.PutEnum<BrightnessMode>("DisplayBrightnessMode", mode);
            return this.GetFactory()?.GetControlState("DisplayBrightnessMode")?.Set(bundle)?.GetBool("DisplayBrightnessMode", false) ?? false;
        }
        public DisplayMode GetDisplayMode()
        {
            // Fails in the same three ways as GetBrightnessMode: KeyNotFoundException,
            // InvalidOperationException or IOException.
            var state = this.GetFactory()?.GetControlState("DisplayMode");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }
            var bundle = state.Get() ?? throw new InvalidOperationException("Get method returned null.");
            try
            {
                return bundle.GetEnum<DisplayMode>("DisplayMode");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get value.");
            }
        }
        public bool SetDisplayMode(DisplayMode mode)
        {
            var bundle = new Bundle();
            bundle.PutEnum<DisplayMode>("DisplayMode", mode);
            return this.GetFactory()?.GetControlState("DisplayMode")?.Set(bundle)?.GetBool("DisplayMode", false) ?? false;
        }
        public DisplayState GetDisplayState()
        {
            // Uses the same three-way failure handling as the other enum getters.
            var state = this.GetFactory()?.GetControlState("DisplayState");
            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }
            var bundle = state.Get() ?? throw new InvalidOperationException("Get method returned null.");
            try
            {
                return bundle.GetEnum<DisplayState>("DisplayState");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get value.");
            }
        }
        public bool SetDisplayState(DisplayState mode)
        {
            var bundle = new Bundle();
            bundle.PutEnum<DisplayState>("DisplayState", mode);
            return this.GetFactory()?.GetControlState("DisplayState")?.Set(bundle)?.GetBool("DisplayState", false) ?? false;
        }
        public int GetScreenHorizontalShiftStep()
        {
            // Returns -1 when unavailable, the same fallback the Min and Max getters below use.
            // The setter checks no bounds, so compare a step against those getters before setting
            // it.
            return this.GetFactory()?.GetControlState("DisplayScreenHorizontalShiftStep")?.Get()?.GetInt("DisplayScreenHorizontalShiftStep", -1) ?? -1;
        }
        public bool SetScreenHorizontalShiftStep(int step)
        {
            var bundle = new Bundle();
            bundle.PutInt("DisplayScreenHorizontalShiftStep", step);
            return this.GetFactory()?.GetControlState("DisplayScreenHorizontalShiftStep")?.Set(bundle)?.GetBool("DisplayScreenHorizontalShiftStep", false) ?? false;
        }
        public int GetScreenHorizontalShiftStepMin()
        {
            return this.GetFactory()?.GetControlState("DisplayScreenHorizontalShiftStepMin")?.Get()?.GetInt("DisplayScreenHorizontalShiftStepMin", -1) ?? -1;
        }
        public int GetScreenHorizontalShiftStepMax()
        {
            return this.GetFactory()?.GetControlState("DisplayScreenHorizontalShiftStepMax")?.Get()?.GetInt("DisplayScreenHorizontalShiftStepMax", -1) ?? -1;
        }
    }
}
