using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Json
{
    /// <summary>
    /// Lowercase property names are kept so the serialized JSON keys read success and message.
    /// </summary>
    public class SimpleAjaxResult
    {
        public bool success { get; set; }
        public string message { get; set; }

        /// <summary>
        /// Success and Message are the same values under the names some callers use; they are
        /// left out of the JSON so the keys stay success and message.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public bool Success { get { return success; } set { success = value; } }

        [ScriptIgnore]
        [JsonIgnore]
        public string Message { get { return message; } set { message = value; } }

        public SimpleAjaxResult()
        {
        }

        public SimpleAjaxResult(bool success, string message = null)
        {
            this.success = success;
            this.message = message;
        }
    }
}
