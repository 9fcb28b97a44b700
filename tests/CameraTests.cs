/*
 * Tests run a MoverioCamera through engine frames and check the frames, preview, pictures,
 * recordings and property changes it delivers. They then work below it, on the permission steps,
 * the start state and the property state's mapping between the plug-in's enums and the camera's
 * strings and sizes. Scene puts one camera in the scene with a 1x1 preview and records each
 * delivered frame's length. Its calls are static, so each test destroys its camera in finally.
 * Expected byte counts are width times height times two, as RGB565 takes.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using android.os;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Camera;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Control.Camera;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    public class CameraTests
    {
        /// <summary>
        /// A camera in the scene with a preview, and the lengths of the frames it delivers.
        /// </summary>
        private sealed class Scene
        {
            /// <summary>
            /// As a field initialiser this runs before the constructor body, so Awake has already
            /// run when the preview texture and listener are set.
            /// </summary>
            public readonly MoverioCamera Camera = new GameObject().AddComponent<MoverioCamera>();
            public readonly ConcurrentQueue<int> FrameLengths = new ConcurrentQueue<int>();

            public Scene()
            {
                // The 1x1 size lets a wait tell the initial texture from one the camera has
                // resized, as width > 1 does below.
                Camera.CameraPreviewRenderTexture = new RenderTexture(1, 1);
                Camera.OnCaptureData.AddListener(data => FrameLengths.Enqueue(data.Length));
            }

            public RenderTexture Preview
            {
                get { return Camera.CameraPreviewRenderTexture; }
            }
        }

        [Fact]
        public void MoverioCameraDeliversFramesAndAPreviewAtTheCaptureSize()
        {
            Scene scene = new Scene();
            try
            {
                Frames.RunUntil(() => !scene.FrameLengths.IsEmpty && scene.Preview.width > 1);

                Assert.True(MoverioCamera.IsActive());
                // 614400 is 640 * 480 * 2, one frame at the capture size asserted below.
                Assert.Equal(614400, scene.FrameLengths.First());
                Assert.Equal(new[] { 640, 480, 614400 }, new[] { scene.Preview.width, scene.Preview.height, scene.Preview.GetRawTextureData().Length });
                Assert.Equal(CaptureSize.CAPTURE_SIZE_640x480, MoverioCamera.GetProperty().CaptureSize);
            }
            finally
            {
                Object.Destroy(scene.Camera);
            }

            Assert.False(MoverioCamera.IsActive());
        }

        [Fact]
        public void PermissionsAskForStorageOnlyUpToApiLevel29()
        {
            CameraControl control = CameraControl.GetInstance();
            // Counts the steps GetPermission's enumerator takes at the given API level by calling
            // MoveNext until it returns false.
            int FramesToGrant(int apiLevel)
            {
                Build.VERSION.SDK_INT = apiLevel;
                int frames = 0;
                for (IEnumerator permission = control.GetPermission(); permission.MoveNext();)
                {
                    frames++;
                }

                return frames;
            }

            try
            {
                // This first run's count is not checked; the asserts use later runs on the same
                // control instance.
                FramesToGrant(29);

                // API level 29 takes three steps and 30 takes two, one fewer where storage is no
                // longer asked for.
                Assert.Equal(3, FramesToGrant(29));
                Assert.Equal(2, FramesToGrant(30));
            }
            finally
            {
                // SDK_INT is static, so it is put back to 29 for other tests.
                Build.VERSION.SDK_INT = 29;
            }
        }

        [Fact]
        public void TheStartStateRefusesToOpenTheCameraBeforePermissionsAreGranted()
        {
            CameraState start = new InitializeCameraState();

            // Open fails and Opened returns this same state, so nothing moves on from here.
            Assert.False(start.Open());
            Assert.Same(start, start.Opened());
        }

        [Fact]
        public void PicturesAndRecordingsHoldTheCapturedFrames()
        {
            Scene scene = new Scene();
            ConcurrentQueue<string> events = new ConcurrentQueue<string>();
            scene.Camera.OnPictureCompleted.AddListener(() => events.Enqueue("picture completed"));
            scene.Camera.OnRecordStarted.AddListener(() => events.Enqueue("record started"));
            scene.Camera.OnRecordStopped.AddListener(() => events.Enqueue("record stopped"));
            string directory = Directory.CreateTempSubdirectory().FullName;
            try
            {
                Frames.RunUntil(() => !scene.FrameLengths.IsEmpty);
                string picture = Path.Combine(directory, "picture.raw");
                string record = Path.Combine(directory, "record.raw");

                // An empty path is refused; a real path gets a file of exactly one 614400-byte
                // frame.
                Assert.False(MoverioCamera.TakePicture(""));
                Assert.True(MoverioCamera.TakePicture(picture));
                Assert.Equal(614400, new FileInfo(picture).Length);

                Assert.True(MoverioCamera.StartRecord(record));
                // Counts the frames already delivered so the wait below needs at least two more
                // while recording.
                int recorded = scene.FrameLengths.Count;
                Frames.RunUntil(() => scene.FrameLengths.Count >= recorded + 2);
                MoverioCamera.StopRecord();
                // The listeners are waited on rather than assumed to have run when the calls
                // return; the expected order is picture, record start, record stop.
                Frames.RunUntil(() => events.Count == 3);

                Assert.Equal(new[] { "picture completed", "record started", "record stopped" }, events);
                long length = new FileInfo(record).Length;
                // A positive multiple of 614400 means the recording holds one or more whole
                // frames.
                Assert.True(length > 0 && length % 614400 == 0, length + " bytes recorded");
            }
            finally
            {
                Object.Destroy(scene.Camera);
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void SetPropertyWhileCapturingAppliesItOrReportsItsRefusalAndCaptureResumes()
        {
            Scene scene = new Scene();
            ConcurrentQueue<bool> results = new ConcurrentQueue<bool>();
            scene.Camera.OnSetPropertyCompleted.AddListener(results.Enqueue);
            try
            {
                Frames.RunUntil(() => scene.Preview.width == 640);
                CameraProperty property = MoverioCamera.GetProperty();
                property.CaptureSize = CaptureSize.CAPTURE_SIZE_1280x720;
                property.Brightness = property.BrightnessMax;

                MoverioCamera.SetProperty(property);
                // 1843200 is 1280 * 720 * 2, so this waits for the result, a frame at the new size
                // and the resized preview.
                Frames.RunUntil(() => results.Count == 1 && scene.FrameLengths.Last() == 1843200 && scene.Preview.width == 1280);

                Assert.True(results.Last());
                Assert.Equal(720, scene.Preview.height);
                Assert.Equal(property.BrightnessMax, MoverioCamera.GetProperty().Brightness);

                // The same property object is reused, so this set still carries 1280x720 and only
                // the brightness is out of range.
                property.Brightness = property.BrightnessMax + 1;
                MoverioCamera.SetProperty(property);
                // The wait also needs GetProperty to be non-null again, since it is null while
                // capture reopens, as the Reconnect test shows.
                Frames.RunUntil(() => results.Count == 2 && MoverioCamera.GetProperty() != null);

                Assert.False(results.Last());
                // The refused set leaves the brightness applied before it.
                Assert.Equal(property.BrightnessMax, MoverioCamera.GetProperty().Brightness);

                property.CaptureSize = CaptureSize.CAPTURE_SIZE_640x480;
                property.Brightness = property.BrightnessMin;
                MoverioCamera.SetProperty(property);
                Frames.RunUntil(() => results.Count == 3 && MoverioCamera.GetProperty() != null);
                Assert.True(results.Last());
            }
            finally
            {
                Object.Destroy(scene.Camera);
            }
        }

        [Fact]
        public void ReconnectClosesAndReopensAndCaptureResumes()
        {
            Scene scene = new Scene();
            try
            {
                Frames.RunUntil(() => MoverioCamera.GetProperty() != null);

                MoverioCamera.Reconnect();
                // Right after Reconnect the property is null while the camera still reports
                // active; the wait then needs the property back and a frame delivered after the
                // reconnect.
                Assert.Null(MoverioCamera.GetProperty());
                Assert.True(MoverioCamera.IsActive());

                int delivered = scene.FrameLengths.Count;
                Frames.RunUntil(() => MoverioCamera.GetProperty() != null && scene.FrameLengths.Count > delivered);
            }
            finally
            {
                Object.Destroy(scene.Camera);
            }
        }

        [Fact]
        public void PropertyGetMapsTheCamerasValuesToEnumsAndUnknownOnesToFallbacks()
        {
            // Every value here is one the mapping knows, so each field comes back as its matching
            // member.
            CameraProperty known = GetProperty(camera =>
            {
                camera.setWhiteBalanceMode("twilight");
                camera.setExposureMode("manual");
                camera.setFocusMode("off");
                camera.setCaptureSize(1920, 1080);
                camera.setPowerLineFrequencyControlMode("60Hz");
                camera.setCaptureFps(60);
                camera.setIndicatorMode("on");
                camera.setBrightnessMin(1);
                camera.setBrightnessMax(9);
            });
            Assert.Equal(WhiteBalanceMode.WHITE_BALANCE_MODE_TWILIGHT, known.WhiteBalanceMode);
            Assert.Equal(ExposureMode.EXPOSURE_MODE_MANUAL, known.ExposureMode);
            Assert.Equal(FocusMode.FOCUS_MODE_OFF, known.FocusMode);
            Assert.Equal(CaptureSize.CAPTURE_SIZE_1920x1080, known.CaptureSize);
            Assert.Equal(PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_60HZ, known.PowerLineFrequencyControlMode);
            Assert.Equal(CaptureFps.CAPTURE_FPS_60, known.CaptureFps);
            Assert.Equal(IndicatorMode.INDICATOR_MODE_ON, known.IndicatorMode);
            Assert.Equal(new[] { 1, 9 }, new[] { known.BrightnessMin, known.BrightnessMax });

            CameraProperty unknown = GetProperty(camera =>
            {
                // This differs from twilight only in case and still maps to unknown, so the string
                // match is case-sensitive.
                camera.setWhiteBalanceMode("Twilight");
                camera.setFocusMode("macro");
                // A size with width and height swapped is not matched and falls back to 640x480;
                // 25 fps falls back to 15.
                camera.setCaptureSize(1080, 1920);
                camera.setCaptureFps(25);
            });
            // Exposure, power-line frequency and indicator were not set by this fill, and they
            // come back unknown.
            Assert.Equal(WhiteBalanceMode.WHITE_BALANCE_MODE_UNKNOWN, unknown.WhiteBalanceMode);
            Assert.Equal(ExposureMode.EXPOSURE_MODE_UNKNOWN, unknown.ExposureMode);
            Assert.Equal(FocusMode.FOCUS_MODE_UNKNOWN, unknown.FocusMode);
            Assert.Equal(CaptureSize.CAPTURE_SIZE_640x480, unknown.CaptureSize);
            Assert.Equal(PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_UNKNOWN, unknown.PowerLineFrequencyControlMode);
            Assert.Equal(CaptureFps.CAPTURE_FPS_15, unknown.CaptureFps);
            Assert.Equal(IndicatorMode.INDICATOR_MODE_UNKNOWN, unknown.IndicatorMode);

            // When the accessor returns false, Get leaves the CameraProperty key out of its
            // bundle.
            Bundle refused = new ControlCameraPropertyState(new FakeAccessor((method, args) => false)).Get();
            Assert.False(refused.ContainsKey("CameraProperty"));
        }

        [Fact]
        public void PropertySetSendsTheValuesAsTheCamerasStringsAndAMissingPropertyAsUnreliable()
        {
            CameraProperty property = GetProperty(camera => camera.setBrightnessMax(9));
            property.Brightness = 4;
            property.WhiteBalanceMode = WhiteBalanceMode.WHITE_BALANCE_MODE_CLOUDY_DAYLIGHT;
            property.ExposureMode = ExposureMode.EXPOSURE_MODE_AUTO;
            property.FocusMode = FocusMode.FOCUS_MODE_MANUAL;
            property.CaptureSize = CaptureSize.CAPTURE_SIZE_2592x1944;
            property.PowerLineFrequencyControlMode = PowerLineFrequencyControlMode.POWER_LINE_FREQUENCY_CONTROL_MODE_50HZ;
            property.CaptureFps = CaptureFps.CAPTURE_FPS_20;
            // 7 is not an IndicatorMode member and is sent below as the string Unknown.
            property.IndicatorMode = (IndicatorMode)7;

            AndroidCameraProperty sent = null;
            // The callback keeps each property sent, so after the second Set below, sent holds
            // that call's argument.
            ControlCameraPropertyState state = new ControlCameraPropertyState(new FakeAccessor((method, args) => sent = (AndroidCameraProperty)args[0]));
            Bundle bundle = new Bundle();
            bundle.PutObject("CameraProperty", property);
            state.Set(bundle);

            Assert.True(sent.getIsReliable());
            Assert.Equal(4, sent.getBrightness());
            Assert.Equal(new[] { "cloudy-daylight", "auto", "manual", "50Hz", "Unknown" },
                new[] { sent.getWhiteBalanceMode(), sent.getExposureMode(), sent.getFocusMode(), sent.getPowerLineFrequencyControlMode(), sent.getIndicatorMode() });
            Assert.Equal(new[] { 2592, 1944 }, sent.getCaptureSize());
            Assert.Equal(20, sent.getCaptureFps());

            // A bundle without CameraProperty still reaches the accessor, with a new property
            // marked unreliable.
            state.Set(new Bundle());
            Assert.False(sent.getIsReliable());
        }

        /// <summary>
        /// The property ControlCameraPropertyState reads from a camera that fills it as given.
        /// </summary>
        private static CameraProperty GetProperty(System.Action<AndroidCameraProperty> fill)
        {
            // Fills the property the state passes as the first argument and returns true; a false
            // return would leave the property out, as the last assert above shows.
            FakeAccessor camera = new FakeAccessor((method, args) =>
            {
                fill((AndroidCameraProperty)args[0]);
                return true;
            });
            return (CameraProperty)new ControlCameraPropertyState(camera).Get().GetObject("CameraProperty", null);
        }
    }
}
