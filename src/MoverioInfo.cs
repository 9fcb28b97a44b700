/*
 * Reports headset information and attach and detach events from the shared DeviceControl. Awake
 * registers a listener and then opens the control. OnDestroy does the reverse: it unregisters,
 * closes and destroys. The nested listener forwards OnAttached and OnDetached to this component's
 * UnityEvents, and the static getters forward straight to the control.
 */
using MoverioBasicFunctionUnityPlugin.Control;
using UnityEngine;
using UnityEngine.Events;

namespace MoverioBasicFunctionUnityPlugin
{
    public class MoverioInfo : MonoBehaviour
    {
        /// <summary>
        /// Holds the component that created it. The null-conditional Invoke skips any event that
        /// has been set to null.
        /// </summary>
        private class ConcreteHeadsetAttachStateChangeEventListener : IHeadsetAttachStateChangeEventListener
        {
            readonly MoverioInfo moverioInfo;

            public ConcreteHeadsetAttachStateChangeEventListener(MoverioInfo moverioInfo)
            {
                this.moverioInfo = moverioInfo;
            }

            public void OnAttached()
            {
                moverioInfo.OnHeadsetAttached?.Invoke();
            }

            public void OnDetached()
            {
                moverioInfo.OnHeadsetDetached?.Invoke();
            }
        }

        /// <summary>Get notification when the headset attached.</summary>
        public UnityEvent OnHeadsetAttached = new UnityEvent();
        /// <summary>Get notification when the headset detached.</summary>
        public UnityEvent OnHeadsetDetached = new UnityEvent();

        void Awake()
        {
            headsetAttachStateChangeEventListener = new ConcreteHeadsetAttachStateChangeEventListener(this);
            // Registered before Open, so the listener is already in place when the control opens.
            deviceControl.RegisterHeadsetConnectEventListener(headsetAttachStateChangeEventListener);

            if (!deviceControl.Open())
            {
                Debug.LogError("MoverioInfo open error.");
            }
        }

        void OnDestroy()
        {
            // Mirrors Awake in reverse: unregister, then close, then destroy.
            deviceControl.UnregisterHeadsetConnectEventListener(headsetAttachStateChangeEventListener);
            deviceControl.Close();
            deviceControl.Destroy();
        }

        public static bool IsActive()
        {
            return deviceControl.IsActive();
        }

        /// <summary>
        /// Only the control is cycled; the listener registered in Awake stays registered.
        /// </summary>
        public static void Reconnect()
        {
            deviceControl.Close();

            if (!deviceControl.Open())
            {
                Debug.LogError("MoverioInfo open error.");
            }
        }

        public static bool IsHeadsetAttached()
        {
            return deviceControl.IsHeadsetAttached();
        }

        public static string GetHeadsetSerialNumber()
        {
            return deviceControl.GetHeadsetSerialNumber();
        }

        public static string GetHeadsetProductName()
        {
            return deviceControl.GetHeadsetProductName();
        }

        static readonly DeviceControl deviceControl = DeviceControl.GetInstance();
        /// <summary>
        /// Per instance, unlike the static control, so each MoverioInfo registers its own listener.
        /// </summary>
        ConcreteHeadsetAttachStateChangeEventListener
            headsetAttachStateChangeEventListener;
    }
}
