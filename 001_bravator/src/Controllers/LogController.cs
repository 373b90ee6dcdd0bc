/*
 * Collects client-reported error details and passes them to the Logger. Assert builds a dictionary
 * from only the non-empty values and sends it with the current HTTP context to Logger.Log. Flush
 * forwards to Logger.Flush. Test raises an exception and throws whatever Logger.LogAndThrow
 * returns for it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;


namespace bravator.Controllers
{
    /// <summary>
    /// Controller to handle updating the site with logs
    /// </summary>

	[System.Data.Linq.Mapping.Table(Name="Logs")]
	public class LogController : ControllerBase
	{
        /// <summary>
        /// Assert with the values provided
        /// </summary>
		public void Assert(
            string Message,
            string Name,
            string Description,
            string Number,
            string LineNumber,
            string StackTrace,
            string Url
        )
		{
            // A null or empty Message skips logging entirely, even when the other fields are set.
            if (!string.IsNullOrEmpty(Message))
            {
				var dict = new Dictionary<string, string>();

				dict.Add("Message", Message);
				// Optional fields are added only when non-empty, so a missing key stands for an
				// absent value.
				if (!string.IsNullOrEmpty(Name))
					dict.Add("Name", Name);
				if (!string.IsNullOrEmpty(Description))
					dict.Add("Description", Description);
				if (!string.IsNullOrEmpty(Number))
					dict.Add("Number", Number);
				if (!string.IsNullOrEmpty(LineNumber))
					dict.Add("LineNumber", LineNumber);
				if (!string.IsNullOrEmpty(StackTrace))
					dict.Add("StackTrace", StackTrace);
				if (!string.IsNullOrEmpty(Url))
					dict.Add("Url", Url);

                Logger.Log(dict, System.Web.HttpContext.Current);
            }
		}

        public void Flush()
        {
            Logger.Flush();
        }

        public void Test()
        {
            try
            {
                int a = 100;
                int b = 0;

                // Integer division by zero throws DivideByZeroException, so the catch block always
                // runs.
                a = a / b;
            }
            catch (Exception ex)
            {
                throw Logger.LogAndThrow("", ex);
            }
        }
	}
}
