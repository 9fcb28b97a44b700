/*
 * Drives the Moverio camera through a state object. The static cameraState field is replaced by
 * whatever each operation or listener callback returns, so the current state decides how every
 * public call behaves. Awake registers a listener and starts a coroutine that requests permission,
 * then swaps in a ClosedCameraState and opens it. Update calls Execute once per frame. The
 * listener passes camera events on to UnityEvents. For each captured frame, it posts the bytes to
 * the saved synchronization context, where they are uploaded as an RGB565 texture and blitted into
 * CameraPreviewRenderTexture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using MoverioBasicFunctionUnityPlugin.Control;
using MoverioBasicFunctionUnityPlugin.Control.Camera;
using MoverioBasicFunctionUnityPlugin.Type;
using UnityEngine;
using UnityEngine.Events;

namespace MoverioBasicFunctionUnityPlugin
{
    public class MoverioCamera : MonoBehaviour
    {
        [Serializable]
        public class CaptureDataHandler : UnityEvent<byte[]> { }
        [Serializable]
        public class SetPropertyCompletedHandler : UnityEvent<bool> { }

        /// <summary>Get notification when the Moverio camera has been captured a picture.</summary>
        public UnityEvent OnPictureCompleted = new UnityEvent();
        /// <summary>Get notification when the Moverio camera has been captured data.</summary>
        public CaptureDataHandler OnCaptureData = new CaptureDataHandler();
        /// <summary>Get notification when the Moverio camera has started a record.</summary>
        public UnityEvent OnRecordStarted = new UnityEvent();
        /// <summary>Get notification when the Moverio camera has been stopped a record.</summary>
        public UnityEvent OnRecordStopped = new UnityEvent();
        /// <summary>Get notification when the Moverio camera has been setted property.</summary>
        public SetPropertyCompletedHandler OnSetPropertyCompleted = new SetPropertyCompletedHandler();
        /// <summary>The resulting texture of the camera preview.</summary>
        public RenderTexture CameraPreviewRenderTexture;

        /// <summary>
        /// SynchronizationContext.Current is captured here, where Unity calls Awake on its main
        /// thread. OnCaptureData can then post texture work to that thread, whatever thread raises
        /// the callback.
        /// </summary>
        void Awake()
        {
            cameraStateChangeEventListener = new ConcreteCameraStateChangeEventListener(this, SynchronizationContext.Current);
            cameraState.RegisterCameraStateChangeEventListener(cameraStateChangeEventListener);

            StartCoroutine(InitializeCamera());
        }

        void Update()
        {
            // The returned state becomes current, so a state can move itself to the next state on
            // a later frame.
            cameraState = cameraState.Execute();
        }

        void OnDestroy()
        {
            cameraState.UnregisterCameraStateChangeEventListener(cameraStateChangeEventListener);
            // Close returns the state to use next, and Destroy then runs on that returned state,
            // not on the one that was closed.
            cameraState = cameraState.Close();
            cameraState.Destroy();
        }

        void OnApplicationFocus(bool focus)
        {
        }

        IEnumerator InitializeCamera()
        {
            // Until the permission yield completes, Update keeps calling Execute on the initial
            // state.
            yield return cameraState.GetPermission();
            // The state is replaced outright here, not taken from a return value, and Open's
            // result is not used.
            cameraState = new ClosedCameraState();
            cameraState.Open();
            yield return new WaitForEndOfFrame();
        }

        #region Public APIs

        public static bool IsActive()
        {
            return cameraState.IsActive();
        }

        public static void Reconnect()
        {
            cameraState = cameraState.Close();
            cameraState.Open();
        }

        public static bool TakePicture(string filePath)
        {
            return cameraState.TakePicture(filePath);
        }

        public static bool StartRecord(string filePath)
        {
            return cameraState.StartRecord(filePath);
        }

        public static void StopRecord()
        {
            cameraState.StopRecord();
        }

        public static CameraProperty GetProperty()
        {
            return cameraState.GetProperty();
        }

        /// <summary>
        /// Returns nothing; the result is reported through the OnSetPropertyCompleted event.
        /// </summary>
        public static void SetProperty(CameraProperty property)
        {
            cameraState = cameraState.SetProperty(property);
        }

        #endregion

        /// <summary>
        /// Connects CameraState callbacks to this component's events. It reads and replaces the
        /// static cameraState directly, so its callbacks change the state that every MoverioCamera
        /// sees.
        /// </summary>
        private class ConcreteCameraStateChangeEventListener : ICameraStateChangeEventListener, IDisposable
        {
            MoverioCamera moverioCamera;
            SynchronizationContext context;
            bool disposed;
            /// <summary>
            /// Cached on the first preview frame or after a successful SetProperty, so the capture
            /// size is not read again for every frame.
            /// </summary>
            CameraProperty cameraProperty;

            public ConcreteCameraStateChangeEventListener(MoverioCamera moverioCamera, SynchronizationContext synchronizationContext)
            {
                this.moverioCamera = moverioCamera;
                context = synchronizationContext;
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }

                if (disposing)
                {
                    moverioCamera = null;
                    context = null;
                }

                disposed = true;
            }

            public void OnCaptureData()
            {
                // The frame is pulled from the current state, not passed in. An empty array means
                // there is no frame, so nothing is posted and no event is raised.
                byte[] data = cameraState.GetCaptureData();

                if (data.Length == 0)
                {
                    return;
                }

                // Texture work is posted to the captured context because Unity texture APIs run on
                // the main thread. OnCaptureData below is invoked on the calling thread and may
                // run before the posted work.
                context.Post(_ =>
                {
                    SetCameraPreviewRenderTexture(data);
                }, null);

                if (moverioCamera.OnCaptureData != null)
                {
                    moverioCamera.OnCaptureData.Invoke(data);
                }
            }

            public void OnPictureCompleted()
            {
                if (moverioCamera.OnPictureCompleted != null)
                {
                    moverioCamera.OnPictureCompleted.Invoke();
                }
            }

            public void OnRecordStarted()
            {
                if (moverioCamera.OnRecordStarted != null)
                {
                    moverioCamera.OnRecordStarted.Invoke();
                }
            }

            public void OnRecordStopped()
            {
                if (moverioCamera.OnRecordStopped != null)
                {
                    moverioCamera.OnRecordStopped.Invoke();
                }
            }

            public void OnSetPropertyCompleted(bool result)
            {
                if (result)
                {
                    // Refreshes the cache so the next preview frame uses the new CaptureSize; on
                    // failure the old cache is kept.
                    cameraProperty = cameraState.GetProperty();
                }

                if (moverioCamera.OnSetPropertyCompleted != null)
                {
                    moverioCamera.OnSetPropertyCompleted.Invoke(result);
                }
            }

            void SetCameraPreviewRenderTexture(byte[] data)
            {
                // Drops frames that arrive once the camera is no longer active, for example
                // between the post and its execution.
                if (!cameraState.IsActive())
                {
                    return;
                }

                if (cameraProperty == null)
                {
                    cameraProperty = cameraState.GetProperty();
                }

                int[] size = ConvertCaptureSizeEnumToArray(cameraProperty.CaptureSize);

                if (moverioCamera.CameraPreviewRenderTexture != null)
                {
                    // RGB565 uses 2 bytes per pixel, so data must hold width*height*2 bytes; for
                    // 640x480 that is 614,400 bytes.
                    Texture2D texture = new Texture2D(size[0], size[1], TextureFormat.RGB565, false);

                    texture.LoadRawTextureData(data);
                    texture.Apply();

                    Graphics.Blit(texture, moverioCamera.CameraPreviewRenderTexture);

                    Destroy(texture);
                }
            }

            readonly Dictionary<CaptureSize, int[]> captureSizeEnumToArray = new Dictionary<CaptureSize, int[]>
            {
                {CaptureSize.CAPTURE_SIZE_3264x2448, new[] {3264, 2448}},
                {CaptureSize.CAPTURE_SIZE_2560x1440, new[] {2560, 1440}},
                {CaptureSize.CAPTURE_SIZE_1600x1200, new[] {1600, 1200}},
                {CaptureSize.CAPTURE_SIZE_2592x1944, new[] {2592, 1944}},
                {CaptureSize.CAPTURE_SIZE_1920x1080, new[] {1920, 1080}},
                {CaptureSize.CAPTURE_SIZE_1280x720, new[] {1280, 720}},
                {CaptureSize.CAPTURE_SIZE_640x480, new[] {640, 480}}
            };
            /// <summary>
            /// A CaptureSize with no entry in the map falls back to 640x480.
            /// </summary>
            int[] ConvertCaptureSizeEnumToArray(CaptureSize captureSize)
            {
                if (!captureSizeEnumToArray.ContainsKey(captureSize))
                {
                    return captureSizeEnumToArray[CaptureSize.CAPTURE_SIZE_640x480];
                }

                return captureSizeEnumToArray[captureSize];
            }

            public void OnCameraClosed()
            {
                cameraState = new ClosedCameraState();
            }

            public void OnCaptureStopped()
            {
                cameraState = cameraState.StoppedCapture();
            }

            public void OnCameraOpened()
            {
                cameraState = cameraState.Opened();
            }
        }

        /// <summary>
        /// Static, so every MoverioCamera instance and every static API call share one state. It
        /// starts as InitializeCameraState until the permission coroutine replaces it.
        /// </summary>
        static CameraState
            cameraState = new InitializeCameraState();
        ConcreteCameraStateChangeEventListener
            cameraStateChangeEventListener;
    }
}
