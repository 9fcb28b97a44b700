/*
 * Tests how the plug-in's components follow the headset being detached and attached, which the
 * tests drive through Headset. Every assertion made right after Detach or Attach relies on the
 * events and the IsActive changes having happened before that call returns. Each test creates its
 * components on a new GameObject and destroys them before it ends. Frames.RunUntil runs engine
 * frames only where the camera must finish opening first.
 */
using System.Collections.Generic;
using com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    public class InfoTests
    {
        [Fact]
        public void DetachAndAttachReachMoverioInfosEventsAndEveryControlFollows()
        {
            GameObject gameObject = new GameObject();
            MoverioInfo info = gameObject.AddComponent<MoverioInfo>();
            MoverioAudio audio = gameObject.AddComponent<MoverioAudio>();
            MoverioDisplay display = gameObject.AddComponent<MoverioDisplay>();
            MoverioInput input = gameObject.AddComponent<MoverioInput>();
            MoverioCamera camera = gameObject.AddComponent<MoverioCamera>();
            List<string> events = new List<string>();
            // Each listener records IsActive at the moment its event fires. The expected strings
            // therefore show that detach is reported while MoverioInfo is still active, and attach
            // is reported before it is active again.
            info.OnHeadsetDetached.AddListener(() => events.Add("detached, info active " + MoverioInfo.IsActive()));
            info.OnHeadsetAttached.AddListener(() => events.Add("attached, info active " + MoverioInfo.IsActive()));
            try
            {
                // RunUntil returns at once if the camera already reports a property; otherwise it
                // runs frames and fails after five seconds.
                Frames.RunUntil(() => MoverioCamera.GetProperty() != null);
                Assert.True(MoverioInfo.IsActive());
                Assert.True(MoverioInfo.IsHeadsetAttached());
                Assert.Equal("Stand-in HMD", MoverioInfo.GetHeadsetProductName());
                Assert.Equal("SN-0000001", MoverioInfo.GetHeadsetSerialNumber());

                Headset.Detach();
                Assert.Equal(new[] { "detached, info active True" }, events);
                Assert.False(MoverioInfo.IsHeadsetAttached());
                // After the detach, all five controls report inactive, and SetVolume refuses even
                // the minimum volume by returning false.
                Assert.Equal(new[] { false, false, false, false, false },
                    new[] { MoverioInfo.IsActive(), MoverioAudio.IsActive(), MoverioDisplay.IsActive(), MoverioInput.IsActive(), MoverioCamera.IsActive() });
                Assert.False(MoverioAudio.SetVolume(MoverioAudio.GetVolumeMin()));

                Headset.Attach();
                Assert.Equal(new[] { "detached, info active True", "attached, info active False" }, events);
                Assert.True(MoverioInfo.IsHeadsetAttached());
                Assert.Equal(new[] { true, true, true, true, true },
                    new[] { MoverioInfo.IsActive(), MoverioAudio.IsActive(), MoverioDisplay.IsActive(), MoverioInput.IsActive(), MoverioCamera.IsActive() });
                Assert.True(MoverioAudio.SetVolume(MoverioAudio.GetVolumeMin()));
                // The camera opened at the start reopens after the attach, so its property becomes
                // available again within the time limit.
                Frames.RunUntil(() => MoverioCamera.GetProperty() != null);
            }
            finally
            {
                foreach (MonoBehaviour component in new MonoBehaviour[] { camera, input, display, audio, info })
                {
                    Object.Destroy(component);
                }
            }
        }

        [Fact]
        public void AttachReopensTheCameraOnlyWhenItHadBeenOpened()
        {
            MoverioCamera camera = new GameObject().AddComponent<MoverioCamera>();
            Frames.RunUntil(() => MoverioCamera.GetProperty() != null);
            Object.Destroy(camera);

            Headset.Detach();
            Headset.Attach();

            // The camera was closed by Destroy before the detach, so the attach must leave it
            // closed.
            Assert.False(MoverioCamera.IsActive());
        }

        [Fact]
        public void ReconnectKeepsTheListenerAndADestroyedMoverioInfoHearsNoLaterEvent()
        {
            MoverioInfo info = new GameObject().AddComponent<MoverioInfo>();
            List<string> events = new List<string>();
            info.OnHeadsetDetached.AddListener(() => events.Add("detached"));
            info.OnHeadsetAttached.AddListener(() => events.Add("attached"));

            // Reconnect on a live MoverioInfo keeps it active and keeps the listeners added above,
            // which then hear the next detach and attach.
            MoverioInfo.Reconnect();
            Assert.True(MoverioInfo.IsActive());
            Headset.Detach();
            Headset.Attach();
            Assert.Equal(new[] { "detached", "attached" }, events);

            Object.Destroy(info);
            string errors = Frames.ErrorsOf(() =>
            {
                Headset.Detach();
                Headset.Attach();
            });

            // A destroyed MoverioInfo hears neither event, nothing is written to Console.Error,
            // and it stays inactive after the attach.
            Assert.Equal(new[] { "detached", "attached" }, events);
            Assert.Empty(errors);
            Assert.False(MoverioInfo.IsActive());
        }
    }
}
