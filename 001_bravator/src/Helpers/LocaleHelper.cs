/*
 * Loads translation key/value pairs from the Translations table, caches them per culture in
 * application state under a "locale-" prefix, and answers lookups from that cache.
 * TryInitializeLocale builds each cache entry once, placing English rows before the culture's own
 * rows so that the culture's rows win in TryLookupStrings. InvalidateCache drops every entry, so
 * the next lookup reloads from the database. Application state and the user locale come from the
 * current HTTP context, or from a PrincipalWrapper on the thread when there is no context. L wraps
 * lookups in short calls that fall back to the key, and LocalizationEngine exposes them through
 * MetTeamShared.ILocaleEngine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading;
using System.Globalization;
using bravator.Models;
namespace bravator.Helpers
{
    public static class LocaleHelper
    {
        private static readonly string AppPrefix = "locale-";
        /// <summary>
        /// Outside a request, such as on a background thread, the application state is taken from a
        /// PrincipalWrapper set as the thread principal.
        /// </summary>
        internal static HttpApplicationState getApplicationState() {
            if (HttpContext.Current == null) {
                PrincipalWrapper pw = Thread.CurrentPrincipal as PrincipalWrapper;
                if (pw != null) return pw.ApplicationState;
            }
            return HttpContext.Current.Application;
        }
        /// <summary>
        /// Returns null when there is no HTTP context and the thread principal is not a
        /// PrincipalWrapper, so callers that read .Name need one of the two.
        /// </summary>
        internal static CultureInfo getUserLocale() {
            if (HttpContext.Current != null) {
                return Localization.LocalizationService.GetUserCulture();
            } else {
                PrincipalWrapper pw = Thread.CurrentPrincipal as PrincipalWrapper;
                if (pw != null) return pw.UserLocale;
            }
            return null;
        }
        /// <summary>
        /// Returns [key, value] pairs for one culture, falling back from a regional name to its
        /// language, or an empty list when neither has rows.
        /// </summary>
        public static List<string[]> OpenLocale(string culture, bool includeSystemMessages = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                // If the culture doesn't exist here
                if (!db.Translations.Any(w => w.cLocale == culture)) {
                    // For example, "de-DE" with no rows of its own becomes "de", and rows are then
                    // read for "de".
                    if (culture.IndexOf('-') > 0)
                        culture = culture.Substring(0, culture.IndexOf('-'));
                    if (!db.Translations.Any(w => w.cLocale == culture)) {
                        Logger.Log("Failed to load the translation language: " + culture);
                        return new List<string[]>();
                    }
                }
                List<Translation> items;
                // Rows with a null cLocale are system messages shared by all cultures and are
                // added only on request.
                if (includeSystemMessages)
                    items = Translation.GetList(w => w.cLocale == culture || w.cLocale == null, false, db).ToList();
                else
                    items = Translation.GetList(w => w.cLocale == culture, false, db).ToList();
                List<string[]> output = new List<string[]>();
                foreach (Translation item in items) {
                    var key = item.cKey;
                    var value = item.mValue;
                    output.Add(new[] { key, value });
                }
                return output;
            }
        }
        /// <summary>
        /// Reverse lookup: maps a translated text back to its key, or returns the text itself when
        /// no row holds exactly that value.
        /// </summary>
        public static string GetLocaleKey(string value)
        {
            string sKey = string.Empty;
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Contains narrows the rows in the database; the loop keeps the first row whose
                // value equals the input exactly.
                var results = db.Translations.Where(x => x.mValue.Contains(value)).ToList();
                foreach (var result in results)
                {
                    if (result.mValue == value)
                    { 
                        sKey = result.cKey;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(sKey))
                {
                    return value;
                }
                else 
                {
                    return sKey;
                }
            }

        }
        /// <summary>
        /// Builds the cache entry only when it is absent, so changed translations are not seen
        /// until InvalidateCache runs.
        /// </summary>
        public static void TryInitializeLocale(string culture)
        {
            // A null culture becomes "", giving the cache key "locale-"; TryLookupStrings builds
            // that same key from null.
            culture = culture ?? "";
            if (LocaleHelper.getApplicationState()[AppPrefix + culture] == null)
            {
                List<string[]> rtn = new List<string[]>();
                // English rows come first and the culture's own rows after them; lookups scan in
                // order, so a later culture row overrides the English one.
                if (!culture.StartsWith("en"))
                    rtn.AddRange(LocaleHelper.OpenLocale("en"));
                rtn.AddRange(LocaleHelper.OpenLocale(culture, true));
                LocaleHelper.getApplicationState()[AppPrefix + culture] = rtn;

            }
        }
        public static string TryLookupString(string culture, string key)
        {
            string[] keys = new[] { key };
            var rtns = TryLookupStrings(culture, keys);
            if (rtns.Length == 0)
                return "";
            // Takes the first two characters of culture; a null culture or one shorter than two
            // characters strips nothing. Strips a "#XX# " marker,
            // e.g. "#DE# Save" becomes "Save" for "de-DE".
            string marker = (culture != null && culture.Length >= 2) ? "#" + culture.Substring(0, 2).ToUpper() + "# " : null;
            // A key with no translation is returned as the text itself, with the marker removed.
            if (rtns[0] == null && key != null) return marker == null ? key : key.Replace(marker, "");
            if (rtns[0] != null) return marker == null ? rtns[0] : rtns[0].Replace(marker, "");// Remove the deprecated locale
            // Reached only when both the key and its lookup result are null.
            return rtns[0];
        }

        /// <summary>
        /// Returns an array parallel to keys; each slot holds the last cached value for that key,
        /// compared without regard to case, or null when none matched.
        /// </summary>
        public static string[] TryLookupStrings(string culture, string[] keys)
        {
            var rtns = new string[keys.Length];
            TryInitializeLocale(culture);
            if (LocaleHelper.getApplicationState()[AppPrefix + culture] != null)
            {
                var values = LocaleHelper.getApplicationState()[AppPrefix + culture] as List<string[]>;
                for (var i = 0; i < values.Count(); i++)
                {
                    // Only two-element rows are taken as key/value pairs.
                    if (values[i].Length == 2)
                    {
                        var key = values[i][0];
                        for (var keyCtr = 0; keyCtr < keys.Length; keyCtr++)
                        {
                            if (string.Equals(key, keys[keyCtr],StringComparison.OrdinalIgnoreCase))
                            {
                                rtns[keyCtr] = values[i][1];
                                // A row fills only the first matching slot, so when the same key
                                // is requested twice, the later slot stays null.
                                break;
                            }                           
                        }
                    }
                }
            }
            return rtns;
        }
        /// <summary>
        /// Merges the English rows with the user's cached rows into one list; the user locale must
        /// be set and its name must be at least two characters long.
        /// </summary>
        public static List<string[]> GetDictionary()
        {
            var rtn = new List<string[]>();
            CultureInfo userc =  getUserLocale();
            string userCaltureName = userc.Name;
            // Load the English keys first, then overwrite them with the user's language
            if (!userCaltureName.StartsWith("en"))
                rtn.AddRange(LocaleHelper.OpenLocale("en"));

            TryInitializeLocale(userCaltureName);
            if (LocaleHelper.getApplicationState()[AppPrefix + userCaltureName] != null)
            {
                var values = LocaleHelper.getApplicationState()[AppPrefix + userCaltureName] as List<string[]>;
                foreach (var curRow in values) {
                    // Keys are compared here with case-sensitive equality, unlike in
                    // TryLookupStrings.
                    string[] found = rtn.Where(w => w[0] == curRow[0]).FirstOrDefault();
                    if (found != null)
                    {
                        // Overwrites the matched value and strips the "#XX# " marker built from
                        // the user culture's first two letters.
                        found[1] = curRow[1].Replace("#" + userCaltureName.Substring(0, 2).ToUpper() + "# ", "");
                    }
                    else {
                        // Rows with new keys are added as cached, with no marker stripped.
                        rtn.Add(curRow);
                    }
                }
            }
            return rtn;
        }
        public static void InvalidateCache() {
            // AllKeys is read before any removal, so removing entries inside the loop does not
            // disturb the iteration.
            var keys = getApplicationState().AllKeys;
            for (var i = 0; i < keys.Count(); i++) {
                if (keys[i].StartsWith(AppPrefix)) {
                    getApplicationState().Remove(keys[i]);
                }
            }
        }

        /// <summary>
        /// Reverse lookup over the translated dropdown data for one model field: returns the key of
        /// the first row whose display value equals lookUpValue, or null.
        /// </summary>
        public static string GetDropdownKey(bravator.Models.NorbetraWebDataContext db, string model, string field, string lookUpValue)
        {
            // The upper-cased first two letters of the user culture, for example "FR" for "fr-CA".
            var userCultureChrs = getUserLocale().Name.Substring(0, 2).ToUpper();
            var dropdownData = db.GetTranslatedComboData(model, field, userCultureChrs).ToList();

            var item = dropdownData.Where(c => c.cValue == lookUpValue);
            if (item.Any())
            {
                return item.First().cKey;
            }

            return null;
        }
    }
    
    /// <summary>
    /// Short lookup calls for views and code; each ends in LocaleHelper.TryLookupString or
    /// TryLookupStrings.
    /// </summary>
    public static class L
    {
        public static string Get(string key, string cultureString = null)
        {
            return LocaleHelper.TryLookupString(cultureString, key);
        }
        public static string GetEN(string key) {
            // Uses whatever LocalizationService reports as the default culture, not a fixed
            // English culture.
            var culture = Localization.LocalizationService.GetDefaultCulture();
            string cultureString = culture.Name;
            return LocaleHelper.TryLookupString(cultureString, key);
        }
        public static string[] GetAll(string[] keys)
        {
            CultureInfo userc = LocaleHelper.getUserLocale();
            string cultureString = userc.Name;
            return LocaleHelper.TryLookupStrings(cultureString, keys);
        }

        /// <summary>
        /// Turns escaped sequences into real characters and then removes every carriage return. For
        /// example, the text a\r\nb (with literal backslashes) becomes "a\r\nb" and then "a\nb".
        /// </summary>
        public static string Format(string value) {
            if (string.IsNullOrEmpty(value)) return "";
            value = value.Replace("\\'", "\'").Replace("\\\"", "\"").Replace("\\r", "\r").Replace("\\n", "\n").Replace("\r", "");
           
            
            return value;
        }

        public static string __(string key, string cultureString = null)
        {            
            // With no culture given, the user locale is used, so that locale must then be
            // available.
            if (cultureString == null) {                
                CultureInfo userc = LocaleHelper.getUserLocale();
                cultureString = userc.Name;
            }
            var rtn = L.Get(key, cultureString);
            // Falls back to the key when the stored value is empty.
            if (String.IsNullOrEmpty(rtn))
                return key;
            return rtn;
        }

        public static string __(this string key)
        {
            return __(key, LocaleHelper.getUserLocale().Name);
        }
        /// <summary>
        /// Sets HttpContext.Current to the given context and leaves it set, so that getUserLocale
        /// and getApplicationState can read it.
        /// </summary>
        public static string __(string key, System.Web.HttpContext context)
        {
            System.Web.HttpContext.Current = context;
            return L.__(key);
        }
    }

    public class LocalizationEngine : MetTeamShared.ILocaleEngine
    {
        public string LookupLabel(string table, string field)
        {
            bravator.Models.spl_GetScreenConfigResult result = ViewCache.GetFieldConfig(table, field, null);
            // Falls back to the field name when there is no screen configuration; a configuration
            // with a null label returns null.
            if (result == null)
                return field;
            if (result.fieldLabel == null)
                return result.fieldLabel;
            return result.fieldLabel;
        }

        public string LookupText(string key){

            return L.__(key);
        
        }
    }
}
