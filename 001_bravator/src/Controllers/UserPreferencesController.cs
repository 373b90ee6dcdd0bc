/*
 * Saves and reads window layout preferences for the current user, under the category "Window",
 * keyed by the window name passed through AsDbIdentifier and by "Position" or "Size".
 */
using bravator.Json;
using bravator.Models;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using System.Web.Mvc;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.ALL)]
    [Table(Name = "UserPreferencess")]
    public class UserPreferencesController : ControllerBase
    {
        public JsonResult SaveWindowPosition(string Name, int X, int Y)
        {
            string CleanName = Name.AsDbIdentifier();
            // Doubled braces produce literal braces, so X 10 and Y 20 give "{ x: 10, y: 20 }".
            string Position = String.Format("{{ x: {0}, y: {1} }}", X, Y);

            UserPreference.SaveUserPreference("Window", CleanName, "Position", Position, "", null);

            return Json(new { success = true });
        }
        public JsonResult SaveWindowSize(string Name, int Width, int Height)
        {
            string CleanName = Name.AsDbIdentifier();
            // Width and Height use the same x and y keys, so 800 by 600 gives "{ x: 800, y: 600
            // }".
            string Size = String.Format("{{ x: {0}, y: {1} }}", Width, Height);

            UserPreference.SaveUserPreference("Window", CleanName, "Size", Size, "", null);

            return Json(new { success = true });
        }
        [HttpPost]
        public JsonResult GetWindowSize(string Name)
        {
            string CleanName = Name.AsDbIdentifier();
            string UserPref = UserPreference.GetUserPreference("Window", CleanName, "Size", "");
            // The stored text is wrapped in brackets and returned as a JSON string value, not as a
            // parsed object.
            return Json("[" + UserPref + "]");
        }
    }
}
