using System;
using UnityEngine;

namespace GalvaNor.Android.Base
{
    public class JsonArray : ObjectBase
    {
        public JsonArray(AndroidJavaObject obj) : base(obj)
        {
        }

        public int length()
        {
            return GetObject().Call<int>("length");
        }

        /// <summary>
        /// Returns null when index is out of range or does not hold an object.
        /// </summary>
        public Json getJson(int index)
        {
            try
            {
                return new Json(GetObject().Call<AndroidJavaObject>("getJSONObject", index));
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
