using GalvaNor.Android.Base;
using org.json;
using Xunit;

namespace GalvaNor.Tests
{
    public class JsonTests
    {
        [Fact]
        public void ReadsValuesAndFallbacks()
        {
            // The date-like "s" stays a string because parsing turns off date handling, and "l"
            // lies outside the int range.
            Json json = new Json("{\"b\": true, \"d\": 1.5, \"i\": 7, \"l\": 8000000000, \"s\": \"2020-01-01T00:00:00\","
                + " \"n\": null, \"o\": {\"k\": 2}, \"a\": [{\"k\": 3}, 4]}");
            Assert.True(json.getBoolean("b"));
            Assert.Equal(1.5, json.getDouble("d"));
            // 1.5 is read as a double, cast to long and then to int, so the fraction is cut to 1.
            Assert.Equal(1, json.getInt("d"));
            Assert.Equal(8000000000L, json.getLong("l"));
            Assert.Equal("2020-01-01T00:00:00", json.getString("s"));
            Assert.Equal(7L, json.opt("i"));
            Assert.Null(json.opt("missing"));
            Assert.True(json.has("n") && json.isNull("n") && json.isNull("missing"));
            Assert.False(json.has("missing") || json.isNull("s"));
            Assert.False(json.optBoolean("missing"));
            Assert.True(double.IsNaN(json.optDouble("missing")));
            Assert.Equal(0, json.optInt("missing"));
            Assert.Equal(0L, json.optLong("missing"));
            Assert.Equal("", json.optString("missing"));
            // "s" holds a string, so the typed get throws JSONException and the given fallback
            // comes back.
            Assert.True(json.optBoolean("s", true));
            Assert.Equal(5, json.optInt("s", 5));
            Assert.Equal("y", json.optString("i", "y"));
            Assert.Equal(2, json.getJson("o").getInt("k"));
            JsonArray array = json.getJsonArray("a");
            Assert.Equal(2, array.length());
            Assert.Equal(3, array.getJson(0).getInt("k"));
            // Element 1 is the number 4 and index 2 is past the end; both make getJSONObject
            // throw, which getJson turns into null.
            Assert.Null(array.getJson(1));
            Assert.Null(array.getJson(2));
        }

        [Fact]
        public void WritesValues()
        {
            Json inner = new Json();
            Json json = new Json().put("i", 1).put("o", inner).put("gone", 1).put("gone", (object)null);
            // This is written after inner was put, yet "k" shows in the output because the object
            // is kept by reference.
            inner.put("k", "v");
            json.putArray("a", new Json("{\"a\": [1]}").getJsonArray("a"));
            // accumulate turns the plain 1 under "i" into [1,2] and then adds 3; on the missing
            // "s" it stores the plain string.
            json.append("a", 2).append("new", true).accumulate("i", 2).accumulate("i", 3).accumulate("s", "x");
            Assert.Equal("x", json.remove("s"));
            Assert.Null(json.remove("s"));
            // "gone" was removed by putting null, and "i" keeps its first position after becoming
            // an array.
            Assert.Equal("{\"i\":[1,2,3],\"o\":{\"k\":\"v\"},\"a\":[1,2],\"new\":[true]}", json.toString());
            Assert.Equal(4, json.length());
            Assert.Throws<JSONException>(() => json.append("o", 1));
        }

        [Fact]
        public void GetThrowsAndNestedGettersGiveNullOnMissingKeyOrWrongType()
        {
            Json json = new Json("{\"s\": \"x\"}");
            Assert.Throws<JSONException>(() => json.getInt("missing"));
            Assert.Throws<JSONException>(() => json.getBoolean("s"));
            // Unlike the typed getters, these give null instead of throwing.
            Assert.Null(json.getJson("missing"));
            Assert.Null(json.getJson("s"));
            Assert.Null(json.getJsonArray("missing"));
            Assert.Null(json.getJsonArray("s"));
        }

        [Fact]
        public void ClassBaseMakesANewObjectOnEachCall()
        {
            ClassBase cls = new ClassBase("org.json.JSONObject");
            new Json(cls.GetInstance()).put("k", 1);
            // Each GetInstance call makes a separate object, so the key put on the first is absent
            // here.
            Assert.False(new Json(cls.GetInstance()).has("k"));
        }
    }
}
