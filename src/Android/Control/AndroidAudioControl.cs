/*
 * Connects the audio control to the Android accessor. Open, Close and Destroy each call one
 * accessor entry ("AudioOpen", "AudioClose", "AudioDestroy") with a method name. The accessor and
 * the state factory are created on first use and then reused. Open also passes the context and a
 * headset attach detector that calls back into this object, so attaching the headset re-opens
 * audio and detaching it closes audio.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.Factory;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;



namespace MoverioBasicFunctionUnityPlugin.Android.Control
{
    internal class AndroidAudioControl : AudioControl, IHeadsetAttachStateChangeListener
    {
        private IAndroidAccessor accessor = null;

        private IControlStateFactory factory = null;

        private HeadsetAttachStateChangeDetector headsetAttachStateChangeDetector = null;


        public override bool Open()
        {
            if (null == headsetAttachStateChangeDetector)
            {
                // The detector is created only once, so repeated Open calls, including those made
                // from OnAttached, pass the same detector to the accessor.
                headsetAttachStateChangeDetector = new HeadsetAttachStateChangeDetector(this);
            }
            return GetAccessor().Call<bool>("AudioOpen", "open", GetAccessor().GetContext(), headsetAttachStateChangeDetector);
        }

        public override void Close()
        {
            GetAccessor().Call("AudioClose", "close");
        }

        public override void Destroy()
        {
            GetAccessor().Call("AudioDestroy", "destroy");
        }

        protected override IControlStateFactory GetFactory()
        {
            // The factory is built on first use with the same cached accessor that Open and Close
            // use.
            return factory ?? (factory = new AudioControlStateFactory(GetAccessor()));
        }

        private IAndroidAccessor GetAccessor()
        {
            return accessor ?? (accessor = AndroidAccessor.GetInstance());
        }

        public void OnAttached()
        {
            // Re-opening on attach goes through the accessor open call again and discards its bool
            // result.
            Open();
        }

        public void OnDetached()
        {
            Close();
        }
    }
}
