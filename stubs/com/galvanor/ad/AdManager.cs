// Stand-in for the native ad class that Constant.AdManagerClass names, in front of an ad service
// that is not rebuilt: ads are always initialized and ready, and every ad shown is watched to the end.
using UnityEngine;

namespace com.galvanor.ad
{
    public class AdManager
    {
        public static bool isAdInitialized()
        {
            return true;
        }

        public static bool isAdReady(int adPoint)
        {
            return true;
        }

        /// <summary>
        /// Reports the ad as watched through the callback's onAdResult; a null callback hears nothing.
        /// </summary>
        public static void showAd(int adPoint, AndroidJavaProxy callback)
        {
            if (null != callback)
            {
                callback.Invoke("onAdResult", new object[] { true });
            }
        }
    }
}
