/*
 * Fills the inherited keyToTypeName table with each sensor state key and the fully qualified name
 * of its state class, and passes the accessor to the base. In every mapping whose class appears
 * above, the key equals the name that class passes to its base constructor, for example
 * "SensorAcc" maps to ControlSensorAccState, which passes "SensorAcc". Renaming either side alone
 * breaks that pairing.
 */
using MoverioBasicFunctionUnityPlugin.Android.Accessor;



namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal class SensorControlStateFactory : AndroidControlStateFactory
    {
        public SensorControlStateFactory(IAndroidAccessor accessor) : base(accessor)
        {
            // Maps to a read-only state whose Set always throws NotSupportedException.
            keyToTypeName.Add("SensorIsActive", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorIsActiveState");
            // Three-axis readings such as acceleration, gyroscope, linear acceleration and gravity
            // map to classes derived from ControlSensorVector3State.
            keyToTypeName.Add("SensorAcc", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorAccState");
            keyToTypeName.Add("SensorMag", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorMagState");
            keyToTypeName.Add("SensorGyro", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGyroState");
            // The light state returns an int unchanged, unlike the vector and accuracy states.
            keyToTypeName.Add("SensorLight", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorLightState");
            keyToTypeName.Add("SensorLinearAcc", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorLinearAccState");
            keyToTypeName.Add("SensorGravity", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGravityState");
            keyToTypeName.Add("SensorRotation", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorRotationState");
            // Game rotation maps to a class derived from ControlSensorQuaternionState.
            keyToTypeName.Add("SensorGameRotation", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGameRotationState");
            // Uncalibrated acceleration and gyroscope map to classes derived from
            // ControlSensorFloatArrayLengthSixState.
            keyToTypeName.Add("SensorAccUncalibrated", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorAccUncalibratedState");
            keyToTypeName.Add("SensorGyroUncalibrated", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGyroUncalibratedState");
            keyToTypeName.Add("SensorMagUncalibrated", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorMagUncalibratedState");
            // Accuracy keys map to states that convert the accessor's int to SensorDataAccuracy
            // and throw IOException when the value is out of range. Each key ends in "Accuracy"
            // after the name of the reading it belongs to.
            keyToTypeName.Add("SensorAccAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorAccAccuracyState");
            keyToTypeName.Add("SensorMagAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorMagAccuracyState");
            keyToTypeName.Add("SensorGyroAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGyroAccuracyState");
            keyToTypeName.Add("SensorLightAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorLightAccuracyState");
            keyToTypeName.Add("SensorGravityAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGravityAccuracyState");
            keyToTypeName.Add("SensorLinearAccAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorLinearAccAccuracyState");
            keyToTypeName.Add("SensorRotationAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorRotationAccuracyState");
            keyToTypeName.Add("SensorGameRotationAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGameRotationAccuracyState");
            keyToTypeName.Add("SensorAccUncalibratedAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorAccUncalibratedAccuracyState");
            keyToTypeName.Add("SensorGyroUncalibratedAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorGyroUncalibratedAccuracyState");
            keyToTypeName.Add("SensorMagUncalibratedAccuracy", "MoverioBasicFunctionUnityPlugin.Android.ControlState.Sensor.ControlSensorMagUncalibratedAccuracyState");
        }
    }
}
