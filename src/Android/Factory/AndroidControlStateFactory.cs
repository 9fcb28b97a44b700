/*
 * Maps string keys to fully qualified type names, which subclasses register in their constructors.
 * The first request for a key creates one IControlState by reflection, passing the shared accessor
 * to its constructor; later requests for that key get the cached instance. Unknown keys and failed
 * creations both return null. A failure is never cached, so the next call tries to create the
 * state again.
 */
using System;
using System.Collections.Generic;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;
using MoverioBasicFunctionUnityPlugin.Common;
using UnityEngine;

namespace MoverioBasicFunctionUnityPlugin.Android.Factory
{
    internal abstract class AndroidControlStateFactory : IControlStateFactory
    {
        /// <summary>
        /// Holds only states that were created successfully, keyed by the public key rather than by
        /// the type name.
        /// </summary>
        private readonly Dictionary<string, IControlState> instances = new Dictionary<string, IControlState>();
        protected readonly IAndroidAccessor accessor;
        /// <summary>
        /// Add throws on a repeated key, so each subclass may register a key only once.
        /// </summary>
        protected readonly Dictionary<string, string> keyToTypeName = new Dictionary<string, string>();

        protected AndroidControlStateFactory(IAndroidAccessor accessor)
        {
            this.accessor = accessor;
        }

        public IControlState GetControlState(string key)
        {
            // Registration is checked before the cache, so only registered keys can ever reach
            // creation.
            if (!keyToTypeName.ContainsKey(key))
            {
                return null;
            }

            if (instances.ContainsKey(key))
            {
                return instances[key];
            }

            var result = CreateControlState(keyToTypeName[key]);
            if (result == null)
            {
                return null;
            }

            instances.Add(key, result);

            return result;
        }

        private IControlState CreateControlState(string typeName)
        {
            IControlState result = null;
            try
            {
                // If the type name does not resolve, a null type makes CreateInstance throw, and
                // that exception is logged below.
                result = (IControlState)Activator.CreateInstance(System.Type.GetType(typeName), accessor);
            }
            catch (Exception ex)
            {
                Debug.Log(" Exception occurs when instance create : " + ex.Message);
            }

            if (result == null)
            {
                Debug.Log(" Instance generation failed : class " + typeName);
                return null;
            }

            return result;
        }
    }
}
