/*
 * Exposes localization endpoints over LocaleHelper and L. They clear or fetch the translation
 * dictionary, look up one English string, and report the user's culture.
 */
using System;
using System.Data.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Json;
using Newtonsoft.Json;
using System.Globalization;
using bravator.Localization;

using bravator.Helpers;
using bravator.Models;

namespace bravator.Controllers
{
    public class LanguageController : Controller
    {
        [HttpGet]
        public JsonResult RefreshDictionary()
        {
            LocaleHelper.InvalidateCache();
            // AllowGet is required because this is a GET action, and MVC refuses JSON responses to
            // GET without it.
            return Json(new SimpleAjaxResult(true, "success"), JsonRequestBehavior.AllowGet);
        }
        
        [HttpPost]
        public JsonResult GetDictionary()
        {
            return Json(LocaleHelper.GetDictionary());
        }

        [HttpPost]
        public JsonResult GetEN(string key)
        {
            var dictionary = L.GetEN(key) ?? "";
            // A missing key gives an empty string. Escaped sequences become literal characters, so
            // It\'s becomes It's and \n becomes a newline.
            dictionary = dictionary.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
            return Json(dictionary);
        }

        public ActionResult GetClientLocaleInfo()
        {
            return View(LocaleHelper.getUserLocale());
        }

        [HttpPost]
        public JsonResult GetUserLocaleName()
        {
            CultureInfo userLocale = LocaleHelper.getUserLocale();
            // With no user culture the reply falls back to en-US, and success is true in both
            // cases.
            if (userLocale == null)
            {
                return Json(new SimpleAjaxResult(true, "en-US"));
            }
            return Json(new SimpleAjaxResult(true, userLocale.Name));
        }
    }
}
