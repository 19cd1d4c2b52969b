// Stand-in for Unity's UnityEngine.AndroidJavaClass (the engine is not rebuilt): the class name
// resolves to the .NET class of the same full name in this stubs assembly.
namespace UnityEngine
{
    /// <summary>
    /// Calls the static methods of one stubs class.
    /// </summary>
    public class AndroidJavaClass
    {
        private System.Type mType = null;

        public AndroidJavaClass(string className)
        {
            mType = AndroidJavaObject.findClass(className);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return AndroidJavaObject.invoke<ReturnType>(mType, null, methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            AndroidJavaObject.invoke<object>(mType, null, methodName, args);
        }
    }
}
