/*
 * Ties HTTP requests to the licensing layer, mostly through the static Licensing helper. The
 * static ValidateSession checks that a request still has a session and a reserved license, and the
 * POST action of the same name wraps it. GenerateRequest saves registration details, builds a
 * request and stores it in Session under "request_" plus a GUID. ShowGeneratedRequest reads it
 * back by that id, so both must run in the same session and in that order. Import parses pasted
 * license text, checks versions, validates each license against installed ones, saves it and then
 * refreshes. The listing actions serialize installed licenses and logged-in users with Newtonsoft.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [Table(Name = "Licenses")]
    public class LicenseController : ControllerBase
    {
        #region Session Validation

        /// <summary>
        /// This static methods allows the session validity to be checked from any method in this controller, it checks if there is a session or not, if there is no session
        /// we mark the user's license I have to do all this from here due to being thrown when you call Session_End from global.asax
        /// </summary>
        public static bool ValidateSession(HttpContext context, string access_token = null)
        {
            // With no explicit token the current user's token is used, and it may still be null.
            access_token = access_token ?? NorbetraUser.CurrentUser.GetAccessToken();

            // A fresh session counts as invalid only when a token is present. With a null token, a
            // new session falls through to the reservation check.
            if ((context == null) ||
                (context.Session == null) ||
                ( (access_token != null) && context.Session.IsNewSession ) )
            {
                // Log to understand why we would invalidate session
                if (context == null)
                {
                    Logger.Log("Session is invalid - context is null");
                }
                else if (context.Session == null)
                {
                    Logger.Log("Session is invalid - context session is null");
                }
                else
                {
                    Logger.Log("Session is invalid - new session initiated");
                }

                // Free license if this is MetCAL
                if (ApplicationMode.CurrentOrMetCal == ModuleType.METCal)
                {
                    // False is the flag BootUser passes, while BootMobileUser passes true.
                    Licensing.ReleaseLicense(ApplicationMode.CurrentOrMetCal, access_token, false);
                }

                return false;
            }
            else if (!Licensing.IsLicenseReserved(ApplicationMode.CurrentOrMetCal, access_token))
            {
                Logger.Log("Session is invalid - license has been released");
                return false;
            }

                
            // This is reached only after both checks pass, and only when the token is non-empty.
            if (!string.IsNullOrEmpty(access_token))
            { 
              Licensing.UpdateAccessTime(ApplicationMode.CurrentOrMetCal, access_token);
            }


            return true;
        }

        /// <summary>
        /// Releases the license held under securityToken for the module, and the client gets an
        /// empty response.
        /// </summary>
        [HttpPost]
        public void BootUser(ModuleType module, string securityToken)
        {
            Licensing.ReleaseLicense(module, securityToken, false);
        }

        [HttpPost]
        public void BootMobileUser(ModuleType module, string securityToken)
        {
            Licensing.ReleaseLicense(module, securityToken, true);
        }

        /// <summary>
        /// This method allows the session validity to be checked from any method in this controller, it checks if there is a session or not, if there is no session
        /// we mark the user's license I have to do all this from here due to being thrown when you call Session_End from global.asax
        /// </summary>
        [AllowedModes(ModuleType.ALL)]
        [HttpPost]
        public JsonResult ValidateSession(string access_token = null)
        {
            string SessionTimeoutMessage = L.__("LOG_SESSION_EXPIRED_MESSAGE");


            // The static overload needs System.Web.HttpContext, so the current request context is
            // passed rather than the controller's own. The reply is a success flag, and the
            // localized expiry message is used only on failure.
            bool is_valid = ValidateSession(System.Web.HttpContext.Current, access_token);

            if (!is_valid)
            {
                return Json(new SimpleAjaxResult(false, SessionTimeoutMessage), JsonRequestBehavior.AllowGet);
            }
            else
            { 
                return Json(new SimpleAjaxResult(true, ""), JsonRequestBehavior.AllowGet);
            }
        }

        #endregion Session Validation
        public ActionResult ShowGeneratedRequest(string id)
        {
            // An unknown id, or a session other than the one that ran GenerateRequest, leaves
            // ViewData["request"] null.
            ViewData["request"] = Session["request_" + id];
            // When the RegistrationEmail setting is absent, the literal <MISSING> is shown.
            ViewData["email"] = Config.GetSetting("RegistrationEmail", "<MISSING>");


            return View();
        }

        public ActionResult GenerateRequest(string CompanyName, string MailingAddress, string Zip, string Country, string ContactName, string Telephone, string ProductCodes)
        {
            string apiVersion = Remote.GetApiVersion();

            using (NorbetraWebDataContext s = new NorbetraWebDataContext())
            {

                /* Save off the server info */
                Server server = bravator.Models.Server.Retrieve();
                // The server record is updated with the entered details before the request is
                // generated, so they persist even if generation throws.
                server.cCompanyName = CompanyName;
                server.cMailingAddress = MailingAddress;
                server.cZip = Zip;
                server.cCountry = Country;
                server.cContactName = ContactName;
                server.cTelephone = Telephone;
                server.Update();

                /* Generate the license request */
                string licenseInfo = "Company: " + CompanyName + "\r\n" +
                                     "MailingAddress: " + MailingAddress + "\r\n" +
                                     "Zip: " + Zip + "\r\n" +
                                     "Country: " + Country + "\r\n" +
                                     "Contact: " + ContactName + "\r\n" +
                                     "Telephone: " + Telephone + "\r\n";

                string licenseRequest = Licensing.GenerateLicenseRequest(ProductCodes, licenseInfo, apiVersion);

                /* Line replace to get it ready for the client */
                licenseRequest = licenseRequest.Replace("\r", "\\r").Replace("\n", "\\n");



                // A fresh GUID per request keeps several requests in one session from overwriting
                // each other.
                string newId = Guid.NewGuid().ToString();
                Session["request_" + newId] = licenseRequest;



                // The client passes id to ShowGeneratedRequest to display the stored request.
                return Json(new { success = true, id = newId });
            }
        }


        public ActionResult CheckChargeableReset()
        {
            bool wasChargeableReset = false;
            // The flag stays false unless Licensing sets it through the ref argument.
            Licensing.CheckForChargeableRelease(ref wasChargeableReset);

            return Json(new { success = true, wasChargeableReset = wasChargeableReset });
        }

        public ActionResult Register()
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                // The view gets the first active, undeleted server row, or null if there is none.
                ViewData["Server"] = context.Servers.Where(s => s.lActive != 0 && s.lDeleted == 0).FirstOrDefault();
                return View();
            }
        }

        public ActionResult Import()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Import(string LicenseData)
        {
            try
            {
                using (StringReader reader = new StringReader(LicenseData))
                {
                    List<NorbetraLicense> licenses = new List<NorbetraLicense>();
                    // Each pass hands the same reader to DeserializeLicense, so the loop ends only
                    // once that call has read to the end.
                    while (reader.Peek() != -1)
                    {
                        //Pull line from the file and trim it (removing charriage returns and extraneous white space.
                        if (!String.IsNullOrEmpty(LicenseData))
                        {
                            LicenseData.Trim();
                        }
                        //convert the string to a NorbetraLicense object using METTeam's internal logic.
                        NorbetraLicense license = Licensing.DeserializeLicense(reader);
                        // A parse failure aborts the whole import, and nothing has been saved yet
                        // because saving happens after the loop.
                        if (license == null)
                        {
                            return Json(new SimpleAjaxResult(false, L.__("INVALID_LICENSE_DATA")));
                        }
                        // Version.Parse throws on a malformed string, and the outer catch turns
                        // that into a failure reply.
                        Version imported_version = Version.Parse(license.METTEAMVersion);
                        Version app_version = Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version;
                        // Only Major.Minor is compared as text, so 5.2.1 matches an application at
                        // 5.2.7, while 5.2 against 5.3 is rejected.
                        if (String.Format("{0}.{1}",imported_version.Major,imported_version.Minor).CompareTo(String.Format("{0}.{1}",app_version.Major,app_version.Minor)) != 0)
                        {
                            return Json(new SimpleAjaxResult(false, L.__("INVALID_LICENSE_DATA_VERSION")));
                        }
                        licenses.Add(license);
                    }
                    // Sort order matters because each license is saved before the next one is
                    // validated. A data license saved earlier can therefore satisfy the check for
                    // a later one.
                    licenses.Sort();
                    foreach (NorbetraLicense license in licenses)
                    {
                        // If validateLicense throws, licenses saved in earlier passes stay saved,
                        // and the catch reports the exception's message.
                        validateLicense(license);
                        license.Save();
                    }
                }
                string errorMessage = "";
                // Saves have already happened by now, so an error here is reported as a failure
                // even though the data was stored.
                Licensing.refreshLicenses(ref errorMessage);
                if(!String.IsNullOrEmpty(errorMessage))
                {
                    return Json(new SimpleAjaxResult(false, errorMessage));
                }
                return Json(new
                {
                    success = true
                });
            }
            catch (Exception ex)
            {
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
        }

        /// <summary>
        /// Applies rules by the incoming license's module. It may expire installed licenses by
        /// setting their expiration to yesterday, or it may reject the import by throwing.
        /// </summary>
        private void validateLicense(NorbetraLicense lic)
        {
            string errorMessage="";
            string metTeamLabel = Licensing.GetModuleTypeDisplayValue(ModuleType.METTeam);
            string metTeamExpressLabel = Licensing.GetModuleTypeDisplayValue(ModuleType.METTeamExpress);
            string newLicenseModuleLabel = Licensing.GetModuleTypeDisplayValue(lic.Module);

            /*
                METFALLOW-I0003997` - Incorrectly allowing the registration of the data license over an expired license.
                                      Data licenses may only be registered over non-expired METTeam or METTeam Express licenses.
            */

            var dataLicense = Licensing.GetInstalledLicenses(ref errorMessage).Where(l => (l.Module == ModuleType.METTeam 
                                                               || l.Module == ModuleType.METTeamExpress)
                                                               && (l.Expiration == DateTime.MinValue || l.Expiration >= DateTime.Today))
                                                          .FirstOrDefault();
            // Importing an Express license expires every installed license except METCal ones.
            if (lic.Module == ModuleType.METTeamExpress)
            {
                var currentLicenses = Licensing.GetInstalledLicenses(ref errorMessage);
                foreach (NorbetraLicense currentLicense in currentLicenses)
                {
                    if (currentLicense.Module != ModuleType.METCal)
                    {
                        currentLicense.Expiration = DateTime.Today.AddDays(-1);
                        currentLicense.Save();
                    }
                }
            }
            else if (lic.Module == ModuleType.METTeam)
            {
                // If we are overwriting a METTeam Express license - mark it as expired
                if (dataLicense != null && dataLicense.Module == ModuleType.METTeamExpress)
                {
                    dataLicense.Expiration = DateTime.Today.AddDays(-1);
                    dataLicense.Save();
                }
            }
            else if (lic.Module == ModuleType.METTeamCustomerPortal)
            {
                //unless this is METTeam we will not override a METCal license
                if (dataLicense == null || dataLicense.Module != ModuleType.METTeam)
                {
                    throw new Exception(newLicenseModuleLabel + " "  + String.Format(L.__("THIS_MODULE_CANNOT_BE_REGISTERED_IN"), metTeamExpressLabel));
                }
            }
            else //ModuleType.METCAL
            {
                //unless this is METTeam we will not override a METCal license
                if (dataLicense == null )
                {
                    throw new Exception("" + String.Format(L.__("YOU_MUST_REGISTER_A_LICENSE_BEFORE"), metTeamLabel, metTeamExpressLabel, newLicenseModuleLabel));
                }
            }
            
        }

        public ActionResult Find()
        {
            return View();
        }

        public ActionResult LoggedInUsers()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult LoggedInUserList(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // Rows are read from the first table of the returned DataSet.
            DataSet dataSet = Licensing.GetLoggedInUsers();
            DataRowCollection rows = dataSet.Tables[0].Rows;
            List<object> loggedInUserList = new List<object>();
            foreach (DataRow row in rows)
            {
                var newUser = new
                {
                    LoginName = (String)row["cUsername"],
                    LoginType = (String)row["cType"],
                    LogInTime = ((DateTime)row["tSignIn"]).ToString("MM/dd/yyyy H:mm:ss"),
                    LastActivity = ((DateTime)row["tLastActivity"]).ToString("MM/dd/yyyy H:mm:ss"),
                    SecurityToken = NorbetraUser.CurrentUser.IsAdministrator ? (String)row["cSecurityToken"] : ""
                };
                loggedInUserList.Add(newUser);
            }
            var viewData = new
            {
                totalCount = loggedInUserList.Count(),
                userList = loggedInUserList
            };
            // Serializing with Newtonsoft and ExtJsonDateConverter, then returning raw Content,
            // avoids MVC's built-in Json serializer.
            string jsonData = JsonConvert.SerializeObject(viewData, new ExtJsonDateConverter());
            return this.Content(jsonData, "application/json");
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            string errorMessage = "";
            // The installed licenses are copied into a List so they can be sorted.
            List<NorbetraLicense> licenses = new List<NorbetraLicense>(Licensing.GetInstalledLicenses(ref errorMessage));
            licenses.Sort();
            List<object> licenseList = new List<object>();
            foreach (NorbetraLicense license in licenses)
            {
                // Licenses with no expiration (MinValue) are never flagged. Others are flagged
                // when expired before today, when their added date is more than a day past now in
                // UTC, or when the added date is missing and the database date is past that limit.
                // For example, an expiration of yesterday is flagged.
                bool invalid_license = license.Expiration != DateTime.MinValue && ( license.Expiration < DateTime.Today || 
                                         license.LicenseAdded.Date > DateTime.UtcNow.AddDays(1) ||  //-Havent seen 1 day difference but have seen lisence added < days or differences
                                      (license.LicenseAdded.Equals(DateTime.MinValue) && license.DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1)) ); //if one day difference for because of time travel then return false

                bool displayError = invalid_license;

                var newLicense = new
                {
                    Module = Licensing.GetModuleTypeDisplayValue(license.Module),
                    ModuleCount = license.MaxUsers,
                    ExpirationDate = license.Expiration == DateTime.MinValue ? (Nullable<DateTime>)null : license.Expiration,
                    Error = displayError
                };
                licenseList.Add(newLicense);
            }
            var viewData = new
            {
                totalCount = licenses.Count(),
                licenses = licenseList
            };
            string jsonData = JsonConvert.SerializeObject(viewData, new ExtJsonDateConverter());
            return this.Content(jsonData, "application/json");
        }
    }
}
