namespace MoverioBasicFunctionUnityPlugin.Type
{
    /// <summary>
    /// ヘッドトラッキングセンサーから取得できるデータの精度の区分を表す。
    /// </summary>
    public enum SensorDataAccuracy
    {
        /// <summary>信頼できない</summary>
        SENSOR_DATA_UNRELIABLE = 0,
        
        /// <summary>精度 低</summary>
        SENSOR_DATA_ACCURACY_LOW = 1,
        
        /// <summary>精度 中</summary>
        SENSOR_DATA_ACCURACY_MEDIUM = 2,
        
        /// <summary>精度 高</summary>
        SENSOR_DATA_ACCURACY_HIGH = 3
    }
}
