/*
 * Connects the sensor control to the Android accessor. Open creates two detectors once each and
 * passes them, with the context, to "SensorOpen": one for headset attach events, which call back
 * into this object, and one that forwards sensor data to headsetSensorDataChangedEventListeners.
 * Attaching the headset re-opens the sensors and detaching closes them. Destroy runs base cleanup
 * and then "SensorDestroy".
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.Factory;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;



namespace MoverioBasicFunctionUnityPlugin.Android.Control
{
    internal class AndroidSensorControl : SensorControl, IHeadsetAttachStateChangeListener
    {
        private IAndroidAccessor accessor = null;

        private IControlStateFactory factory = null;

        private HeadsetAttachStateChangeDetector headsetAttachStateChangeDetector = null;

        private HeadsetSensorDataChangeDetector headsetSensorDataChangeDetector = null;


        public override bool Open()
        {
            if (null == headsetAttachStateChangeDetector)
            {
                headsetAttachStateChangeDetector = new HeadsetAttachStateChangeDetector(this);
            }

            if (null == headsetSensorDataChangeDetector)
            {
                // Holds the listener collection rather than a copy of it, so listeners added after
                // Open still receive data through the same detector.
                headsetSensorDataChangeDetector = new HeadsetSensorDataChangeDetector(headsetSensorDataChangedEventListeners);
            }
            return GetAccessor().Call<bool>("SensorOpen", "open", GetAccessor().GetContext(), headsetAttachStateChangeDetector, headsetSensorDataChangeDetector);
        }

        public override void Close()
        {
            GetAccessor().Call("SensorClose", "close");
        }

        public override void Destroy()
        {
            // Base cleanup runs before the accessor destroy call.
            base.Destroy();
            GetAccessor().Call("SensorDestroy", "destroy");
        }

        protected override IControlStateFactory GetFactory()
        {
            // The factory shares the cached accessor, so state reads and open or close go through
            // the same instance.
            return factory ?? (factory = new SensorControlStateFactory(GetAccessor()));
        }

        private IAndroidAccessor GetAccessor()
        {
            return accessor ?? (accessor = AndroidAccessor.GetInstance());
        }

        public void OnAttached()
        {
            Open();
        }

        public void OnDetached()
        {
            Close();
        }
    }
}
