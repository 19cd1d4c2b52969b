/*
 * Wraps an org.json.JSONObject through ObjectBase and forwards each method by name to the matching
 * Java method with AndroidJavaObject.Call. As in org.json, the get methods throw when a key is
 * missing or has the wrong type, and the opt methods return a default instead. getJsonArray and
 * getJson swallow such failures and return null. The put-style methods return this so calls can be
 * chained.
 */
using System;
using UnityEngine;

namespace GalvaNor.Android.Base
{
    public class Json : ObjectBase
    {
        public Json() : base("org.json.JSONObject")
        {

        }
        /// <summary>
        /// org.json parses the text here, and invalid JSON surfaces as an exception from this
        /// constructor.
        /// </summary>
        public Json(string json) : base(new AndroidJavaObject("org.json.JSONObject", json))
        {
        }

        /// <summary>
        /// Adopts an existing Java JSONObject without copying it, so changes made through this
        /// wrapper show in that object.
        /// </summary>
        public Json(AndroidJavaObject obj) : base(obj)
        {
        }

        public Boolean isNull(string name)
        {
            return GetObject().Call<bool>("isNull", name);
        }

        public Boolean has(string name)
        {
            return GetObject().Call<bool>("has", name);
        }

        /// <summary>
        /// Counts the object's keys.
        /// </summary>
        public int length()
        {
            return GetObject().Call<int>("length");
        }

        public System.Object opt(string name)
        {
            return GetObject().Call<System.Object>("opt", name);
        }

        public Boolean getBoolean(string name)
        {
            return GetObject().Call<Boolean>("getBoolean", name);
        }

        public Boolean optBoolean(string name)
        {
            return GetObject().Call<Boolean>("optBoolean", name);
        }

        public Boolean optBoolean(string name, bool fallback)
        {
            return GetObject().Call<Boolean>("optBoolean", name, fallback);
        }

        public double getDouble(string name)
        {
            return GetObject().Call<double>("getDouble", name);
        }

        public double optDouble(string name)
        {
            return GetObject().Call<double>("optDouble", name);
        }

        public double optDouble(string name, double fallback)
        {
            return GetObject().Call<double>("optDouble", name, fallback);
        }

        public int getInt(string name)
        {
            return GetObject().Call<int>("getInt", name);
        }

        public int optInt(string name)
        {
            return GetObject().Call<int>("optInt", name);
        }

        public int optInt(string name, int fallback)
        {
            return GetObject().Call<int>("optInt", name, fallback);
        }

        public long getLong(string name)
        {
            return GetObject().Call<long>("getLong", name);
        }

        public long optLong(string name)
        {
            return GetObject().Call<long>("optLong", name);
        }

        public long optLong(string name, long fallback)
        {
            return GetObject().Call<long>("optLong", name, fallback);
        }

        public string getString(string name)
        {
            return GetObject().Call<string>("getString", name);
        }

        public string optString(string name)
        {
            return GetObject().Call<string>("optString", name);
        }

        public string optString(string name, string fallback)
        {
            return GetObject().Call<string>("optString", name, fallback);
        }

        /// <summary>
        /// Any failure gives null, whether the key is missing or holds something other than an
        /// array; callers such as AdManager.init rely on that null.
        /// </summary>
        public JsonArray getJsonArray(string name)
        {
            try
            {
                return new JsonArray(GetObject().Call<AndroidJavaObject>("getJSONArray", name));
            }
            catch (Exception)
            {
            }
            return null;
        }

        public Json getJson(string name)
        {
            try
            {
                return new Json(GetObject().Call<AndroidJavaObject>("getJSONObject", name));
            }
            catch (Exception)
            {
            }
            return null;
        }

        public Json put(string name, System.Object value)
        {
            GetObject().Call<AndroidJavaObject>("put", name, value);
            return this;
        }

        /// <summary>
        /// Chosen over the object overload when the argument is a Json, and passes the wrapped Java
        /// object rather than the C# wrapper.
        /// </summary>
        public Json put(string name, Json json)
        {
            GetObject().Call<AndroidJavaObject>("put", name, json.GetObject());
            return this;
        }

        /// <summary>
        /// Separately named because the object overload of put would receive the C# wrapper; this
        /// one passes the wrapped JSONArray instead.
        /// </summary>
        public Json putArray(string name, JsonArray array)
        {
            GetObject().Call<AndroidJavaObject>("put", name, array.GetObject());
            return this;
        }

        public Json append(string name, System.Object value)
        {
            GetObject().Call<AndroidJavaObject>("append", name, value);
            return this;
        }

        /// <summary>
        /// In org.json, accumulate turns an existing key into an array of values, while put
        /// overwrites it.
        /// </summary>
        public Json accumulate(string name, System.Object value)
        {
            GetObject().Call<AndroidJavaObject>("accumulate", name, value);
            return this;
        }

        public System.Object remove(string name)
        {
            return GetObject().Call<System.Object>("remove", name);
        }

        public string toString()
        {
            return GetObject().Call<string>("toString");
        }
    }
}
