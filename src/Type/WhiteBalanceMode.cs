namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// カメラのリアルタイム画像のホワイトバランスを設定する際に使用する値の区分を表す。
    /// </summary>
    public enum WhiteBalanceMode
    {
        /// <summary>自動モード</summary>
        WHITE_BALANCE_MODE_AUTO = 0,
        
        /// <summary>曇りモード</summary>
        WHITE_BALANCE_MODE_CLOUDY_DAYLIGHT = 1,
        
        /// <summary>晴れモード</summary>
        WHITE_BALANCE_MODE_DAYLIGHT = 2,
        
        /// <summary>蛍光灯モード</summary>
        WHITE_BALANCE_MODE_FLUORESCENT = 3,
        
        /// <summary>白熱球モード</summary>
        WHITE_BALANCE_MODE_INCANDESCENT = 4,
        
        /// <summary>日没直後モード</summary>
        WHITE_BALANCE_MODE_TWILIGHT = 5,
        
        /// <summary>未知のモード</summary>
        WHITE_BALANCE_MODE_UNKNOWN = 6
    }
}
