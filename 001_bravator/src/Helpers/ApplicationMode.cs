/*
 * Resolves the module mode for the current request from session state and lists the licensed
 * modes. On the first read in a session, a default is chosen from a configuration setting and
 * licensing checks, then stored in the session. CurrentOrMetCal returns METCal ahead of Current
 * when the session's "remote" flag is true. Both getters lock on the type object, so these reads
 * run one at a time across requests.
 */
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Web;
using System.Web.Routing;
using System.Web.SessionState;

namespace bravator.Helpers
{
    public class ApplicationMode
    {
        public static ModuleType CurrentOrMetCal
        {
            get
            {
                lock (typeof(ApplicationMode))
                {
                    var s = HttpContext.Current.Session;
                    // The null check must come first, because unboxing a missing entry to bool
                    // would throw.
                    if (s["remote"] != null && (bool)s["remote"]) // (indicates it's a MetCal request)
                        return ModuleType.METCal;
                    else
                        return Current;
                }

            }
        }

        public static ModuleType Current
        {
            get
            {
                lock (typeof(ApplicationMode))
                {                     
                    HttpSessionState S = HttpContext.Current.Session;
                    // Storing the default here means later reads in the session skip the licensing
                    // calls; an INVALID default is stored and returned the same way.
                    if (S["ApplicationMode"] == null)
                        S["ApplicationMode"] = getDefaultApplicationMode();
                    return (ModuleType)S["ApplicationMode"];
                }
            }
            set
            {
                HttpContext.Current.Session["ApplicationMode"] = value;
            }
        }


        public static bool IsModeEnabled(ModuleType mode)
        {
            try
            {
                // Any exception from the licensing check is logged and the mode counts as
                // disabled, so one failing check drops that mode rather than failing the caller.
                return Licensing.IsLicensedModule(mode, false, true);
            }catch(System.Exception e)
            {
                Logger.Log(e, HttpContext.Current, (RouteData)null);
                return false;
            }
                
        }


        public static List<ModuleType> AvailableModes
        {
            get
            {
                List<ModuleType> list = new List<ModuleType>();
                // Enum members are public static fields, so this visits every declared ModuleType
                // value, and each one goes through the licensing check.
                var fields = typeof(ModuleType).GetFields(BindingFlags.Static | BindingFlags.Public);
                foreach (var field in fields)
                {
                    var mode = (ModuleType)field.GetRawConstantValue();

                    if (IsModeEnabled(mode))
                        list.Add(mode);
                }
                // If no mode is licensed, METTeam is returned, so callers never receive an empty
                // list.
                if (list.Count == 0)
                    list.Add(ModuleType.METTeam);
                return list;
            }
        }

        public static string GetAvailableModesJson()
        {
            StringBuilder jsonArray = new StringBuilder();
            foreach (var mode in AvailableModes)
            {
                if (jsonArray.Length > 0)
                    jsonArray.Append(",");
                // Each name is single-quoted with underscores turned into spaces; for example,
                // METTeam and METTeamExpress give ['METTeam','METTeamExpress'].
                jsonArray.Append("'" + mode.ToString().Replace("_", " ") + "'");
            }
            return "[" + jsonArray.ToString() + "]";
        }

        static ModuleType getDefaultApplicationMode()
        {
            if (Config.GetSetting("ApplicationMode", "") == "METTeamCustomerPortal")
            {
                if (Licensing.IsLicensedModule(ModuleType.METTeamCustomerPortal, true, false))
                    return ModuleType.METTeamCustomerPortal;
                else
                    return ModuleType.INVALID;
            }
            else
            {
                // Outside portal mode, METTeam is preferred, then METTeamExpress, and METTeam is
                // still returned when neither is licensed.
                if (Licensing.IsLicensedModule(ModuleType.METTeam, true, false))
                    return ModuleType.METTeam;
                else
                    if (Licensing.IsLicensedModule(ModuleType.METTeamExpress, true, false))
                    return ModuleType.METTeamExpress;
                else
                    return ModuleType.METTeam;
            }
        }
    }
}
