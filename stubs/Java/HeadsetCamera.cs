// Stand-in for the headset's camera behind the plug-in's Java side. Like a real one it answers on
// its own thread, a frame period after each call and in the order the calls came, and while
// capturing it makes RGB565 frames at the property's capture size and fps.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

namespace com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin
{
    internal static class HeadsetCamera
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static readonly Queue<(long due, string callback, object[] args)> answers =
            new Queue<(long, string, object[])>();

        /// <summary>
        /// The property, under the names of the property proxy's get and set methods.
        /// </summary>
        private static readonly Dictionary<string, object> property = new Dictionary<string, object>
        {
            { "Brightness", 5 }, { "BrightnessMax", 10 }, { "BrightnessMin", 0 },
            { "WhiteBalanceMode", "auto" },
            { "Gain", 0 }, { "GainMax", 100 }, { "GainMin", 0 },
            { "FocusDistance", 0 }, { "FocusDistanceMax", 10 }, { "FocusDistanceMin", 0 },
            { "ExposureMode", "auto" },
            { "ExposureStep", 0 }, { "ExposureStepMax", 3 }, { "ExposureStepMin", -3 },
            { "FocusMode", "auto" },
            { "CaptureSize", new[] { 640, 480 } },
            { "PowerLineFrequencyControlMode", "50Hz" },
            { "CaptureFps", 30 },
            { "IndicatorMode", "auto" }
        };

        /// <summary>
        /// The values the camera knows for each setting that has no range.
        /// </summary>
        private static readonly Dictionary<string, object[]> known = new Dictionary<string, object[]>
        {
            { "WhiteBalanceMode", new object[] { "auto", "cloudy-daylight", "daylight", "fluorescent", "incandescent", "twilight" } },
            { "ExposureMode", new object[] { "auto", "manual" } },
            { "FocusMode", new object[] { "auto", "manual", "off" } },
            { "CaptureSize", new object[] { "640x480", "1280x720", "1920x1080", "2592x1944", "1600x1200", "2560x1440", "3264x2448" } },
            { "PowerLineFrequencyControlMode", new object[] { "50Hz", "60Hz" } },
            { "CaptureFps", new object[] { 10, 15, 20, 30, 60 } },
            { "IndicatorMode", new object[] { "auto", "on", "off" } }
        };

        private static bool capturing;
        private static long nextFrame;
        private static int frameCount;
        private static sbyte[] latestFrame = new sbyte[0];
        private static FileStream record;

        static HeadsetCamera()
        {
            new Thread(Run) { IsBackground = true, Name = "HeadsetCamera" }.Start();
        }

        internal static bool Open(AndroidJavaProxy attachListener, AndroidJavaProxy listener)
        {
            bool opened = Headset.Open("CameraOpen", attachListener, listener);
            if (opened)
            {
                Answer("onCameraOpened");
            }

            return opened;
        }

        internal static void Close()
        {
            lock (Headset.sync)
            {
                capturing = false;
                record?.Dispose();
                record = null;
            }

            Headset.Close("CameraClose");
            Answer("onCameraClosed");
        }

        internal static sbyte[] GetCaptureData()
        {
            lock (Headset.sync)
            {
                return latestFrame;
            }
        }

        internal static bool Command(string name)
        {
            switch (name)
            {
                case "CameraStartCapture":
                    lock (Headset.sync)
                    {
                        if (!Headset.IsOpen(name))
                        {
                            return false;
                        }

                        capturing = true;
                        nextFrame = clock.ElapsedMilliseconds + FramePeriod();
                        Monitor.PulseAll(Headset.sync);
                    }

                    return true;
                case "CameraStopCapture":
                    lock (Headset.sync)
                    {
                        capturing = false;
                    }

                    Answer("onCaptureStopped");
                    return true;
                case "CameraStopRecord":
                    lock (Headset.sync)
                    {
                        record?.Dispose();
                        record = null;
                    }

                    Answer("onRecordStopped");
                    return true;
                default:
                    throw new MissingMethodException(name, "set");
            }
        }

        internal static bool Set(string name, object value)
        {
            switch (name)
            {
                case "CameraTakePicture":
                    return TakePicture((string)value);
                case "CameraStartRecord":
                    return StartRecord((string)value);
                case "CameraProperty":
                    return SetProperty((AndroidJavaProxy)value);
                default:
                    throw new MissingMethodException(name, "set");
            }
        }

        private static bool TakePicture(string path)
        {
            sbyte[] frame = GetCaptureData();
            if (string.IsNullOrEmpty(path) || frame.Length == 0 || !Headset.IsOpen("Camera"))
            {
                return false;
            }

            try
            {
                File.WriteAllBytes(path, MemoryMarshal.AsBytes(frame.AsSpan()));
            }
            catch (IOException)
            {
                return false;
            }

            Answer("onPictureCompleted");
            return true;
        }

