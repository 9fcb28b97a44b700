/*
 * A typed key-value store built on one object dictionary. Every Put replaces any value already
 * stored under its key. The typed getters return the caller's default when the key is missing or
 * the stored value has another type. Enum reads are stricter: the one-argument GetEnum throws
 * instead of returning a default.
 */
using System;
using System.Collections.Generic;

namespace MoverioBasicFunctionUnityPlugin.Common
{
    public class Bundle
    {
        /// <summary>
        /// A key holds one boxed value of any type. A key written with PutInt and read with
        /// GetString returns the string default.
        /// </summary>
        private readonly Dictionary<string, object> bundle = new Dictionary<string, object>();

        public bool ContainsKey(string key)
        {
            return bundle.ContainsKey(key);
        }

        /// <summary>
        /// For example, after PutInt("a", 5), GetString("a", "x") returns "x" because the as-cast
        /// gives null. A stored null string also returns the default.
        /// </summary>
        public string GetString(string key, string defaultValue)
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            var value = bundle[key] as string;
            if (value == null)
            {
                return defaultValue;
            }

            return value;
        }

        public void PutString(string key, string value)
        {
            // Remove comes first because Dictionary.Add throws on an existing key; removing a key
            // that is absent does nothing.
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        public bool GetBool(string key, bool defaultValue)
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            // The as-cast to bool? unboxes only a real bool, so a stored int 1 returns the
            // default.
            var value = bundle[key] as bool?;
            if (!value.HasValue)
            {
                return defaultValue;
            }

            return value.Value;
        }

        public void PutBool(string key, bool value)
        {
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        public int GetInt(string key, int defaultValue)
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            // No numeric conversion takes place. A stored long 5 or float 5f gives the default,
            // not 5.
            var value = bundle[key] as int?;
            if (!value.HasValue)
            {
                return defaultValue;
            }

            return value.Value;
        }

        public void PutInt(string key, int value)
        {
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        public float GetFloat(string key, float defaultValue)
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            // A double such as 1.0 stored through PutObject is not a float, so the default comes
            // back.
            var value = bundle[key] as float?;
            if (!value.HasValue)
            {
                return defaultValue;
            }

            return value.Value;
        }

        public void PutFloat(string key, float value)
        {
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        /// <summary>
        /// Unlike the typed getters, this returns whatever is stored, including null, without a
        /// type check. Callers cast the result themselves.
        /// </summary>
        public object GetObject(string key, object defaultValue)
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            return bundle[key];
        }

        public void PutObject(string key, object value)
        {
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        public T GetEnum<T>(string key) where T : struct
        {
            if (!bundle.ContainsKey(key))
            {
                // This throws when the key is missing; an undefined stored value makes ToEnum
                // throw the same exception type.
                throw new ArgumentOutOfRangeException(nameof(key));
            }

            return bundle[key].ToEnum<T>(nameof(key));
        }

        public T GetEnum<T>(string key, T defaultValue) where T : struct
        {
            if (!bundle.ContainsKey(key))
            {
                return defaultValue;
            }

            // Only ArgumentOutOfRangeException is turned into the default. Any other exception
            // from ToEnum reaches the caller.
            try
            {
                return bundle[key].ToEnum<T>(nameof(key));
            }
            catch (ArgumentOutOfRangeException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// No struct constraint applies, so any value is stored as given. GetEnum then checks it
        /// when it is read.
        /// </summary>
        public void PutEnum<T>(string key, T value)
        {
            RemoveDuplicateKey(key);
            bundle.Add(key, value);
        }

        private void RemoveDuplicateKey(string key)
        {
            bundle.Remove(key);
        }
    }
}
