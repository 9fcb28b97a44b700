/*
 * Tests MoverioInput against readings and detections placed on the headset through Headset.Put and
 * Headset.Detect. The tests expect vectors built from three values, quaternions from four in x, y,
 * z, w order, and uncalibrated arrays from six. Accuracies 0 to 3 map onto SensorDataAccuracy,
 * from SENSOR_DATA_UNRELIABLE up to SENSOR_DATA_ACCURACY_HIGH. A value outside that range, such as
 * 4 or 9, throws IOException from a getter; in a detection it logs an error and reaches no
 * listener. Each test destroys its component at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    public class InputTests
    {
        /// <summary>
        /// Pairs each accuracy key written to the headset with the getter that must read it, so one
        /// loop can check that no getter reads another sensor's key.
        /// </summary>
        private static readonly Dictionary<string, Func<SensorDataAccuracy>> accuracies = new Dictionary<string, Func<SensorDataAccuracy>>
        {
            { "SensorAccAccuracy", MoverioInput.GetAccAccuracy },
            { "SensorMagAccuracy", MoverioInput.GetMagAccuracy },
            { "SensorGyroAccuracy", MoverioInput.GetGyroAccuracy },
            { "SensorLightAccuracy", MoverioInput.GetLightAccuracy },
            { "SensorGravityAccuracy", MoverioInput.GetGravityAccuracy },
            { "SensorLinearAccAccuracy", MoverioInput.GetLinearAccAccuracy },
            { "SensorRotationAccuracy", MoverioInput.GetRotationAccuracy },
            { "SensorGameRotationAccuracy", MoverioInput.GetGameRotationAccuracy },
            { "SensorAccUncalibratedAccuracy", MoverioInput.GetAccUncalibratedAccuracy },
            { "SensorGyroUncalibratedAccuracy", MoverioInput.GetGyroUncalibratedAccuracy },
            { "SensorMagUncalibratedAccuracy", MoverioInput.GetMagUncalibratedAccuracy }
        };

        [Fact]
        public void MoverioInputReadsTheHeadsetsSensorsAndRaisesItsDetections()
        {
            MoverioInput input = new GameObject().AddComponent<MoverioInput>();
            List<SensorDataAccuracy> taps = new List<SensorDataAccuracy>();
            input.OnHeadsetTapDetect.AddListener(taps.Add);
            try
            {
                Assert.True(MoverioInput.IsActive());
                Headset.Put("SensorAcc", new[] { 1f, 2f, 3f });
                Assert.Equal(new Vector3(1f, 2f, 3f), MoverioInput.GetAcc());
                Headset.Put("SensorAccAccuracy", 1);
                Assert.Equal(SensorDataAccuracy.SENSOR_DATA_ACCURACY_LOW, MoverioInput.GetAccAccuracy());

                // A tap with accuracy 2 reaches OnHeadsetTapDetect before Detect returns, as
                // SENSOR_DATA_ACCURACY_MEDIUM.
                Headset.Detect("Tap", 2);
                Assert.Equal(new[] { SensorDataAccuracy.SENSOR_DATA_ACCURACY_MEDIUM }, taps);

                // Reconnect on a running component leaves it active.
                MoverioInput.Reconnect();
                Assert.True(MoverioInput.IsActive());
            }
            finally
            {
                Object.Destroy(input);
            }

            // Once the component is destroyed, the control is inactive and a later tap reaches no
            // listener, so taps still holds only the first one.
            Assert.False(MoverioInput.IsActive());
            Headset.Detect("Tap", 2);
            Assert.Single(taps);
        }

        [Fact]
        public void EveryReadingComesBackUnderItsOwnName()
        {
            MoverioInput input = new GameObject().AddComponent<MoverioInput>();
            try
            {
                // Each sensor gets values different from every other sensor, so a getter that read
                // the wrong key would return the wrong numbers.
                Headset.Put("SensorMag", new[] { 4f, 5f, 6f });
                Headset.Put("SensorGyro", new[] { 7f, 8f, 9f });
                Headset.Put("SensorGravity", new[] { 1f, 0f, 2f });
                Headset.Put("SensorLinearAcc", new[] { 3f, 0f, 4f });
                Headset.Put("SensorRotation", new[] { 0.1f, 0.2f, 0.3f, 0.4f });
                Headset.Put("SensorGameRotation", new[] { 0.5f, 0.6f, 0.7f, 0.8f });
                // The light reading is a single integer rather than an array.
                Headset.Put("SensorLight", 120);
                Headset.Put("SensorAccUncalibrated", new[] { 1f, 2f, 3f, 4f, 5f, 6f });
                Headset.Put("SensorMagUncalibrated", new[] { 6f, 5f, 4f, 3f, 2f, 1f });
                Headset.Put("SensorGyroUncalibrated", new[] { 1f, 1f, 2f, 2f, 3f, 3f });

                Assert.Equal(new Vector3(4f, 5f, 6f), MoverioInput.GetMag());
                Assert.Equal(new Vector3(7f, 8f, 9f), MoverioInput.GetGyro());
                Assert.Equal(new Vector3(1f, 0f, 2f), MoverioInput.GetGravity());
                Assert.Equal(new Vector3(3f, 0f, 4f), MoverioInput.GetLinearAcc());
                // Quaternion's constructor takes x, y, z, w, so the four values keep their order.
                Assert.Equal(new Quaternion(0.1f, 0.2f, 0.3f, 0.4f), MoverioInput.GetRotation());
                Assert.Equal(new Quaternion(0.5f, 0.6f, 0.7f, 0.8f), MoverioInput.GetGameRotation());
                Assert.Equal(120, MoverioInput.GetLight());
                Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 6f }, MoverioInput.GetAccUncalibrated());
                Assert.Equal(new[] { 6f, 5f, 4f, 3f, 2f, 1f }, MoverioInput.GetMagUncalibrated());
                Assert.Equal(new[] { 1f, 1f, 2f, 2f, 3f, 3f }, MoverioInput.GetGyroUncalibrated());
            }
            finally
            {
                Object.Destroy(input);
            }
        }

        [Fact]
        public void ShortReadingsReadAsZeros()
        {
            MoverioInput input = new GameObject().AddComponent<MoverioInput>();
            try
            {
                // Each reading here is one value short of what its getter needs.
                Headset.Put("SensorGravity", new[] { 1f, 2f });
                Headset.Put("SensorRotation", new[] { 1f, 2f, 3f });
                Headset.Put("SensorMagUncalibrated", new[] { 1f, 2f, 3f, 4f, 5f });

                Assert.Equal(Vector3.zero, MoverioInput.GetGravity());
                // default(Quaternion) has all four components zero, which is not
                // Quaternion.identity.
                Assert.Equal(default(Quaternion), MoverioInput.GetRotation());
                // Five of six values yield six zeros, not a partly filled array.
                Assert.Equal(new float[6], MoverioInput.GetMagUncalibrated());
            }
            finally
            {
                Object.Destroy(input);
            }
        }

        [Fact]
        public void EachAccuracyIsReadUnderItsOwnNameAndOneOutsideTheEnumThrowsIOException()
        {
            MoverioInput input = new GameObject().AddComponent<MoverioInput>();
            try
            {
                foreach (KeyValuePair<string, Func<SensorDataAccuracy>> accuracy in accuracies)
                {
                    Headset.Put(accuracy.Key, 0);
                    Assert.Equal(SensorDataAccuracy.SENSOR_DATA_UNRELIABLE, accuracy.Value());
                    Headset.Put(accuracy.Key, 4);
                    Assert.Throws<IOException>(() => accuracy.Value());
                    // Setting 3 afterwards leaves each key at a value inside the enum once its own
                    // checks are done.
                    Headset.Put(accuracy.Key, 3);
                }
            }
            finally
            {
                Object.Destroy(input);
            }
        }

        [Fact]
        public void DetectionsReachTheirOwnEventsAndAnAccuracyOutsideTheEnumReachesNone()
        {
            MoverioInput input = new GameObject().AddComponent<MoverioInput>();
            List<string> detections = new List<string>();
            input.OnHeadsetTapDetect.AddListener(accuracy => detections.Add("Tap " + accuracy));
            input.OnHeadsetMotionDetect.AddListener(accuracy => detections.Add("Motion " + accuracy));
            input.OnHeadsetStationaryDetect.AddListener(accuracy => detections.Add("Stationary " + accuracy));
            try
            {
                Headset.Detect("Motion", 3);
                Headset.Detect("Stationary", 0);
                // Accuracy 9 is outside the enum, so the tap is expected to log an error to
                // Console.Error and add nothing to detections.
                string errors = Frames.ErrorsOf(() => Headset.Detect("Tap", 9));

                // Motion with 3 and stationary with 0 each reach only their own event, in the
                // order they were detected.
                Assert.Equal(new[] { "Motion SENSOR_DATA_ACCURACY_HIGH", "Stationary SENSOR_DATA_UNRELIABLE" }, detections);
                Assert.Contains("Failed to get headset tap detect accuracy from Moverio.", errors);
            }
            finally
            {
                Object.Destroy(input);
            }
        }

        [Fact]
        public void AwakeWithTheHeadsetDetachedLogsTheOpenError()
        {
            // With the headset detached, Awake cannot open the control, so it logs an error
            // containing "open error." and IsActive stays false. The helper then attaches the
            // headset again and destroys the component.
            string errors = Frames.ErrorsOfAwakeWhileDetached<MoverioInput>(() => Assert.False(MoverioInput.IsActive()));

            Assert.Contains("open error.", errors);
        }
    }
}
