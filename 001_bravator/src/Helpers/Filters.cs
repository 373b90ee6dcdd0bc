/*
 * Action filters gate MVC actions before they run. Two of them check the current application
 * user's flags, and one checks that the request is authenticated. The permission filters log a
 * localized denial and short-circuit by setting filterContext.Result: AJAX calls get the exception
 * as JSON, and other requests are redirected to the unauthorized page. The authentication filter
 * redirects to sign-in instead, and it can be switched off for one action by placing it there with
 * false.
 */
using bravator.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public class AdminPermissionRequiredAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // A missing user is treated the same as a non-administrator.
            if (NorbetraUser.CurrentUser == null ||
                !NorbetraUser.CurrentUser.IsAdministrator)
            {
                var ex = new Exception(L.__("ACCESS_DENIED_USER_DOES_NOT_HAVE_ADMINISTRATOR_PERMISSIONS_MSG"));
                Logger.Log(ex, System.Web.HttpContext.Current, null);

                if (filterContext.HttpContext.Request.IsAjaxRequest())
                {
                    // Setting Result stops the action from executing; AllowGet lets the JSON be
                    // returned to GET requests as well.
                    filterContext.Result = new JsonResult { Data = ex, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                }
                else
                {
                    filterContext.Result = new RedirectResult("~/Error/Unauthorized");
                }

            }
        }
    }

    public class ConfigurationPermissionRequiredAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (NorbetraUser.CurrentUser == null ||
                !NorbetraUser.CurrentUser.CanConfigure)
            {
                // Administrators pass even without CanConfigure, so access is denied only when the
                // user has neither flag.
                if (NorbetraUser.CurrentUser == null || !NorbetraUser.CurrentUser.IsAdministrator)
                {
                    var ex = new Exception(L.__("ACCESS_DENIED_USER_DOES_NOT_HAVE_CONFIGURATION_PERMISSION_MSG"));
                    Logger.Log(ex, System.Web.HttpContext.Current, null);

                    if (filterContext.HttpContext.Request.IsAjaxRequest())
                    {
                        filterContext.Result = new JsonResult { Data = ex, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                    }
                    else
                    {
                        filterContext.Result = new RedirectResult("~/Error/Unauthorized");
                    }
                }
            }
        }

    }

    public class AuthenticationRequiredAttribute : ActionFilterAttribute
    {
        private readonly bool _authorize;

        public AuthenticationRequiredAttribute()
        {
            _authorize = true;
        }
        public AuthenticationRequiredAttribute(bool authorize)
        {
            _authorize = authorize;
        }
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Only attributes declared directly on the action method are examined; one constructed
            // with false exempts the action, overriding a controller-wide instance of this filter.
            var ignoreAttributes =
                filterContext.ActionDescriptor.GetCustomAttributes(typeof(AuthenticationRequiredAttribute), false);

            if (ignoreAttributes.Length > 0 &&
                ignoreAttributes[0] is AuthenticationRequiredAttribute &&
                !((AuthenticationRequiredAttribute)ignoreAttributes[0])._authorize)
            {
                return;
            }

            if (_authorize &&
                !filterContext.HttpContext.User.Identity.IsAuthenticated)
            {
                // AbsolutePath drops the query string, so a request to /Orders/Edit?id=5 carries
                // ReturnUrl=%2fOrders%2fEdit.
                var returnUrl = filterContext.HttpContext.Request.Url.AbsolutePath;
                // The visitor is sent to the sign-in page, which goes back to the original path
                // given as ReturnUrl once signed in.
                String url = String.Format("~/Authentication/LogOn?ReturnUrl={0}", HttpUtility.UrlEncode(returnUrl));
                // Passing true ends the response at once instead of setting filterContext.Result.
                filterContext.HttpContext.Response.Redirect(url, true);
            }
        }
    }

}
