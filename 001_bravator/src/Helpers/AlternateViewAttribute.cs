/*
 * Declares an action-filter attribute that can be applied more than once per action method, each
 * instance pairing a module mode with an alternate view name.
 */
using System;
using System.Web.Mvc;

namespace bravator.Helpers
{
   [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
   public class AlternateViewAttribute : ActionFilterAttribute
    {
        public String AlternateView { get; set; }
        public ModuleType Mode { get; set; }

        public AlternateViewAttribute() { }
       public AlternateViewAttribute(ModuleType Mode, String AlternateView)
        {
            this.Mode = Mode;
            this.AlternateView = AlternateView;
        }
    }
}
