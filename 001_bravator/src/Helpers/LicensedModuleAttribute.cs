/*
 * Blocks controller actions whose module is not licensed by running as an MVC action filter before
 * the action. The constructor takes the module, and Licensing.IsLicensedModule decides. If the
 * module is not licensed, the filter logs an exception and sets a result so the action is skipped:
 * JSON for AJAX requests, or a redirect to the not-licensed error page for other requests.
 */
namespace bravator.Helpers
{
    using System;
    using System.Web.Mvc;

    /// <summary>
    /// Attribute for limiting actions to valid modules.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class LicensedModuleAttribute : ActionFilterAttribute
    {
        private ModuleType moduleType;

        /// <summary>
        /// Being private, this constructor means the attribute can only be applied with a module
        /// argument.
        /// </summary>
        private LicensedModuleAttribute()
        {
        }

        public LicensedModuleAttribute(ModuleType ModuleName)
        {
            this.moduleType = ModuleName;
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // IsLicensedModule is used with its defaults, so expiration is not checked. A license
            // with zero free user slots still counts as unlicensed here.
            if (!Licensing.IsLicensedModule(moduleType))
            {
                Exception ex = new Exception(L.__("USER_ATTEMPTED_TO_USE_AN_UNLICENSED_MODULE_MSG"));
                Logger.Log(ex);
                if (filterContext.HttpContext.Request.IsAjaxRequest())
                {
                    filterContext.Result = new JsonResult() { Data = ex };
                }
                else
                {
                    filterContext.Result = new RedirectResult("~/Error/NotLicensed");
                }
            }
        }
    }
}
