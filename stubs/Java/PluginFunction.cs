// Stand-in for the plug-in's Java side on the phone: the object that serves one name. It hands
// each call on to the headset stand-in, the camera names to its camera.
using UnityEngine;

namespace com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin
{
    internal sealed class PluginFunction
    {
        private readonly string name;

        public PluginFunction(string name)
        {
            this.name = name;
        }

        public bool open(object context, AndroidJavaProxy attachListener)
        {
            return Headset.Open(name, attachListener, null);
        }

        public bool open(object context, AndroidJavaProxy attachListener, AndroidJavaProxy listener)
        {
            return name == "CameraOpen" ? HeadsetCamera.Open(attachListener, listener) : Headset.Open(name, attachListener, listener);
        }

        public void close()
        {
            if (name == "CameraClose")
            {
                HeadsetCamera.Close();
            }
            else
            {
                Headset.Close(name);
            }
        }

        public void destroy()
        {
            Headset.Destroy(name);
        }

        public object get()
        {
            return name == "CameraCaptureData" ? HeadsetCamera.GetCaptureData() : Headset.Get(name);
        }

        /// <summary>
        /// CameraProperty: fills the property proxy.
        /// </summary>
        public bool get(AndroidJavaProxy property)
        {
            return HeadsetCamera.GetProperty(property);
        }

        /// <summary>
        /// The camera's commands without a value.
        /// </summary>
        public bool set()
        {
            return HeadsetCamera.Command(name);
        }

        public bool set(object value)
        {
            return name.StartsWith("Camera") ? HeadsetCamera.Set(name, value) : Headset.Set(name, value);
        }
    }
}
