/*
 * Wraps a static Java ad class on Android and puts a local enable configuration on top of it. init
 * reads a Json config into AdConfig, which holds a global switch and per-slot flags. isAdReady and
 * showAd then require both the Java side and the local check in encryptAdPoint to allow an ad
 * point, and a failed Java call is logged and treated as false. A separate in-memory list of
 * AdProduct entries can be added to, cleared and searched by id. The single shared instance is
 * built on the first read of Instance.
 */
using UnityEngine;
using GalvaNor.Common;
using System;
using System.Collections.Generic;

namespace GalvaNor
{
    public class AdManager
    {
        /// <summary>
        /// Set on the first read of Instance and never reset by this class.
        /// </summary>
        private static AdManager m_Instance;
        /// <summary>
        /// Handle to the Java class named by Constant.AdManagerClass; every ad call goes through
        /// its static methods.
        /// </summary>
        private AndroidJavaClass m_jcls;

        public class AdConfig
        {
            public List<AdSlot> adList;
            /// <summary>
            /// Defaults to true, so before init runs every ad point passes the local check.
            /// </summary>
            public bool enable = true;

            public AdConfig()
            {

            }

            /// <summary>
            /// Returns the first slot whose id matches, so a repeated id later in the list is
            /// ignored; returns null when adList is unset (before init) or when nothing matches.
            /// </summary>
            public AdSlot findAdSlot(int adPoint)
            {
                if (adList != null)
                {
                    foreach (AdSlot slot in adList)
                    {
                        if (adPoint == slot.id)
                        {
                            return slot;
                        }
                    }
                }
                return null;
            }
        }

        public class AdSlot
        {
            public int id;
            public bool enable = false;

            public AdSlot()
            {

            }
        }

        public class AdProduct
        {
            public string id;
            public string name;
            public int amount;
            public int priceCount;
            public int viewCount;

            /// <summary>
            /// viewCount always starts at zero; no constructor argument sets it.
            /// </summary>
            public AdProduct(string _id, int _amount, int _price, string _name)
            {
                this.id = _id;
                this.amount = _amount;
                this.priceCount = _price;
                this.name = _name;
                this.viewCount = 0;
            }
        }

        private List<AdProduct> m_adProductList = new List<AdProduct>();
        private AdConfig m_adConfig = new AdConfig();

        public AdManager()
        {
            m_jcls = new AndroidJavaClass(Constant.AdManagerClass);
        }

        public static AdManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new AdManager();
                }
                return m_Instance;
            }
        }

        public void init(GalvaNor.Android.Base.Json json)
        {
            try
            {
                m_adConfig.enable = json.optBoolean("enable", true);
                // The list is replaced before parsing, so a second init drops the slots from the
                // previous config; if parsing throws midway, the slots read so far stay and enable
                // is already updated.
                m_adConfig.adList = new List<AdSlot>();
                // getJsonArray returns null when the key is missing, which leaves the slot list
                // empty and lets every ad point through.
                GalvaNor.Android.Base.JsonArray jsonAdList = json.getJsonArray("ad_list");
                if (jsonAdList != null)
                {
                    int adCount = jsonAdList.length();
                    for (int i=0; i<adCount; ++i)
                    {
                        GalvaNor.Android.Base.Json adJson = jsonAdList.getJson(i);
                        AdSlot adSlot = new AdSlot();
                        // getInt throws when a slot has no "id", which ends the loop and goes to
                        // the catch below.
                        adSlot.id = adJson.getInt("id");
                        adSlot.enable = adJson.optBoolean("enable", true);
                        m_adConfig.adList.Add(adSlot);
                    }
                }
            }catch(Exception _e)
            {
                MyDebug.LogError(_e.ToString());
            }
        }

        public bool isAdInitialized()
        {
            try
            {
                // The Java side is asked first; the local switch only counts when Java reports
                // true, and a Java exception gives false.
                return m_jcls.CallStatic<bool>("isAdInitialized") && m_adConfig.enable;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return false;
        }

        /// <summary>
        /// Returns false when the global switch is off; otherwise an ad point missing from the
        /// config is allowed, and a listed one follows its own flag. Example: with slot 3 set to
        /// enable=false, point 3 gives false while point 4 gives true.
        /// </summary>
        private bool encryptAdPoint(int adPoint)
        {
            // 配置全局控制开关
            if (!m_adConfig.enable)
            {
                return false;
            }
            AdSlot adSlot = m_adConfig.findAdSlot(adPoint);
            return adSlot == null || adSlot.enable;
        }

        public bool isAdReady(int adPoint)
        {
            try
            {
                return m_jcls.CallStatic<bool>("isAdReady", adPoint) && encryptAdPoint(adPoint);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return false;
        }

        public void showAd(int adPoint, Action<bool> callback)
        {
            // Returns before any Java call, so the callback is never invoked for a point that is
            // not allowed.
            if (!encryptAdPoint(adPoint))
            {
                return;
            }
            try
            {
                CallbackHandler handler = null;
                // With a null callback, a null handler is passed to Java.
                if (null != callback)
                {
                    handler = new CallbackHandler(callback);
                }
                m_jcls.CallStatic("showAd", adPoint, handler);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        #region adProductList
        public void AddProduct(AdProduct product)
        {
            m_adProductList.Add(product);
        }

        public void ClearAllProducts()
        {
            m_adProductList.Clear();
        }

        /// <summary>
        /// Linear scan using string equality, where the first match wins; AddProduct does not
        /// reject duplicate ids.
        /// </summary>
        public AdProduct GetProduct(string product_id)
        {
            foreach (AdProduct product in m_adProductList)
            {
                if (product.id == product_id)
                {
                    return product;
                }
            }

            return null;
        }

        #endregion
    }
}
