// Replacement for Java's org.json.JSONException.
namespace org.json
{
    /// <summary>
    /// Thrown by the get methods on a missing key or a value of the wrong type.
    /// </summary>
    public class JSONException : System.Exception
    {
        public JSONException(string message) : base(message)
        {
        }
    }
}