        private static bool StartRecord(string path)
        {
            if (string.IsNullOrEmpty(path) || !Headset.IsOpen("Camera"))
            {
                return false;
            }

            FileStream stream;
            try
            {
                stream = File.Create(path);
            }
            catch (IOException)
            {
                return false;
            }

            lock (Headset.sync)
            {
                record?.Dispose();
                record = stream;
            }

            Answer("onRecordStarted");
            return true;
        }

        /// <summary>
        /// Fills the property proxy through its set methods.
        /// </summary>
        internal static bool GetProperty(AndroidJavaProxy proxy)
        {
            List<KeyValuePair<string, object>> settings;
            lock (Headset.sync)
            {
                settings = property.ToList();
            }

            foreach (KeyValuePair<string, object> setting in settings)
            {
                if (setting.Value is int[] size)
                {
                    Headset.Call(proxy, "setCaptureSize", size[0], size[1]);
                }
                else
                {
                    Headset.Call(proxy, "set" + setting.Key, setting.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the property proxy through its get methods and applies it when it is reliable and
        /// every value is known or within its range.
        /// </summary>
        private static bool SetProperty(AndroidJavaProxy proxy)
        {
            Dictionary<string, object> requested = property.Keys
                .Where(key => !key.EndsWith("Max") && !key.EndsWith("Min"))
                .ToDictionary(key => key, key => Headset.Call(proxy, "get" + key));
            bool result = Headset.Call(proxy, "getIsReliable") is true && requested.All(setting => IsAllowed(setting.Key, setting.Value));

            lock (Headset.sync)
            {
                if (result)
                {
                    foreach (KeyValuePair<string, object> setting in requested)
                    {
                        property[setting.Key] = setting.Value;
                    }
                }
            }

            Answer("onSetPropertyCompleted", result);
            return result;
        }

        private static bool IsAllowed(string key, object value)
        {
            if (known.TryGetValue(key, out object[] values))
            {
                return values.Contains(value is int[] size ? size[0] + "x" + size[1] : value);
            }

            lock (Headset.sync)
            {
                return value is int number && number >= (int)property[key + "Min"] && number <= (int)property[key + "Max"];
            }
        }

        private static int FramePeriod()
        {
            lock (Headset.sync)
            {
                return 1000 / (int)property["CaptureFps"];
            }
        }

        private static void Answer(string callback, params object[] args)
        {
            lock (Headset.sync)
            {
                answers.Enqueue((clock.ElapsedMilliseconds + FramePeriod(), callback, args));
                Monitor.PulseAll(Headset.sync);
            }
        }

        private static long NextTick()
        {
            long answer = answers.Count > 0 ? answers.Peek().due : long.MaxValue;
            return capturing ? Math.Min(answer, nextFrame) : answer;
        }

        /// <summary>
        /// The camera's thread: at each tick the answers that are due, then a frame while
        /// capturing, each to the camera group's listener.
        /// </summary>
        private static void Run()
        {
            while (true)
            {
                List<(string callback, object[] args)> due = new List<(string, object[])>();
                AndroidJavaProxy listener;
                lock (Headset.sync)
                {
                    long now;
                    while ((now = clock.ElapsedMilliseconds) < NextTick())
                    {
                        long next = NextTick();
                        Monitor.Wait(Headset.sync, next == long.MaxValue ? Timeout.Infinite : (int)(next - now));
                    }

                    while (answers.Count > 0 && answers.Peek().due <= now)
                    {
                        var answer = answers.Dequeue();
                        due.Add((answer.callback, answer.args));
                    }

                    if (capturing && nextFrame <= now)
                    {
                        int[] size = (int[])property["CaptureSize"];
                        // A frame has 2 bytes a pixel, so 640x480 gives 614400 bytes. Every byte
                        // holds the frame count, whereas a real camera's frame carries the
                        // captured image.
                        latestFrame = new sbyte[size[0] * size[1] * 2];
                        Array.Fill(latestFrame, (sbyte)++frameCount);
                        record?.Write(MemoryMarshal.AsBytes(latestFrame.AsSpan()));
                        nextFrame = now + FramePeriod();
                        due.Add(("onCaptureData", new object[0]));
                    }

                    listener = Headset.ListenerOf("Camera");
                }

                foreach (var (callback, args) in due)
                {
                    if (listener != null)
                    {
                        Headset.Call(listener, callback, args);
                    }
                }
            }
        }
    }
}
