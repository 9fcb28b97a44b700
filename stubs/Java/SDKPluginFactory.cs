// Stand-in for the plug-in's Java side on the phone: its factory of function objects. Reached
// through the engine stand-in's AndroidJavaObject under its Java name.
using System.Collections.Generic;

namespace com.mivolix.moverio.unity.moveriobasicfunctionsdkplugin
{
    public class SDKPluginFactory
    {
        /// <summary>
        /// One object for each name the plug-in asks for; any other name throws.
        /// </summary>
        public object getInstance(string name)
        {
            if (!Headset.IsName(name))
            {
                throw new KeyNotFoundException("No such function: " + name);
            }

            return new PluginFunction(name);
        }
    }
}
