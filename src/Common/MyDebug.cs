/*
 * Passes error messages through to UnityEngine's Debug.LogError unchanged.
 */
using UnityEngine;

namespace GalvaNor.Common
{
    public class MyDebug
    {
        public static void LogError(string message)
        {
            Debug.LogError(message);
        }
    }
}
