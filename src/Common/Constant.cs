namespace GalvaNor.Common
{
    public class Constant
    {
        /// <summary>
        /// Java class name of the native ad class.
        /// </summary>
        public const string AdManagerClass = "com.galvanor.ad.AdManager";

        /// <summary>
        /// Java interface name of the result callback that the native ad class calls.
        /// </summary>
        public const string AdCallbackInterface = "com.galvanor.ad.AdCallback";
    }
}
