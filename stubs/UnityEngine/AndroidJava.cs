// Stand-in for the engine (UnityEngine): its bridge to Java. There is no Java here: a Java class
// name (with '$' before a nested class) names the stand-in class in stubs/ with that full name,
// and members are found by their name and number of arguments.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private readonly System.Type type;
        private object instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = FindClass(className);
            instance = Activator.CreateInstance(type, Unwrap(args));
        }

        internal AndroidJavaObject(System.Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(instance, methodName, args));
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(instance, methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static)
                              ?? throw new MissingFieldException(type.FullName, fieldName);
            return Wrap<T>(field.GetValue(null));
        }

        public void Dispose()
        {
            instance = null;
        }

        internal static System.Type FindClass(string className)
        {
            return typeof(AndroidJavaObject).Assembly.GetType(className.Replace('$', '+'))
                   ?? throw new TypeLoadException("Java class not found: " + className);
        }

        private static T Wrap<T>(object result)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)(result == null ? null : new AndroidJavaObject(result.GetType(), result));
            }

            return (T)result;
        }

        /// <summary>
        /// A Java object handed as an argument reaches the Java side as itself.
        /// </summary>
        private static object[] Unwrap(object[] args)
        {
            return args.Select(arg => arg is AndroidJavaObject javaObject ? javaObject.instance : arg).ToArray();
        }

        internal static object Invoke(object target, string methodName, object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
                                ?? throw new MissingMethodException(target.GetType().FullName, methodName);
            try
            {
                return method.Invoke(target, Unwrap(args));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
        }
    }

    /// <summary>
    /// A C# object that Java calls as an implementation of a Java interface.
    /// </summary>
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        /// <summary>
        /// Calls the C# method of that name, as Java does when it calls the proxy.
        /// </summary>
        public virtual object Invoke(string methodName, object[] args)
        {
            return AndroidJavaObject.Invoke(this, methodName, args);
        }
    }
}
