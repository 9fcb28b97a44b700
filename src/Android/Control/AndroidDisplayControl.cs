/*
 * Connects the display control to the Android accessor. Open, Close and Destroy call the
 * "DisplayOpen", "DisplayClose" and "DisplayDestroy" entries. The accessor and the state factory
 * are created on first use. Open passes the context and a headset attach detector that calls back
 * into this object, so attaching the headset re-opens the display and detaching it closes the
 * display.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.Factory;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;



namespace MoverioBasicFunctionUnityPlugin.Android.Control
{
    internal class AndroidDisplayControl : DisplayControl, IHeadsetAttachStateChangeListener
    {
        private IAndroidAccessor accessor = null;

        private IControlStateFactory factory = null;

        private HeadsetAttachStateChangeDetector headsetAttachStateChangeDetector = null;


        public override bool Open()
        {
            if (null == headsetAttachStateChangeDetector)
            {
                // Created only once, so every Open hands the accessor the same detector instance.
                headsetAttachStateChangeDetector = new HeadsetAttachStateChangeDetector(this);
            }
            return GetAccessor().Call<bool>("DisplayOpen", "open", GetAccessor().GetContext(), headsetAttachStateChangeDetector);
        }

        public override void Close()
        {
            GetAccessor().Call("DisplayClose", "close");
        }

        public override void Destroy()
        {
            GetAccessor().Call("DisplayDestroy", "destroy");
        }

        protected override IControlStateFactory GetFactory()
        {
            return factory ?? (factory = new DisplayControlStateFactory(GetAccessor()));
        }

        private IAndroidAccessor GetAccessor()
        {
            return accessor ?? (accessor = AndroidAccessor.GetInstance());
        }

        public void OnAttached()
        {
            // The bool result of re-opening is discarded here.
            Open();
        }

        public void OnDetached()
        {
            Close();
        }
    }
}
