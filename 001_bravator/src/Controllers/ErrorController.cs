/*
 * Shows error and status pages as plain views and takes error reports posted from browser scripts.
 * Each posted report goes to Logger with the Javascript log type, the current HttpContext and the
 * route data.
 */
using System;
using System.Web.Mvc;
using bravator.Models;
using System.Web.Configuration;
using System.Net.Mail;
using bravator.Helpers;
using System.Web;

namespace bravator.Controllers
{
    public class ErrorController: Controller
    {   
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]    
        public ActionResult RenderError()     
        {     
            return View();    
        }     
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]    
        public void LogError(FormCollection errorInfo)     
        {         
            // The posted form fields are logged at Medium severity, and the void action sends no
            // response body.
            Logger.Log(Logger.Severity.Medium, Logger.LogType.Javascript, System.Web.HttpContext.Current, RouteData, errorInfo);     
        }

        [HttpPost]
        public JsonResult LogMessage(String Message)
        {
            // The message is logged as Critical. Returning null leaves MVC to send an empty
            // response.
            Logger.Log(Logger.Severity.Critical, Logger.LogType.Javascript, System.Web.HttpContext.Current,RouteData, Message);
            return null;
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]    
        public ActionResult Unauthorized()     
        {     
            return View();    
        }     
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]    
        public ActionResult Unsupported()     
        {         
            return View();     
        }
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult NotLicensed()
        {
            return View();
        }
        /// <summary>
        /// This action has no verb attribute, so it accepts any HTTP verb.
        /// </summary>
        public ActionResult DemoExpired()
        {
            return View();
        }
    }
}
