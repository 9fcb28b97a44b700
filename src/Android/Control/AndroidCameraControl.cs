/*
 * Connects the camera control to the Android accessor and asks for the runtime permissions the
 * camera needs. Open creates a headset attach detector and a camera state detector and passes
 * both, with the context, to the "CameraOpen" entry. The isOpened flag links Open, Destroy and the
 * attach callbacks: after Open, attaching re-opens and detaching closes, until Destroy clears the
 * flag. GetPermission is a coroutine that asks for each permission in turn, at most one request
 * each, and waits one frame between checks.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Android.Factory;
using MoverioBasicFunctionUnityPlugin.Common;
using MoverioBasicFunctionUnityPlugin.Control;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Android;



namespace MoverioBasicFunctionUnityPlugin.Android.Control
{
    internal class AndroidCameraControl : CameraControl, IHeadsetAttachStateChangeListener
    {
        private IAndroidAccessor accessor = null;

        private IControlStateFactory factory = null;

        private HeadsetAttachStateChangeDetector headsetAttachStateChangeDetector = null;

        /// <summary>
        /// Wraps cameraStateChangeEventListeners, so camera state events reach whatever listeners
        /// are in that collection at the time they fire.
        /// </summary>
        private CameraStateChangeDetector cameraStateChangeDetector = null;

        /// <summary>
        /// True from the first Open until Destroy, and it gates both attach callbacks. Close does
        /// not clear it, so a detach followed by an attach still re-opens.
        /// </summary>
        private bool isOpened = false;


        public override bool Open()
        {
            if (null == headsetAttachStateChangeDetector)
            {
                headsetAttachStateChangeDetector = new HeadsetAttachStateChangeDetector(this);
            }

            if (null == cameraStateChangeDetector)
            {
                cameraStateChangeDetector = new CameraStateChangeDetector(cameraStateChangeEventListeners);
            }

            // The flag is set before the accessor call, so it stays true even if the open call
            // returns false.
            isOpened = true;
            return GetAccessor().Call<bool>("CameraOpen", "open", GetAccessor().GetContext(), headsetAttachStateChangeDetector, cameraStateChangeDetector);
        }

        public override void Close()
        {
            GetAccessor().Call("CameraClose", "close");
        }

        public override void Destroy()
        {
            base.Destroy();
            // base.Destroy runs first, and clearing the flag afterwards stops later attach or
            // detach events from calling Open or Close.
            isOpened = false;
        }

        public override IEnumerator GetPermission()
        {
            // permissions[i] holds the latest grant result for entry i, and permissionsAsked[i]
            // ensures each permission is requested at most once. Both lists use the same index
            // order as actions.
            List<bool> permissions = new List<bool> { false, false, false };
            List<bool> permissionsAsked = new List<bool> { false, false, false };
            // Each action checks one permission and requests it only if it is not granted and has
            // not been asked for yet. Index 0 is camera, 1 is record audio and 2 is write external
            // storage.
            List<System.Action> actions = new List<System.Action>
                                          {
                                              new System.Action(()=>
                                                                {
                                                                    permissions[0] = Permission.HasUserAuthorizedPermission("android.permission.CAMERA");
                                                                    if (false == permissions[0] && false == permissionsAsked[0])
                                                                    {
                                                                        Permission.RequestUserPermission("android.permission.CAMERA");
                                                                        permissionsAsked[0] = true;
                                                                    }
                                                                }),
                                              new System.Action(()=>
                                                                {
                                                                    permissions[1] = Permission.HasUserAuthorizedPermission("android.permission.RECORD_AUDIO");
                                                                    if (false == permissions[1] && false == permissionsAsked[1])
                                                                    {
                                                                        Permission.RequestUserPermission("android.permission.RECORD_AUDIO");
                                                                        permissionsAsked[1] = true;
                                                                    }
                                                                }),
                                              new System.Action(()=>
                                                                {
                                                                    permissions[2] = Permission.HasUserAuthorizedPermission("android.permission.WRITE_EXTERNAL_STORAGE");
                                                                    if (false == permissions[2] && false == permissionsAsked[2])
                                                                    {
                                                                        Permission.RequestUserPermission("android.permission.WRITE_EXTERNAL_STORAGE");
                                                                        permissionsAsked[2] = true;
                                                                    }
                                                                })
                                          };

            // The storage entry is last in the list, so shortening the count skips it. For
            // example, SDK_INT 30 gives 29 < 30, the count drops from 3 to 2, and only camera and
            // audio are checked.
            int permissionsCount = permissions.Count;
            using (AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                if (29 < version.GetStatic<int>("SDK_INT"))
                {
                    permissionsCount--;
                }
            }

            // i advances only after permissions[i] is true, so the loop stays on one permission
            // and checks it again each frame until it is granted. The coroutine finishes only when
            // every counted permission is granted.
            for (int i = 0; i < permissionsCount;)
            {
                actions[i].Invoke();
                if (true == permissions[i])
                {
                    i++;
                }

                // Waiting one frame between checks lets the request dialog appear, and the next
                // pass reads the new grant state.
                yield return new WaitForEndOfFrame();
            }
        }

        protected override IControlStateFactory GetFactory()
        {
            return factory ?? (factory = new CameraControlStateFactory(GetAccessor()));
        }

        private IAndroidAccessor GetAccessor()
        {
            return accessor ?? (accessor = AndroidAccessor.GetInstance());
        }

        public void OnAttached()
        {
            // Only re-opens if Open has been called since the last Destroy.
            if (true == isOpened)
            {
                Open();
            }
        }

        public void OnDetached()
        {
            if (true == isOpened)
            {
                Close();
            }
        }
    }
}
