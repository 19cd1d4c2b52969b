// Stand-in for Unity's UnityEngine.Debug (the engine is not rebuilt): errors go to standard error.
namespace UnityEngine
{
    public class Debug
    {
        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
