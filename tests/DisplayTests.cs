/*
 * Tests drive the display side of the plug-in through the static MoverioDisplay calls, with a
 * component whose Awake opens the headset and whose OnDestroy, sent by Object.Destroy, closes it.
 * They set and read back brightness, modes, state and horizontal shift, and check that refused
 * values keep the old ones. They also check that Awake without a headset logs its open error.
 * Finally they force out-of-range modes onto the headset with Headset.Put and check that each
 * getter throws IOException.
 */
using System.IO;
using com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void MoverioDisplaySetsAndReadsBackTheHeadsetsDisplay()
        {
            MoverioDisplay display = new GameObject().AddComponent<MoverioDisplay>();
            try
            {
                Assert.True(MoverioDisplay.IsActive());
                // 20 is accepted and 21 refused, so 20 is the top of the brightness range these
                // calls allow.
                Assert.True(MoverioDisplay.SetBrightness(20));
                Assert.Equal(20, MoverioDisplay.GetBrightness());
                Assert.False(MoverioDisplay.SetBrightness(21));
                Assert.Equal(20, MoverioDisplay.GetBrightness());

                Assert.True(MoverioDisplay.SetBrightnessMode(BrightnessMode.BRIGHTNESS_MODE_AUTO));
                Assert.Equal(BrightnessMode.BRIGHTNESS_MODE_AUTO, MoverioDisplay.GetBrightnessMode());
                Assert.True(MoverioDisplay.SetDisplayMode(DisplayMode.DISPLAY_MODE_3D));
                Assert.Equal(DisplayMode.DISPLAY_MODE_3D, MoverioDisplay.GetDisplayMode());
                // Each mode and the state are set both ways, so the display ends in 2D and
                // switched on.
                Assert.True(MoverioDisplay.SetDisplayMode(DisplayMode.DISPLAY_MODE_2D));
                Assert.Equal(DisplayMode.DISPLAY_MODE_2D, MoverioDisplay.GetDisplayMode());
                Assert.True(MoverioDisplay.SetDisplayState(DisplayState.DISPLAY_STATE_OFF));
                Assert.Equal(DisplayState.DISPLAY_STATE_OFF, MoverioDisplay.GetDisplayState());
                Assert.True(MoverioDisplay.SetDisplayState(DisplayState.DISPLAY_STATE_ON));
                Assert.Equal(DisplayState.DISPLAY_STATE_ON, MoverioDisplay.GetDisplayState());

                int stepMin = MoverioDisplay.GetScreenHorizontalShiftStepMin();
                Assert.True(MoverioDisplay.SetScreenHorizontalShiftStep(stepMin));
                Assert.Equal(stepMin, MoverioDisplay.GetScreenHorizontalShiftStep());
                Assert.False(MoverioDisplay.SetScreenHorizontalShiftStep(MoverioDisplay.GetScreenHorizontalShiftStepMax() + 1));
                Assert.Equal(stepMin, MoverioDisplay.GetScreenHorizontalShiftStep());

                MoverioDisplay.Reconnect();
                Assert.True(MoverioDisplay.IsActive());
            }
            finally
            {
                // Closing must log no errors; Destroy stays in finally so the shared headset is
                // closed even after a failed assert.
                Assert.Empty(Frames.ErrorsOf(() => Object.Destroy(display)));
            }

            Assert.False(MoverioDisplay.IsActive());
        }

        [Fact]
        public void AwakeWithTheHeadsetDetachedLogsTheOpenError()
        {
            // Inside the lambda the component is awake with no headset, so both calls fail; the
            // returned errors must include its open error.
            string errors = Frames.ErrorsOfAwakeWhileDetached<MoverioDisplay>(() =>
            {
                Assert.False(MoverioDisplay.IsActive());
                Assert.False(MoverioDisplay.SetBrightness(0));
            });

            Assert.Contains("MoverioDisplay open error.", errors);
        }

        [Fact]
        public void ModesOutsideTheirEnumsAreRefusedOrThrowIOException()
        {
            MoverioDisplay display = new GameObject().AddComponent<MoverioDisplay>();
            try
            {
                // A value that no DisplayMode member has is refused with false.
                Assert.False(MoverioDisplay.SetDisplayMode((DisplayMode)2));

                Headset.Put("DisplayBrightnessMode", 2);
                Headset.Put("DisplayMode", 2);
                Headset.Put("DisplayState", 2);
                // Each getter reads the forced 2, throws IOException and logs an error naming its
                // key, as the three Contains checks below show.
                string errors = Frames.ErrorsOf(() =>
                {
                    Assert.Throws<IOException>(() => MoverioDisplay.GetBrightnessMode());
                    Assert.Throws<IOException>(() => MoverioDisplay.GetDisplayMode());
                    Assert.Throws<IOException>(() => MoverioDisplay.GetDisplayState());
                });
                Assert.Contains("DisplayBrightnessMode", errors);
                Assert.Contains("DisplayMode", errors);
                Assert.Contains("DisplayState", errors);
            }
            finally
            {
                // Puts 0 back on all three keys so the forced 2 does not stay on the shared
                // headset.
                Headset.Put("DisplayBrightnessMode", 0);
                Headset.Put("DisplayMode", 0);
                Headset.Put("DisplayState", 0);
                Object.Destroy(display);
            }
        }
    }
}
