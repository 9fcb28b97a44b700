/*
 * Tests drive the audio side of the plug-in through the static MoverioAudio calls. Adding the
 * component to a GameObject opens the headset in Awake, and Object.Destroy closes it. All tests
 * share one headset, so each destroys its component in finally and puts back any value it forced
 * with Headset.Put. The last two tests work below the component: one checks the control states
 * against a FakeAccessor that records its calls, and one checks AudioControl with a factory given
 * here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin;
using MoverioBasicFunctionUnityPlugin.Android.ControlState.Audio;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    public class AudioTests
    {
        [Fact]
        public void MoverioAudioSetsAndReadsBackTheHeadsetsAudio()
        {
            MoverioAudio audio = new GameObject().AddComponent<MoverioAudio>();
            try
            {
                Assert.True(MoverioAudio.IsActive());
                int volumeMax = MoverioAudio.GetVolumeMax();
                Assert.True(MoverioAudio.SetVolume(volumeMax));
                Assert.Equal(volumeMax, MoverioAudio.GetVolume());
                // One past the maximum and one below the minimum are both refused, and the next
                // assert shows that a refused value leaves the volume as it was.
                Assert.False(MoverioAudio.SetVolume(volumeMax + 1));
                Assert.False(MoverioAudio.SetVolume(MoverioAudio.GetVolumeMin() - 1));
                Assert.Equal(volumeMax, MoverioAudio.GetVolume());

                Assert.True(MoverioAudio.SetVolumeLimitMode(VolumeLimitMode.VOLUME_LIMIT_MODE_OFF));
                Assert.True(MoverioAudio.SetDeviceMode(AudioDeviceMode.DEVICE_MODE_AUDIO_JACK));
                Assert.Equal(AudioDeviceMode.DEVICE_MODE_AUDIO_JACK, MoverioAudio.GetDeviceMode());

                int gainStepMin = MoverioAudio.GetGainStepMin();
                Assert.True(MoverioAudio.SetGainStep(gainStepMin));
                Assert.Equal(gainStepMin, MoverioAudio.GetGainStep());
                Assert.False(MoverioAudio.SetGainStep(MoverioAudio.GetGainStepMax() + 1));
                Assert.Equal(gainStepMin, MoverioAudio.GetGainStep());

                MoverioAudio.Reconnect();
                Assert.True(MoverioAudio.IsActive());
            }
            finally
            {
                // Destroy sits in finally so that even a failed assert closes the shared headset;
                // the check after the block shows that OnDestroy left it inactive.
                Object.Destroy(audio);
            }

            Assert.False(MoverioAudio.IsActive());
        }

        [Fact]
        public void AwakeWithTheHeadsetDetachedLogsTheOpenError()
        {
            // The lambda runs while the component is awake with no headset, so both calls fail;
            // the returned text holds the logged errors, which must include the open error.
            string errors = Frames.ErrorsOfAwakeWhileDetached<MoverioAudio>(() =>
            {
                Assert.False(MoverioAudio.IsActive());
                Assert.False(MoverioAudio.SetVolume(MoverioAudio.GetVolumeMin()));
            });

            Assert.Contains("MoverioAudio open error.", errors);
        }

        [Fact]
        public void DeviceModesOutsideTheEnumAreRefusedOrThrowIOException()
        {
            MoverioAudio audio = new GameObject().AddComponent<MoverioAudio>();
            try
            {
                Assert.False(MoverioAudio.SetDeviceMode((AudioDeviceMode)5));

                // The headset is made to report 7 for the device mode, so reading it throws
                // IOException and logs an error that names the key.
                Headset.Put("AudioDeviceMode", 7);
                string errors = Frames.ErrorsOf(() => Assert.Throws<IOException>(() => MoverioAudio.GetDeviceMode()));
                Assert.Contains("AudioDeviceMode", errors);
            }
            finally
            {
                // Puts 0 back so the forced 7 does not stay on the shared headset.
                Headset.Put("AudioDeviceMode", 0);
                Object.Destroy(audio);
            }
        }

        [Fact]
        public void StatesRefuseABundleWithoutTheirValueWithoutCallingTheHeadset()
        {
            // The accessor would accept any call, so the empty Calls list below proves the states
            // refused the empty bundle before reaching it.
            FakeAccessor accessor = new FakeAccessor((method, args) => true);

            // GetBool is given true as its default, so reading false shows the state wrote false
            // under its key rather than leaving the key out.
            Assert.False(new ControlAudioVolumeState(accessor).Set(new Bundle()).GetBool("AudioVolume", true));
            Assert.False(new ControlAudioDeviceModeState(accessor).Set(new Bundle()).GetBool("AudioDeviceMode", true));
            Assert.Empty(accessor.Calls);
        }

        [Fact]
        public void AudioControlFallsBackWhenItsStateOrResultIsMissing()
        {
            // With no factory, the getters fall back to false and -1 and the setters return false,
            // but GetDeviceMode has no fallback and throws KeyNotFoundException.
            AudioControl withoutFactory = new TestAudioControl(null);
            Assert.False(withoutFactory.IsActive());
            Assert.Equal(-1, withoutFactory.GetVolume());
            Assert.False(withoutFactory.SetVolume(1));
            Assert.Throws<KeyNotFoundException>(() => withoutFactory.GetDeviceMode());

            // When the states return null bundles the same fallbacks hold, but GetDeviceMode
            // throws InvalidOperationException instead.
            AudioControl withoutResult = new TestAudioControl(new NullResultFactory());
            Assert.False(withoutResult.IsActive());
            Assert.Equal(-1, withoutResult.GetGainStep());
            Assert.False(withoutResult.SetGainStep(1));
            Assert.Throws<InvalidOperationException>(() => withoutResult.GetDeviceMode());
        }

        /// <summary>
        /// Open fails and Close and Destroy do nothing, so only the factory given decides the
        /// results.
        /// </summary>
        private class TestAudioControl : AudioControl
        {
            private readonly IControlStateFactory factory;

            public TestAudioControl(IControlStateFactory factory)
            {
                this.factory = factory;
            }

            public override bool Open()
            {
                return false;
            }

            public override void Close()
            {
            }

            public override void Destroy()
            {
            }

            protected override IControlStateFactory GetFactory()
            {
                return factory;
            }
        }

        /// <summary>
        /// Serves every key with a state whose Get and Set return null.
        /// </summary>
        private class NullResultFactory : IControlStateFactory, IControlState
        {
            public IControlState GetControlState(string key)
            {
                return this;
            }

            public Bundle Get()
            {
                return null;
            }

            public Bundle Get(Bundle bundle)
            {
                return null;
            }

            public Bundle Set(Bundle bundle)
            {
                return null;
            }
        }
    }
}
