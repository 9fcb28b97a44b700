/*
 * Connects the device control to the Android accessor. It opens, closes and destroys through the
 * "DeviceOpen", "DeviceClose" and "DeviceDestroy" entries, with the accessor and factory created
 * on first use. A headset attach detector passed at Open calls back into this object. On each
 * attach or detach it first tells every registered headset listener and then re-opens or closes
 * the device.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.Factory;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;



namespace MoverioBasicFunctionUnityPlugin.Android.Control
{
    internal class AndroidDeviceControl : DeviceControl, IHeadsetAttachStateChangeListener
    {
        private IAndroidAccessor accessor = null;

        private IControlStateFactory factory = null;

        private HeadsetAttachStateChangeDetector headsetAttachStateChangeDetector = null;


        public override bool Open()
        {
            if (null == headsetAttachStateChangeDetector)
            {
                headsetAttachStateChangeDetector = new HeadsetAttachStateChangeDetector(this);
            }
            return GetAccessor().Call<bool>("DeviceOpen", "open", GetAccessor().GetContext(), headsetAttachStateChangeDetector);
        }

        public override void Close()
        {
            GetAccessor().Call("DeviceClose", "close");
        }

        public override void Destroy()
        {
            // Base cleanup runs before the accessor destroy call.
            base.Destroy();
            GetAccessor().Call("DeviceDestroy", "destroy");
        }

        protected override IControlStateFactory GetFactory()
        {
            return factory ?? (factory = new DeviceControlStateFactory(GetAccessor()));
        }

        private IAndroidAccessor GetAccessor()
        {
            return accessor ?? (accessor = AndroidAccessor.GetInstance());
        }

        public void OnAttached()
        {
            // Listeners are told before Open runs, so in their callback the device is not yet
            // re-opened.
            foreach (IHeadsetAttachStateChangeEventListener listener in headsetAttachStateChangeEventListeners)
            {
                listener.OnAttached();
            }
            Open();
        }

        public void OnDetached()
        {
            // Listeners are told before Close runs, while the device is still open.
            foreach (IHeadsetAttachStateChangeEventListener listener in headsetAttachStateChangeEventListeners)
            {
                listener.OnDetached();
            }
            Close();
        }
    }
}
