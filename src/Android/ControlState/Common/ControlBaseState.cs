/*
 * Base for each control: it holds the Android accessor and a key name. Get calls "get" for that
 * key and stores the typed result under the same key. Set takes the value for the key from the
 * given Bundle, calls "set" with it, and returns a bool telling whether it was accepted. The Get
 * overload that takes a Bundle throws here.
 */
using System;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;

namespace MoverioBasicFunctionUnityPlugin.Android.ControlState.Common
{
    /// <summary>
    ///     コントロールの基底クラス
    /// </summary>
    public abstract class ControlBaseState<T>
        : IControlState
    {
        /// <summary>
        ///     Android側インスタンスアクセサ
        /// </summary>
        protected readonly IAndroidAccessor accessor;

        /// <summary>
        ///     コントロールの項目名
        /// </summary>
        protected readonly string keyName;

        /// <summary>
        ///     インスタンスを生成する
        /// </summary>
        /// <param name="accessor">Android側インスタンスアクセサ</param>
        /// <param name="keyName">コントロールの項目名</param>
        protected ControlBaseState(IAndroidAccessor accessor, string keyName)
        {
            // A null accessor fails at construction, so the other methods use it without checks;
            // keyName is not checked.
            accessor.ThrowIfNull("IAndroidAccessor");
            this.accessor = accessor;
            this.keyName = keyName;
        }

        /// <inheritdoc />
        public virtual Bundle Get()
        {
            var r = new Bundle();
            r.PutObject(keyName, accessor.Call<T>(keyName, "get"));
            return r;
        }

        /// <inheritdoc />
        public virtual Bundle Get(Bundle bundle)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public virtual Bundle Set(Bundle bundle)
        {
            bundle.ThrowIfNull("Bundle");
            var r = new Bundle();
            try
            {
                // A missing key gives null, and casting null to a value-type T throws
                // NullReferenceException, which turns into a false result.
                var value = (T) bundle.GetObject(keyName, null);
                r.PutBool(keyName, accessor.Call<bool>(keyName, "set", value));
                return r;
            }
            catch (NullReferenceException)
            {
                r.PutBool(keyName, false);
                return r;
            }
        }
    }
}
