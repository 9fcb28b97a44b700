/*
 * Defines the audio control API as a singleton picked by platform and created on first use. Every
 * get and set method goes through a control-state factory that the subclass supplies. Each call
 * looks up a control state by a string key. It then reads a Bundle with Get, or sends a Bundle
 * with Set and reads back a boolean stored under the same key. Integer getters return -1 and
 * IsActive and the setters return false when the state, bundle or key is missing, while
 * GetDeviceMode throws instead. Open, Close and Destroy are left to the subclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Application = UnityEngine.Application;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Type;
using RuntimePlatform = UnityEngine.RuntimePlatform;

namespace MoverioBasicFunctionUnityPlugin.Control
{
    public abstract class AudioControl
    {
        /// <summary>
        /// Creates the instance only when the field is still null. Android gets an
        /// AndroidAudioControl. On the Windows editor or player, and on any other platform, the
        /// field stays null, so null is returned and the next call tries again.
        /// </summary>
        public static AudioControl GetInstance()
        {
            if (control == null)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    control = new Android.Control.AndroidAudioControl();
                }
                else if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    control = null; // Dummy
                }
            }

            return control;
        }

        public abstract bool Open();
        public abstract void Close();
        public abstract void Destroy();

        /// <summary>
        /// Subclasses return the factory that maps keys such as "AudioVolume" to control states.
        /// Because of the null-conditional lookup, a null factory sends every method below down its
        /// failure path.
        /// </summary>
        protected abstract IControlStateFactory GetFactory();

        public bool IsActive()
        {
            // A false result covers both an inactive device and a state or bundle that could not
            // be read; callers cannot tell these apart.
            IControlState state = GetFactory()?.GetControlState("AudioIsActive");

            if (state == null)
            {
                return false;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return false;
            }

            return bundle.GetBool("AudioIsActive", false);
        }

        public int GetVolume()
        {
            IControlState state = GetFactory()?.GetControlState("AudioVolume");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            // When the key is absent, -1 is returned, the same value as for a missing state or
            // bundle, so -1 means "unavailable" on every failure path.
            const int invalidValue = -1;

            return bundle.GetInt("AudioVolume", invalidValue);
        }

        public bool SetVolume(int volume)
        {
            IControlState state = GetFactory()?.GetControlState("AudioVolume");

            if (state == null)
            {
                return false;
            }

            // The request carries the new value under the same key the state is registered under.
            // The result bundle reports success as a bool under that key, and a missing key reads
            // as false.
            Bundle request = new Bundle();
            request.PutInt("AudioVolume", volume);

            Bundle result = state.Set(request);

            if (result == null)
            {
                return false;
            }

            return result.GetBool("AudioVolume", false);
        }

        public int GetVolumeMin()
        {
            IControlState state = GetFactory()?.GetControlState("AudioVolumeMin");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            const int invalidValue = -1;

            return bundle.GetInt("AudioVolumeMin", invalidValue);
        }

        public int GetVolumeMax()
        {
            IControlState state = GetFactory()?.GetControlState("AudioVolumeMax");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            const int invalidValue = -1;

            return bundle.GetInt("AudioVolumeMax", invalidValue);
        }

        /// <summary>
        /// There is no matching getter, so the current limit mode cannot be read back through this
        /// class.
        /// </summary>
        public bool SetVolumeLimitMode(VolumeLimitMode mode)
        {
            IControlState state = GetFactory()?.GetControlState("AudioVolumeLimitMode");

            if (state == null)
            {
                return false;
            }

            Bundle request = new Bundle();
            request.PutEnum("AudioVolumeLimitMode", mode);

            Bundle result = state.Set(request);

            if (result == null)
            {
                return false;
            }

            return result.GetBool("AudioVolumeLimitMode", false);
        }

        /// <summary>
        /// An enum has no -1 sentinel, so each failure throws instead: KeyNotFoundException for a
        /// missing state, InvalidOperationException for a null bundle, and IOException when GetEnum
        /// raises ArgumentOutOfRangeException.
        /// </summary>
        public AudioDeviceMode GetDeviceMode()
        {
            IControlState state = GetFactory()?.GetControlState("AudioDeviceMode");

            if (state == null)
            {
                throw new KeyNotFoundException("The given key was not present in the factory.");
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                throw new InvalidOperationException("Get method returned null.");
            }

            try
            {
                return bundle.GetEnum<AudioDeviceMode>("AudioDeviceMode");
            }
            catch (System.ArgumentOutOfRangeException)
            {
                throw new System.IO.IOException("Failed to get value.");
            }
        }

        public bool SetDeviceMode(AudioDeviceMode mode)
        {
            IControlState state = GetFactory()?.GetControlState("AudioDeviceMode");

            if (state == null)
            {
                return false;
            }

            Bundle request = new Bundle();
            request.PutEnum("AudioDeviceMode", mode);

            Bundle result = state.Set(request);

            if (result == null)
            {
                return false;
            }

            return result.GetBool("AudioDeviceMode", false);
        }

        /// <summary>
        /// Follows the same -1 convention as GetVolume. The step and its two bounds are read from
        /// three separate keys, each with its own Get call, rather than from one bundle.
        /// </summary>
        public int GetGainStep()
        {
            IControlState state = GetFactory()?.GetControlState("AudioGainStep");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            const int invalidValue = -1;

            return bundle.GetInt("AudioGainStep", invalidValue);
        }

        public bool SetGainStep(int step)
        {
            IControlState state = GetFactory()?.GetControlState("AudioGainStep");

            if (state == null)
            {
                return false;
            }

            Bundle request = new Bundle();
            request.PutInt("AudioGainStep", step);

            Bundle result = state.Set(request);

            if (result == null)
            {
                return false;
            }

            return result.GetBool("AudioGainStep", false);
        }

        public int GetGainStepMin()
        {
            IControlState state = GetFactory()?.GetControlState("AudioGainStepMin");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            const int invalidValue = -1;

            return bundle.GetInt("AudioGainStepMin", invalidValue);
        }

        public int GetGainStepMax()
        {
            IControlState state = GetFactory()?.GetControlState("AudioGainStepMax");

            if (state == null)
            {
                return -1;
            }

            Bundle bundle = state.Get();

            if (bundle == null)
            {
                return -1;
            }

            const int invalidValue = -1;

            return bundle.GetInt("AudioGainStepMax", invalidValue);
        }

        /// <summary>
        /// The shared instance; once GetInstance assigns it, nothing in this class resets it, not
        /// even Destroy.
        /// </summary>
        static AudioControl
            control;
    }
}
