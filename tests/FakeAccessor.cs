/*
 * Implements IAndroidAccessor for tests. Both Call overloads append "className.methodName" to
 * Calls, in call order, and then pass the method name and arguments to the answer function.
 * GetContext returns null.
 */
using System;
using System.Collections.Generic;
using MoverioBasicFunctionUnityPlugin.Android.Accessor;

namespace MoverioBasicFunctionUnityPlugin.Tests
{
    /// <summary>
    /// Answers the state classes' calls from a function instead of the Java side, and records
    /// them.
    /// </summary>
    internal sealed class FakeAccessor : IAndroidAccessor
    {
        private readonly Func<string, object[], object> answer;

        public readonly List<string> Calls = new List<string>();

        public FakeAccessor(Func<string, object[], object> answer)
        {
            this.answer = answer;
        }

        public T Call<T>(string className, string methodName, params object[] args)
        {
            Calls.Add(className + "." + methodName);
            // The unboxing cast throws if the answer returns another type, or if it returns null
            // for a value-type T.
            return (T)answer(methodName, args);
        }

        public void Call(string className, string methodName, params object[] args)
        {
            Calls.Add(className + "." + methodName);
            answer(methodName, args);
        }

        public object GetContext()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
