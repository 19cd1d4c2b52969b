// Stand-in for Unity's UnityEngine.AndroidJavaObject (the engine is not rebuilt). There is no Java VM
// here: a Java class name resolves to the .NET class of the same full name in this stubs assembly,
// and calls go to it by name through reflection.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// Holds one object of a stubs class, made by the constructor whose parameters fit args.
    /// </summary>
    public class AndroidJavaObject
    {
        private object mObj = null;

        public AndroidJavaObject(string className, params object[] args)
        {
            try
            {
                mObj = Activator.CreateInstance(findClass(className), unwrap(args));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private AndroidJavaObject(object obj)
        {
            mObj = obj;
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return invoke<ReturnType>(mObj.GetType(), mObj, methodName, args);
        }

        /// <summary>
        /// An unknown class name throws, as a missing Java class does.
        /// </summary>
        internal static Type findClass(string className)
        {
            return typeof(AndroidJavaObject).Assembly.GetType(className, true);
        }

        /// <summary>
        /// Calls the public method of that name whose parameters fit args, static when target is
        /// null. The callee's exception comes out as itself, as a Java exception does in Unity.
        /// </summary>
        internal static ReturnType invoke<ReturnType>(Type type, object target, string methodName, object[] args)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.InvokeMethod
                | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            object result = null;
            try
            {
                result = type.InvokeMember(methodName, flags, null, target, unwrap(args));
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            if (typeof(ReturnType) == typeof(AndroidJavaObject))
            {
                return (ReturnType)(object)(result == null ? null : new AndroidJavaObject(result));
            }
            return (ReturnType)result;
        }

        /// <summary>
        /// An AndroidJavaObject argument is passed on as the object it holds.
        /// </summary>
        private static object[] unwrap(object[] args)
        {
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; ++i)
            {
                AndroidJavaObject obj = args[i] as AndroidJavaObject;
                values[i] = obj == null ? args[i] : obj.mObj;
            }
            return values;
        }
    }
}
