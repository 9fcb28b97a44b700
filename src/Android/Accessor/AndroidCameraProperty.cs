using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Accessor
{
    /// <summary>
    /// Android ICameraPropertyアクセッサクラス
    /// </summary>
    public class AndroidCameraProperty : AndroidJavaProxy
    {
        /// <summary>
        /// 明るさ
        /// </summary>
        private int brightness;

        /// <summary>
        /// 明るさ最大
        /// </summary>
        private int brightnessMax;

        /// <summary>
        /// 明るさ最小
        /// </summary>
        private int brightnessMin;

        /// <summary>
        /// ホワイトバランスモード
        /// </summary>
        private string whiteBalanceMode;

        /// <summary>
        /// ゲイン
        /// </summary>
        private int gain;

        /// <summary>
        /// ゲイン最大
        /// </summary>
        private int gainMax;

        /// <summary>
        /// ゲイン最小
        /// </summary>
        private int gainMin;

        /// <summary>
        /// フォーカス距離
        /// </summary>
        private int focusDistance;

        /// <summary>
        /// フォーカス距離最大
        /// </summary>
        private int focusDistanceMax;

        /// <summary>
        /// フォーカス距離最小
        /// </summary>
        private int focusDistanceMin;

        /// <summary>
        /// 露出モード
        /// </summary>
        private string exposureMode;

        /// <summary>
        /// 露出ステップ
        /// </summary>
        private int exposureStep;

        /// <summary>
        /// 露出ステップ最大
        /// </summary>
        private int exposureStepMax;

        /// <summary>
        /// 露出ステップ最小
        /// </summary>
        private int exposureStepMin;

        /// <summary>
        /// ピントモード
        /// </summary>
        private string focusMode;

        /// <summary>
        /// 撮影サイズ幅
        /// </summary>
        private int captureSizeWidth;

        /// <summary>
        /// 撮影サイズ高さ
        /// </summary>
        private int captureSizeHeight;

        /// <summary>
        /// 電源周波数制御モード
        /// </summary>
        private string powerLineFrequencyControlMode;

        /// <summary>
        /// 取得フレームレート
        /// </summary>
        private int captureFps;

        /// <summary>
        /// Indicator 発光モード
        /// </summary>
        private string indicatorMode;

        /// <summary>
        /// 信頼性
        /// </summary>
        private bool isReliable;

        /// <summary>
        /// This interface name must match the native-side interface exactly. Java calls on the
        /// proxy are dispatched to C# methods by name, so the lowercase get and set names below
        /// must not be renamed.
        /// </summary>
        public AndroidCameraProperty() : base("com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin.ICameraProperty")
        {
        }

        /// <summary>
        /// 明るさを取得する
        /// </summary>
        /// <returns>明るさ</returns>
        public int getBrightness()
        {
            // Each get and set pair is called from both sides: from C# when building a Set
            // request, and from the native side when it fills or reads the object.
            return brightness;
        }

        /// <summary>
        /// 明るさを設定する
        /// </summary>
        /// <param name="value">明るさ</param>
        public void setBrightness(int value)
        {
            brightness = value;
        }

        /// <summary>
        /// 明るさ最大を取得する
        /// </summary>
        /// <returns>明るさ最大</returns>
        public int getBrightnessMax()
        {
            return brightnessMax;
        }

        /// <summary>
        /// 明るさ最大を設定する
        /// </summary>
        /// <param name="value">明るさ最大</param>
        public void setBrightnessMax(int value)
        {
            brightnessMax = value;
        }

        /// <summary>
        /// 明るさ最小を取得する
        /// </summary>
        /// <returns>明るさ最小</returns>
        public int getBrightnessMin()
        {
            return brightnessMin;
        }

        /// <summary>
        /// 明るさ最小を設定する
        /// </summary>
        /// <param name="value">明るさ最小</param>
        public void setBrightnessMin(int value)
        {
            brightnessMin = value;
        }

        /// <summary>
        /// ホワイトバランスモードを取得する
        /// </summary>
        /// <returns>ホワイトバランスモード</returns>
        public string getWhiteBalanceMode()
        {
            return whiteBalanceMode;
        }

        /// <summary>
        /// ホワイトバランスモードを設定する
        /// </summary>
        /// <param name="value">ホワイトバランスモード</param>
        public void setWhiteBalanceMode(string value)
        {
            whiteBalanceMode = value;
        }

        /// <summary>
        /// ゲインを取得する
        /// </summary>
        /// <returns>ゲイン</returns>
        public int getGain()
        {
            return gain;
        }

        /// <summary>
        /// ゲインを設定する
        /// </summary>
        /// <param name="value">ゲイン</param>
        public void setGain(int value)
        {
            gain = value;
        }

        /// <summary>
        /// ゲイン最大を取得する
        /// </summary>
        /// <returns>ゲイン最大</returns>
        public int getGainMax()
        {
            return gainMax;
        }

        /// <summary>
        /// ゲイン最大を設定する
        /// </summary>
        /// <param name="value">ゲイン最大</param>
        public void setGainMax(int value)
        {
            gainMax = value;
        }

        /// <summary>
        /// ゲイン最小を取得する
        /// </summary>
        /// <returns>ゲイン最小</returns>
        public int getGainMin()
        {
            return gainMin;
        }

        /// <summary>
        /// ゲイン最小を設定する
        /// </summary>
        /// <param name="value">ゲイン最小</param>
        public void setGainMin(int value)
        {
            gainMin = value;
        }

        /// <summary>
        /// フォーカス距離を取得する
        /// </summary>
        /// <returns>フォーカス距離</returns>
        public int getFocusDistance()
        {
            return focusDistance;
        }

        /// <summary>
        /// フォーカス距離を設定する
        /// </summary>
        /// <param name="value">フォーカス距離</param>
        public void setFocusDistance(int value)
        {
            focusDistance = value;
        }

        /// <summary>
        /// フォーカス距離最大を取得する
        /// </summary>
        /// <returns>フォーカス距離最大</returns>
        public int getFocusDistanceMax()
        {
            return focusDistanceMax;
        }

        /// <summary>
        /// フォーカス距離最大を設定する
        /// </summary>
        /// <param name="value">フォーカス距離最大</param>
        public void setFocusDistanceMax(int value)
        {
            focusDistanceMax = value;
        }

        /// <summary>
        /// フォーカス距離最小を取得する
        /// </summary>
        /// <returns>フォーカス距離最小</returns>
        public int getFocusDistanceMin()
        {
            return focusDistanceMin;
        }

        /// <summary>
        /// フォーカス距離最小を設定する
        /// </summary>
        /// <param name="value">フォーカス距離最小</param>
        public void setFocusDistanceMin(int value)
        {
            focusDistanceMin = value;
        }

        /// <summary>
        /// 露出モードを取得する
        /// </summary>
        /// <returns>露出モード</returns>
        public string getExposureMode()
        {
            return exposureMode;
        }

        /// <summary>
        /// 露出モードを設定する
        /// </summary>
        /// <param name="mode">露出モード</param>
        public void setExposureMode(string mode)
        {
            exposureMode = mode;
        }

        /// <summary>
        /// 露出ステップを取得する
        /// </summary>
        /// <returns>露出ステップ</returns>
        public int getExposureStep()
        {
            return exposureStep;
        }

        /// <summary>
        /// 露出ステップを設定する
        /// </summary>
        /// <param name="value">露出ステップ</param>
        public void setExposureStep(int value)
        {
            exposureStep = value;
        }

        /// <summary>
        /// 露出ステップ最大を取得する
        /// </summary>
        /// <returns>露出ステップ最大</returns>
        public int getExposureStepMax()
        {
            return exposureStepMax;
        }

        /// <summary>
        /// 露出ステップ最大を設定する
        /// </summary>
        /// <param name="value">露出ステップ最大</param>
        public void setExposureStepMax(int value)
        {
            exposureStepMax = value;
        }

        /// <summary>
        /// 露出ステップ最小を取得する
        /// </summary>
        /// <returns>露出ステップ最小</returns>
        public int getExposureStepMin()
        {
            return exposureStepMin;
        }

        /// <summary>
        /// 露出ステップ最小を設定する
        /// </summary>
        /// <param name="value">露出ステップ最小</param>
        public void setExposureStepMin(int value)
        {
            exposureStepMin = value;
        }

        /// <summary>
        /// ピントモードを取得する
        /// </summary>
        /// <returns>ピントモード</returns>
        public string getFocusMode()
        {
            return focusMode;
        }

        /// <summary>
        /// ピントモードを設定する
        /// </summary>
        /// <param name="mode">ピントモード</param>
        public void setFocusMode(string mode)
        {
            focusMode = mode;
        }

        /// <summary>
        /// 撮影サイズを取得する
        /// </summary>
        /// <returns>撮影サイズ</returns>
        public int[] getCaptureSize()
        {
            // A new two-element array is returned on every call, so changing it does not change
            // the stored size.
            return new int[] { captureSizeWidth, captureSizeHeight };
        }

        /// <summary>
        /// 撮影サイズを設定する
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        public void setCaptureSize(int width, int height)
        {
            // Width and height are set together so the stored size is never half-updated by this
            // call.
            captureSizeWidth = width;
            captureSizeHeight = height;
        }

        /// <summary>
        /// 電源周波数制御モードを取得する
        /// </summary>
        /// <returns>電源周波数制御モード</returns>
        public string getPowerLineFrequencyControlMode()
        {
            return powerLineFrequencyControlMode;
        }

        /// <summary>
        /// 電源周波数制御モードを設定する
        /// </summary>
        /// <param name="mode">電源周波数制御モード</param>
        public void setPowerLineFrequencyControlMode(string mode)
        {
            powerLineFrequencyControlMode = mode;
        }

        /// <summary>
        /// 取得フレームレートを取得する
        /// </summary>
        /// <returns>取得フレームレート</returns>
        public int getCaptureFps()
        {
            return captureFps;
        }

        /// <summary>
        /// 取得フレームレートを設定する
        /// </summary>
        /// <param name="fps">取得フレームレート</param>
        public void setCaptureFps(int fps)
        {
            captureFps = fps;
        }

        /// <summary>
        /// indicator発光モードを取得する
        /// </summary>
        /// <returns>indicator発光モード</returns>
        public string getIndicatorMode()
        {
            return indicatorMode;
        }

        /// <summary>
        /// indicator発光モードを設定する
        /// </summary>
        /// <param name="mode">indicator発光モード</param>
        public void setIndicatorMode(string mode)
        {
            indicatorMode = mode;
        }

        /// <summary>
        /// 信頼性を取得する
        /// </summary>
        /// <returns>信頼性</returns>
        public bool getIsReliable()
        {
            // The native side reads this to tell a real Set request from one sent without
            // settings.
            return isReliable;
        }

        /// <summary>
        /// 信頼性を設定する
        /// </summary>
        /// <param name="reliable">信頼性</param>
        public void setIsReliable(bool reliable)
        {
            // This is false when Set received no CameraProperty, and true when the other fields
            // were filled from one.
            isReliable = reliable;
        }
    }
}
