// Stand-in for the headset that the plug-in's Java side drives: one headset shared by the five
// groups (Audio, Display, Device, Sensor, Camera), holding the raw value of every name. A test or
// the example changes it through the public members here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin
{
    public static class Headset
    {
        internal static readonly object sync = new object();

        private sealed class Group
        {
            public bool open;
            public AndroidJavaProxy attachListener;
            public AndroidJavaProxy listener;
        }

        private static readonly Dictionary<string, Group> groups =
            new[] { "Audio", "Display", "Device", "Sensor", "Camera" }.ToDictionary(group => group, group => new Group());

        /// <summary>
        /// Every sensor reading here is a fixed number that changes only through Put, whereas a
        /// real headset's sensors report fresh measurements.
        /// </summary>
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>
        {
            { "AudioVolume", 5 }, { "AudioVolumeMin", 0 }, { "AudioVolumeMax", 15 },
            { "AudioVolumeLimitMode", 0 }, { "AudioDeviceMode", 0 },
            { "AudioGainStep", 1 }, { "AudioGainStepMin", 0 }, { "AudioGainStepMax", 3 },
            { "DisplayBrightness", 10 }, { "DisplayBrightnessMode", 0 }, { "DisplayMode", 0 }, { "DisplayState", 0 },
            { "DisplayScreenHorizontalShiftStep", 0 }, { "DisplayScreenHorizontalShiftStepMin", -8 },
            { "DisplayScreenHorizontalShiftStepMax", 8 },
            { "DeviceHeadsetSerialNumber", "SN-0000001" }, { "DeviceHeadsetProductName", "Stand-in HMD" },
            { "SensorAcc", new[] { 0f, 9.8f, 0f } }, { "SensorMag", new[] { 20f, -5f, -40f } },
            { "SensorGyro", new[] { 0f, 0f, 0f } }, { "SensorLight", 300 },
            { "SensorLinearAcc", new[] { 0f, 0f, 0f } }, { "SensorGravity", new[] { 0f, 9.8f, 0f } },
            { "SensorRotation", new[] { 0f, 0f, 0f, 1f } }, { "SensorGameRotation", new[] { 0f, 0f, 0f, 1f } },
            { "SensorAccUncalibrated", new[] { 0f, 9.8f, 0f, 0f, 0f, 0f } },
            { "SensorGyroUncalibrated", new[] { 0f, 0f, 0f, 0f, 0f, 0f } },
            { "SensorMagUncalibrated", new[] { 20f, -5f, -40f, 0f, 0f, 0f } }
        };

        private static readonly HashSet<string> names = new HashSet<string>
        {
            "DeviceIsHeadsetAttached", "CameraStartCapture", "CameraStopCapture", "CameraCaptureData",
            "CameraTakePicture", "CameraStartRecord", "CameraStopRecord", "CameraProperty"
        };

        private static bool attached = true;

        static Headset()
        {
            foreach (string reading in values.Keys.Where(name => name.StartsWith("Sensor")).ToList())
            {
                values.Add(reading + "Accuracy", 3);
            }

            foreach (string group in groups.Keys)
            {
                names.UnionWith(new[] { group + "Open", group + "Close", group + "IsActive" });
                if (group != "Camera")
                {
                    names.Add(group + "Destroy");
                }
            }

            names.UnionWith(values.Keys);
        }

        public static void Attach()
        {
            ChangeAttachState(true, "onAttached");
        }

        public static void Detach()
        {
            ChangeAttachState(false, "onDetached");
        }

        /// <summary>
        /// Puts a name's raw value, as the headset would report it.
        /// </summary>
        public static void Put(string name, object value)
        {
            lock (sync)
            {
                if (!values.ContainsKey(name))
                {
                    throw new KeyNotFoundException(name);
                }

                values[name] = value;
            }
        }

        /// <summary>
        /// Raises a detection ("Tap", "Motion" or "Stationary") with its accuracy on an open sensor
        /// group.
        /// </summary>
        public static void Detect(string detection, int accuracy)
        {
            AndroidJavaProxy listener;
            lock (sync)
            {
                listener = groups["Sensor"].open ? groups["Sensor"].listener : null;
            }

            if (listener != null)
            {
                Call(listener, "onHeadset" + detection + "Detect", accuracy);
            }
        }

        private static void ChangeAttachState(bool state, string callback)
        {
            List<AndroidJavaProxy> listeners;
            lock (sync)
            {
                attached = state;
                listeners = groups.Values.Select(group => group.attachListener).Where(listener => listener != null).ToList();
            }

            foreach (AndroidJavaProxy listener in listeners)
            {
                Call(listener, callback);
            }
        }

        internal static bool IsName(string name)
        {
            return names.Contains(name);
        }

        private static Group GroupOf(string name)
        {
            return groups[groups.Keys.First(name.StartsWith)];
        }

        /// <summary>
        /// Keeps the listeners and opens the group while the headset is attached.
        /// </summary>
        internal static bool Open(string name, AndroidJavaProxy attachListener, AndroidJavaProxy listener)
        {
            lock (sync)
            {
                Group group = GroupOf(name);
                group.attachListener = attachListener;
                group.listener = listener;
                group.open = attached;
                return group.open;
            }
        }

        internal static void Close(string name)
        {
            lock (sync)
            {
                GroupOf(name).open = false;
            }
        }

        internal static void Destroy(string name)
        {
            lock (sync)
            {
                Group group = GroupOf(name);
                group.attachListener = null;
                group.listener = null;
            }
        }

        internal static bool IsOpen(string name)
        {
            lock (sync)
            {
                return GroupOf(name).open;
            }
        }

        internal static AndroidJavaProxy ListenerOf(string name)
        {
            lock (sync)
            {
                return GroupOf(name).listener;
            }
        }

        internal static object Get(string name)
        {
            lock (sync)
            {
                if (name == "DeviceIsHeadsetAttached")
                {
                    return attached;
                }

                return name.EndsWith("IsActive") ? GroupOf(name).open : values[name];
            }
        }

        /// <summary>
        /// Stores the value while the group is open and the value lies within the name's range.
        /// </summary>
        internal static bool Set(string name, object value)
        {
            lock (sync)
            {
                int min = values.TryGetValue(name + "Min", out object low) ? (int)low : name == "DisplayBrightness" ? 0 : int.MinValue;
                int max = values.TryGetValue(name + "Max", out object high) ? (int)high : name == "DisplayBrightness" ? 20 : int.MaxValue;
                if (!GroupOf(name).open || (int)value < min || (int)value > max)
                {
                    return false;
                }

                values[name] = value;
                return true;
            }
        }

        /// <summary>
        /// Calls into a proxy, outside any lock. An exception is logged and the headset goes on.
        /// </summary>
        internal static object Call(AndroidJavaProxy proxy, string method, params object[] args)
        {
            try
            {
                return proxy.Invoke(method, args);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return null;
            }
        }
    }
}
