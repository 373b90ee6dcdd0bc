namespace bravator.Json
{
    /// <summary>
    /// Lowercase property names are kept so the serialized JSON keys read success and message.
    /// </summary>
    public class SimpleAjaxResult
    {
        public bool success { get; set; }
        public string message { get; set; }

        public SimpleAjaxResult(bool success, string message)
        {
            this.success = success;
            this.message = message;
        }
    }
}
