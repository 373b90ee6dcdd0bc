namespace bravator.Json
{
    /// <summary>
    /// Base reply for form validation; the browser form library reads the lowercase success key.
    /// </summary>
    public class ExtValidationResult
    {
        public bool success { get; set; }
    }

    public class ExtValidationSuccess : ExtValidationResult
    {
        /// <summary>
        /// Sets success to true so callers need no extra assignment.
        /// </summary>
        public ExtValidationSuccess()
        {
            success = true;
        }
    }

    /// <summary>
    /// The id names the form field; the error text goes in msg.
    /// </summary>
    public class ExtValidationFieldError
    {
        public string id { get; set; }
        // text of error is called msg, not text
        public string msg { get; set; }
    }
   
}
