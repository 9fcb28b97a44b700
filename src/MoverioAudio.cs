/*
 * Exposes the shared AudioControl through static methods a Unity scene can call. A MoverioAudio
 * component drives the control's lifetime: Awake opens it, and OnDestroy closes and then destroys
 * it. Most static calls forward directly, so results follow AudioControl's conventions of -1 or
 * false on failure, and every instance of the component shares the one control.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin
{
    public class MoverioAudio : MonoBehaviour
    {
        void Awake()
        {
            // An open failure is only logged; nothing is disabled, and later static calls still
            // reach the control.
            if (!audioControl.Open())
            {
                Debug.LogError("MoverioAudio open error.");
            }
        }

        void OnDestroy()
        {
            audioControl.Close();
            audioControl.Destroy();
        }

        public static bool IsActive()
        {
            return audioControl.IsActive();
        }

        /// <summary>
        /// Calls Close, then Open. A failed reopen is logged rather than returned, so callers can
        /// check IsActive afterwards.
        /// </summary>
        public static void Reconnect()
        {
            audioControl.Close();

            if (!audioControl.Open())
            {
                Debug.LogError("MoverioAudio open error.");
            }
        }

        public static int GetVolume()
        {
            return audioControl.GetVolume();
        }

        public static bool SetVolume(int volume)
        {
            return audioControl.SetVolume(volume);
        }

        public static int GetVolumeMin()
        {
            return audioControl.GetVolumeMin();
        }

        public static int GetVolumeMax()
        {
            return audioControl.GetVolumeMax();
        }

        public static bool SetVolumeLimitMode(VolumeLimitMode mode)
        {
            return audioControl.SetVolumeLimitMode(mode);
        }

        /// <summary>
        /// Logs the message, then rethrows with the original stack. Callers must still handle
        /// KeyNotFoundException, InvalidOperationException or IOException.
        /// </summary>
        public static AudioDeviceMode GetDeviceMode()
        {
            try
            {
                return audioControl.GetDeviceMode();
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                throw;
            }
        }

        public static bool SetDeviceMode(AudioDeviceMode mode)
        {
            return audioControl.SetDeviceMode(mode);
        }

        public static int GetGainStep()
        {
            return audioControl.GetGainStep();
        }

        public static bool SetGainStep(int step)
        {
            return audioControl.SetGainStep(step);
        }

        public static int GetGainStepMin()
        {
            return audioControl.GetGainStepMin();
        }

        public static int GetGainStepMax()
        {
            return audioControl.GetGainStepMax();
        }

        /// <summary>
        /// The static initializer calls GetInstance once, so all MoverioAudio components share one
        /// control.
        /// </summary>
        static readonly AudioControl audioControl = AudioControl.GetInstance();
    }
}
