/*
 * Base for controls whose value is an enum T. Get reads an int from the Android side and turns it
 * into T. Set sends T back as an int and returns a Bundle whose bool tells whether the call
 * succeeded. Both use the control's key.
 */
using System;
using System.IO;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Common
{
    /// <summary>
    ///     列挙コントロールの基底クラス
    /// </summary>
    public abstract class ControlBaseEnumState<T>
        : ControlBaseState<T>
        where T : struct
    {
        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        /// <param name="keyName">コントロールの項目名</param>
        protected ControlBaseEnumState(IAndroidAccessor accessor, string keyName)
            : base(accessor, keyName)
        {
        }

        /// <inheritdoc />
        public override Bundle Get()
        {
            var r = new Bundle();
            try
            {
                int value = accessor.Call<int>(keyName, "get");
                // If converting the int throws ArgumentOutOfRangeException, the read fails with an
                // IOException naming the key instead.
                r.PutEnum(keyName, value.ToEnum<T>(nameof(value)));
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new IOException("Failed to get " + keyName + " from Moverio.");
            }

            return r;
        }

        /// <inheritdoc />
        public override Bundle Set(Bundle bundle)
        {
            bundle.ThrowIfNull("Bundle");
            var r = new Bundle();
            try
            {
                // The enum is boxed so it can be cast to int for the Java call. An
                // ArgumentOutOfRangeException from reading or sending it gives false in the result
                // instead of an exception.
                object value = bundle.GetEnum<T>(keyName);
                r.PutBool(keyName, accessor.Call<bool>(keyName, "set", (int) value));
            }
            catch (ArgumentOutOfRangeException)
            {
                r.PutBool(keyName, false);
                return r;
            }

            return r;
        }
    }
}
