// Stand-in for Unity's UnityEngine.AndroidJavaProxy (the engine is not rebuilt): the Java side,
// here a stubs class, reaches the C# proxy through Invoke.
namespace UnityEngine
{
    /// <summary>
    /// A C# object that stands for an implementation of the Java interface javaInterface; the
    /// stand-in has no Java interfaces to check that name against.
    /// </summary>
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        /// <summary>
        /// Runs the proxy's public method of that name with args.
        /// </summary>
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            return AndroidJavaObject.invoke<AndroidJavaObject>(GetType(), this, methodName, args);
        }
    }
}
