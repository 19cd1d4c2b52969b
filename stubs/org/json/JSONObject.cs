// Replacement for Java's org.json.JSONObject, with the members that Json.cs calls; parsing, storing
// and writing are handed to Newtonsoft.Json.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace org.json
{
    /// <summary>
    /// A JSON object kept as a JObject. A JSONObject or JSONArray put into it is kept by reference,
    /// unless it already sits in another, which Newtonsoft.Json copies.
    /// </summary>
    public class JSONObject
    {
        private JObject mObj = null;

        public JSONObject() : this(new JObject())
        {
        }

        /// <summary>
        /// Strings stay strings; Newtonsoft.Json would otherwise read some as dates.
        /// </summary>
        public JSONObject(string source) : this(JsonConvert.DeserializeObject<JObject>(source,
            new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }))
        {
        }

        internal JSONObject(JObject obj)
        {
            mObj = obj;
        }

        public bool isNull(string name)
        {
            return opt(name) == null;
        }

        public bool has(string name)
        {
            return mObj.ContainsKey(name);
        }

        public int length()
        {
            return mObj.Count;
        }

        /// <summary>
        /// Null for a missing key or JSON null; a number comes back as long or double.
        /// </summary>
        public object opt(string name)
        {
            return toJava(mObj[name]);
        }

        public bool getBoolean(string name)
        {
            return get<bool>(name, "a boolean");
        }

        public bool optBoolean(string name)
        {
            return optBoolean(name, false);
        }

        public bool optBoolean(string name, bool fallback)
        {
            return orFallback(getBoolean, name, fallback);
        }

        public double getDouble(string name)
        {
            object value = get<object>(name, null);
            return value is long ? (long)value : get<double>(name, "a number");
        }

        public double optDouble(string name)
        {
            return optDouble(name, double.NaN);
        }

        public double optDouble(string name, double fallback)
        {
            return orFallback(getDouble, name, fallback);
        }

        /// <summary>
        /// A fraction is cut off, as Java's intValue does.
        /// </summary>
        public int getInt(string name)
        {
            return (int)getLong(name);
        }

        public int optInt(string name)
        {
            return optInt(name, 0);
        }

        public int optInt(string name, int fallback)
        {
            return orFallback(getInt, name, fallback);
        }

        public long getLong(string name)
        {
            object value = get<object>(name, null);
            return value is long ? (long)value : (long)get<double>(name, "a number");
        }

        public long optLong(string name)
        {
            return optLong(name, 0);
        }

        public long optLong(string name, long fallback)
        {
            return orFallback(getLong, name, fallback);
        }

        public string getString(string name)
        {
            return get<string>(name, "a string");
        }

        public string optString(string name)
        {
            return optString(name, "");
        }

        public string optString(string name, string fallback)
        {
            return orFallback(getString, name, fallback);
        }

        public JSONArray getJSONArray(string name)
        {
            return get<JSONArray>(name, "a JSONArray");
        }

        public JSONObject getJSONObject(string name)
        {
            return get<JSONObject>(name, "a JSONObject");
        }

        /// <summary>
        /// Null removes the key.
        /// </summary>
        public JSONObject put(string name, object value)
        {
            if (value == null)
            {
                mObj.Remove(name);
            }
            else
            {
                mObj[name] = toToken(value);
            }
            return this;
        }

        /// <summary>
        /// Adds value to the array under name, made when missing; throws when name holds something
        /// else.
        /// </summary>
        public JSONObject append(string name, object value)
        {
            JToken current = mObj[name];
            if (current == null)
            {
                mObj[name] = new JArray(toToken(value));
            }
            else if (current is JArray)
            {
                ((JArray)current).Add(toToken(value));
            }
            else
            {
                throw new JSONException("JSONObject[" + name + "] is not a JSONArray.");
            }
            return this;
        }

        /// <summary>
        /// Puts value when name is missing (an array value goes into a new array), adds it to the
        /// array there, or else makes the old and the new value an array.
        /// </summary>
        public JSONObject accumulate(string name, object value)
        {
            JToken current = mObj[name];
            if (current == null)
            {
                mObj[name] = value is JSONArray ? new JArray(toToken(value)) : toToken(value);
            }
            else if (current is JArray)
            {
                ((JArray)current).Add(toToken(value));
            }
            else
            {
                mObj[name] = new JArray(current, toToken(value));
            }
            return this;
        }

        /// <summary>
        /// Returns the removed value, or null when name was missing.
        /// </summary>
        public object remove(string name)
        {
            object value = opt(name);
            mObj.Remove(name);
            return value;
        }

        public string toString()
        {
            return mObj.ToString(Formatting.None);
        }

        /// <summary>
        /// The value under name, as the given type; kind names that type in the exception.
        /// </summary>
        private T get<T>(string name, string kind)
        {
            object value = opt(name);
            if (value == null)
            {
                throw new JSONException("JSONObject[" + name + "] not found.");
            }
            if (!(value is T))
            {
                throw new JSONException("JSONObject[" + name + "] is not " + kind + ".");
            }
            return (T)value;
        }

        private static T orFallback<T>(Func<string, T> get, string name, T fallback)
        {
            try
            {
                return get(name);
            }
            catch (JSONException)
            {
                return fallback;
            }
        }

        private static object toJava(JToken token)
        {
            if (token is JObject)
            {
                return new JSONObject((JObject)token);
            }
            if (token is JArray)
            {
                return new JSONArray((JArray)token);
            }
            if (token == null || token.Type == JTokenType.Null)
            {
                return null;
            }
            if (token.Type == JTokenType.Integer)
            {
                return (long)token;
            }
            return token.Type == JTokenType.Float ? (double)token : ((JValue)token).Value;
        }

        private static JToken toToken(object value)
        {
            if (value is JSONObject)
            {
                return ((JSONObject)value).mObj;
            }
            if (value is JSONArray)
            {
                return ((JSONArray)value).mArr;
            }
            return new JValue(value);
        }
    }
}
