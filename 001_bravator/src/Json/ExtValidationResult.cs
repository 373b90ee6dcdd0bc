using System.Collections.Generic;
using System.Web.Mvc;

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
    /// Failed validation: one field error per model state error, keyed by the field name, in the
    /// errors list the form library marks its fields from; msg carries a message for the whole form.
    /// </summary>
    public class ExtValidationError : ExtValidationResult
    {
        public List<ExtValidationFieldError> errors { get; set; }
        public string msg { get; set; }

        public ExtValidationError()
        {
            success = false;
            errors = new List<ExtValidationFieldError>();
        }

        public ExtValidationError(ModelStateDictionary modelState) : this()
        {
            foreach (var state in modelState)
                foreach (var error in state.Value.Errors)
                    errors.Add(new ExtValidationFieldError { id = state.Key, msg = string.IsNullOrEmpty(error.ErrorMessage) && error.Exception != null ? error.Exception.Message : error.ErrorMessage });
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
