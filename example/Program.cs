// Plays the engine's part for a scene: a GameObject with the five components, frames until the
// camera has delivered a frame, a line of what the components report, then the components
// destroyed. It runs on the engine and headset stand-ins in stubs/.
using System;
using System.Diagnostics;
using System.Threading;
using MoverioBasicFunctionUnityPlugin;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Example
{
    internal static class Program
    {
        /// <summary>
        /// Returns 0 once a frame has arrived and every component has reported, or 1 if that does
        /// not happen within five seconds.
        /// </summary>
        private static int Main()
        {
            GameObject gameObject = new GameObject();
            MoverioInfo info = gameObject.AddComponent<MoverioInfo>();
            MoverioAudio audio = gameObject.AddComponent<MoverioAudio>();
            MoverioDisplay display = gameObject.AddComponent<MoverioDisplay>();
            MoverioInput input = gameObject.AddComponent<MoverioInput>();
            MoverioCamera camera = gameObject.AddComponent<MoverioCamera>();
            // The 1x1 size is the marker the wait loop below checks: it keeps running while the
            // preview is still 1 pixel wide.
            camera.CameraPreviewRenderTexture = new RenderTexture(1, 1);

            int frameLength = 0;
            // Volatile.Write here and Volatile.Read in the loop keep the stored length visible to
            // Main even if the listener runs on another thread.
            camera.OnCaptureData.AddListener(data => Volatile.Write(ref frameLength, data.Length));

            Stopwatch clock = Stopwatch.StartNew();
            // Both conditions must hold before the loop ends: a frame with a nonzero length must
            // have arrived, and the preview texture must no longer be 1 pixel wide.
            while (Volatile.Read(ref frameLength) == 0 || camera.CameraPreviewRenderTexture.width == 1)
            {
                // The limit is wall time, so a camera that never answers cannot hang the program.
                // At about 10 ms a pass it allows at most around 500 passes.
                if (clock.Elapsed > TimeSpan.FromSeconds(5))
                {
                    Console.Error.WriteLine("The camera delivered no frame.");
                    return 1;
                }

                Engine.RunFrame();
                Thread.Sleep(10);
            }

            RenderTexture preview = camera.CameraPreviewRenderTexture;
            Console.WriteLine("Headset: " + MoverioInfo.GetHeadsetProductName() + ", serial number " + MoverioInfo.GetHeadsetSerialNumber());
            Console.WriteLine("Volume: " + MoverioAudio.GetVolume() + " (" + MoverioAudio.GetVolumeMin() + " to " + MoverioAudio.GetVolumeMax() + ")");
            Console.WriteLine("Display: brightness " + MoverioDisplay.GetBrightness() + ", " + MoverioDisplay.GetDisplayMode());
            Console.WriteLine("Acceleration: " + MoverioInput.GetAcc());
            Console.WriteLine("Captured frame: " + frameLength + " bytes");
            Console.WriteLine("Preview: " + preview.width + "x" + preview.height + ", " + preview.GetRawTextureData().Length + " bytes");

            // The components are destroyed in the reverse of the order they were added.
            Object.Destroy(camera);
            Object.Destroy(input);
            Object.Destroy(display);
            Object.Destroy(audio);
            Object.Destroy(info);
            return 0;
        }
    }
}
