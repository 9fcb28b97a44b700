/*
 * Guard helpers: ThrowIfNull throws ArgumentNullException with the given name. ToEnum casts a
 * boxed value to enum T only when Enum.IsDefined accepts it, and otherwise throws
 * ArgumentOutOfRangeException.
 */
using System;

namespace MoverioBasicFunctionUnityPlugin.Common
{
    internal static class Extension
    {
        public static void ThrowIfNull<T>(this T obj, string parameterName) where T : class
        {
            if (obj == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        public static T ToEnum<T>(this object obj, string parameterName) where T : struct
        {
            if (Enum.IsDefined(typeof(T), obj))
            {
                return (T)obj;
            }

            throw new ArgumentOutOfRangeException(parameterName);
        }
    }
}
