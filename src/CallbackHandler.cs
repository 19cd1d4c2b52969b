using System;
using UnityEngine;
using GalvaNor.Common;

namespace GalvaNor
{
    /// <summary>
    /// Proxy for the native ad result callback: the native side calls onAdResult, which hands the
    /// result to the Action given to AdManager.showAd.
    /// </summary>
    public class CallbackHandler : AndroidJavaProxy
    {
        private Action<bool> m_callback;

        public CallbackHandler(Action<bool> callback) : base(Constant.AdCallbackInterface)
        {
            m_callback = callback;
        }

        public void onAdResult(bool result)
        {
            m_callback(result);
        }
    }
}
