// Replacement for Java's org.json.JSONArray, with the members that JsonArray.cs calls; the array is
// a Newtonsoft.Json JArray.
using Newtonsoft.Json.Linq;

namespace org.json
{
    public class JSONArray
    {
        internal JArray mArr = null;

        internal JSONArray(JArray arr)
        {
            mArr = arr;
        }

        public int length()
        {
            return mArr.Count;
        }

        /// <summary>
        /// Throws when index is out of range or does not hold an object.
        /// </summary>
        public JSONObject getJSONObject(int index)
        {
            JObject value = index >= 0 && index < mArr.Count ? mArr[index] as JObject : null;
            if (value == null)
            {
                throw new JSONException("JSONArray[" + index + "] is not a JSONObject.");
            }
            return new JSONObject(value);
        }
    }
}
