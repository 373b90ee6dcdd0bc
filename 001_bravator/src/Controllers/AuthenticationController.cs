/*
 * Handles signing in and out of the web application. The GET logon page may look up the current
 * Windows user and prefill the form with that user's name and stored password value. The POST
 * logon checks the license and the database version, then verifies the password against stored
 * hashes. On success it stores a NorbetraUser in Session["user"], reserves a license under that
 * user's access token and returns JSON. Passwords arrive as hex-encoded RSA ciphertext, which
 * decryptPassword turns into plain text before HashPassword salts it with the user's UID.
 * Portal-mode logins go to doPortalLogin, which also requires an active Contact linked to the
 * user.
 */
using bravator.Helpers;
using bravator.Models;
using System;
using System.Configuration;
using System.Web.Configuration;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using bravator.Json;

namespace bravator.Controllers
{
    /// <summary>
    /// Limits the controller to the three listed modes. The POST logon can still switch its license
    /// mode to METCal for remote sessions.
    /// </summary>
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
    public class AuthenticationController : Controller
    {
        //
        // GET: /Authentication/
        public ActionResult LogOn()
        {
            // Always starts false. The only other ViewData this action may set are userName,
            // password and autoLoginError, which come from getWindowsUserDetails.
            ViewData["IsAuthenticated"] = false;

                // Only nServerNumber is used, and only when the barcode counter row has to be
                // created.
                var server = bravator.Models.Server.Retrieve();

                #region Fix auto generation of PM Schedule Due Barcode
                using (var db = new NorbetraWebDataContext())
                {
                    // Runs only while no SystemCounters row named BARCODECOUNTER exists, so once
                    // the row is in place this block costs a single query per page load.
                    if (!db.SystemCounters.Where(sc => sc.cTableName == "BARCODECOUNTER").Any())
                    {
                        string next = string.Empty;
                        // next is filled by reference but never read. The existence check is
                        // repeated after this call, and the counter is adjusted only if the row is
                        // now present.
                        db.spl_NextUID("BARCODECOUNTER", server.nServerNumber.ToString(), false, ref next);
                        // Counts assets whose cBarcode is not null. For example, 120 barcoded
                        // assets lead to the counter text "120" below, provided the count is above
                        // zero.
                        var nAssetNoBarcode = db.Assets.Count(a => a.cBarcode != null);

                        if (db.SystemCounters.Where(sc => sc.cTableName == "BARCODECOUNTER").Any() && nAssetNoBarcode > 0)
                        {
                            db.SystemCounters.Where(sc => sc.cTableName == "BARCODECOUNTER").First().cCurrentCount = nAssetNoBarcode.ToString();
                            db.SystemCounters.Where(sc => sc.cTableName == "BARCODECOUNTER").First().Update();
                        }
                    }
                }
                #endregion

                // IsActive only says the setting is on. Its text value ("1" or "2") then decides
                // which modes prefill from Windows.
                var authenticationViaWindows = SystemDefault.IsActive("Login - Use Windows Authentication");
                var licenseType = ApplicationMode.Current;

                // In portal mode only the value "2" triggers the prefill, while METTeam accepts
                // "1" or "2". METTeamExpress never prefills.
                if (licenseType == ModuleType.METTeamCustomerPortal && authenticationViaWindows)
                {
                    if (SystemDefault.GetValue("Login - Use Windows Authentication", "").Trim() == "2")
                    {
                        getWindowsUserDetails(licenseType.ToString());
                    }
                }
                else if (licenseType == ModuleType.METTeam)
                {
                    if (authenticationViaWindows)
                    {
                        if (SystemDefault.GetValue("Login - Use Windows Authentication", "").Trim() == "1" || SystemDefault.GetValue("Login - Use Windows Authentication", "").Trim() == "2")
                        {
                            getWindowsUserDetails(licenseType.ToString());
                        }
                    }
                }

                // The view is returned whether or not a Windows user was found. A failed lookup is
                // reported only through autoLoginError.
                return View();
        }

        public ActionResult LogOffRedirect()
        {
            return View();
        }

        /// <summary>
        /// Turns hex text into bytes, then decrypts them with the controller's RSA provider.
        /// Passing false selects PKCS#1 v1.5 padding rather than OAEP. The result is read as ASCII.
        /// </summary>
        internal string decryptPassword(string password)
        {
            using (System.Security.Cryptography.RSACryptoServiceProvider provider = Encryption.GetCryptoProvider())
            {
                try
                {
                    byte[] buffer = HexStringToBytes(password);
                    byte[] decrypted = provider.Decrypt(buffer, false);
                    // The prepended space is always removed by Trim, so the result is the decoded
                    // text with leading and trailing whitespace stripped.
                    return (" " + System.Text.Encoding.ASCII.GetString(decrypted, 0, decrypted.Length)).Trim();
                }
                catch
                {
                    // Bad hex, a wrong key and bad padding all become this one localized message,
                    // and the original exception is dropped. Callers that catch it, like
                    // ChangePassword, return it as ErrMsg.
                    throw new Exception(L.__("INVALID_PASSWORD_FORMAT_MSG"));
                }
            }
        }

        /// <summary>
        /// Both passwords arrive encrypted and are hashed with the user's UID as salt. Only an
        /// exact match with the current-scheme hash is accepted; there is no legacy-hash fallback
        /// here, unlike the POST LogOn.
        /// </summary>
        [HttpPost]
        public JsonResult ChangePassword(string UserName, string CurrentPassword, string NewPassword)
        {
            try
            {
                using (var db = new NorbetraWebDataContext())
                {
                    // Only active, non-deleted users qualify. An unknown user and a wrong current
                    // password produce the same message.
                    var user = db.Users.FirstOrDefault(p => p.cUsername == UserName && p.lActive != 0 && p.lDeleted == 0);
                    if (user == null)
                        throw new Exception(L.__("INVALID_LOGIN_INFORMATION_MSG"));

                    string currentPasswordHash = bravator.Models.User.HashPassword(decryptPassword(CurrentPassword), user.nUserUID);
                    // The new password is decrypted before the current hash is compared. A
                    // malformed NewPassword therefore reports the format error even when the
                    // current password is wrong.
                    string newPasswordHash = bravator.Models.User.HashPassword(decryptPassword(NewPassword), user.nUserUID);

                    if (currentPasswordHash != user.cPassword)
                        throw new Exception(L.__("INVALID_LOGIN_INFORMATION_MSG"));

                    user.cPassword = newPasswordHash;
                    user.Update();

                    return Json(new
                    {
                        Success = true
                    });
                }
            }
            catch (Exception ex)
            {
                // Every exception, database errors included, is returned as Success false with its
                // message, so this action never returns an error status.
                return Json(new
                {
                    Success = false,
                    ErrMsg = ex.Message
                });
            }
        }
        
        //
        // POST: /Authentication/
        [HttpPost]
        public ActionResult LogOn(LogOnModel model, string returnUrl = "")
        {
            // An invalid model skips every check and returns the literal, unlocalized text
            // "INVALID MODELSTATE".
            if (ModelState.IsValid)
            {
                var mode = ApplicationMode.Current;

                // A true Session["remote"] flag switches the license mode to METCal. Mobile
                // instances are refused first unless appSettings contain the key zxtid.
                if (Session["remote"] != null && (bool)Session["remote"])
                {
                    if (bravator.Models.NorbetraUser.CurrentUser.IsMobileInstance() && !WebConfigurationManager.AppSettings.AllKeys.Contains("zxtid"))
                        return Json(new { Success = false, ErrMsg = L.__("NOT_AUTHORIZED_TO_USE_METCAL_MSG") });
                    mode = ModuleType.METCal;
                }

                // Checks the license for the possibly switched mode. Any result other than the
                // three handled cases falls to default and the login continues.
                var accessError = Licensing.CheckLicenseAvailability(mode, null);
                switch (accessError)
                {
                    case CheckLicenseResult.LicenseExpired:
                        return Json(new
                        {
                            Success = false,
                            ErrMsg = L.__("APPLICATION_LICENSE_EXPIRED_MSG")
                        });
                    case CheckLicenseResult.NoAvailableSlots:
                        return Json(new
                        {
                            Success = false,
                            ErrMsg = L.__("ALL_USER_LICENSES_ARE_CURRENTLY_IN_USE_MSG")
                        });
                    case CheckLicenseResult.NoLicenseFound:
                        return Json(new
                        {
                            Success = false,
                            ErrMsg = L.__("VALID_APPLICATION_LICENSE_COULD_NOT_BE_FOUND_MSG")
                        });
                    default:
                        // Copies each of the three timezone cookies into session under the same
                        // name. A missing cookie leaves any earlier session value in place.
                        if (HttpContext.Request.Cookies.AllKeys.Contains("timezoneoffset"))
                        {
                            //Add Timezone Offset value to session
                            Session["timezoneoffset"] = HttpContext.Request.Cookies["timezoneoffset"].Value;
                        }
                        if (HttpContext.Request.Cookies.AllKeys.Contains("timezoneoffsetbase"))
                        {
                            //Add Timezone Offset Base value to session
                            Session["timezoneoffsetbase"] = HttpContext.Request.Cookies["timezoneoffsetbase"].Value;
                        }
                        if (HttpContext.Request.Cookies.AllKeys.Contains("timezoneoffsetdst"))
                        {
                            //Add Daylight Saving Time Offset value to session
                            Session["timezoneoffsetdst"] = HttpContext.Request.Cookies["timezoneoffsetdst"].Value;
                        }
                        
                        string databaseVersion = Helpers.Helper.GetDatabaseVersion();
                        string appVersion = Helpers.Helper.AppVersion;
                        if (!string.IsNullOrEmpty(appVersion) && !string.IsNullOrEmpty(databaseVersion) && databaseVersion.Substring(0, 5) != appVersion.Substring(0, 5))
                            return Json(new
                            {
                                Success = false,
                                ErrMsg = L.__("LOGIN_DATABASE_MISMATCH")
                            });

                        // Portal mode is only reached when the session is not remote, because
                        // remote sessions switch to METCal.
                        if (mode == ModuleType.METTeamCustomerPortal)
                        {
                            return doPortalLogin(model, returnUrl);
                        }

                        using (var db = new NorbetraWebDataContext())
                        {
                            var user = db.Users.FirstOrDefault(p => p.cUsername == model.UserName && p.lActive != 0 && p.lDeleted == 0);
                            if (user != null)
                            {
                                bool rehash = false;
                                string rehashPwd = string.Empty;

                                string hashedPwd = string.Empty;

                                // If the passwords don't match - then we need to check the legacy hash
                                bool hashLogin = user.cPassword == model.Password && isWindowsAuthenticatedAs(user.cUsername);
                                if (!hashLogin)
                                {
                                    //always run a new hash
                                    hashedPwd = bravator.Models.User.HashPassword(decryptPassword(model.Password), user.nUserUID);

                                    if (user.cPassword != hashedPwd)
                                    {
                                        // The current-scheme hash is kept so that a successful
                                        // legacy login can upgrade the stored value at the save
                                        // step below.
                                        rehashPwd = hashedPwd;
                                        rehash = true;

                                        //has the user tried to login with a legacy hash?
                                        hashedPwd = bravator.Models.User.LegacyHashPassword(decryptPassword(model.Password), user.nUserUID);
                                        // LegacyHashPassword can return several candidates joined
                                        // by ';'. If the stored value equals any of them,
                                        // hashedPwd takes that value so the comparison below
                                        // succeeds; for example, a result "x;y" matches a stored
                                        // "y". An empty stored password never matches this way.
                                        if (!string.IsNullOrEmpty(user.cPassword) && hashedPwd.Split(';').Contains(user.cPassword))
                                        {
                                            //if so, then use the stored legacy hash
                                            hashedPwd = user.cPassword;
                                        }
                                    }
                                }

                                // When this fails after a rehash attempt, nothing is saved because
                                // Update is only reached on success.
                                if (hashLogin || (user.cPassword == hashedPwd))
                                {
                                    if (rehash)
                                        user.cPassword = rehashPwd;

                                    // Saves the last-login time in UTC together with any upgraded
                                    // hash in one Update call.
                                    user.tLastLogin = DateTime.UtcNow;
                                    user.Update();

                                    NorbetraUser norbetraUser = new NorbetraUser(user);
                                    Session["user"] = norbetraUser;

                                    // The license is reserved under the same access token that is
                                    // returned to the client as AuthToken.
                                    bravator.Helpers.Licensing.ReserveLicense(mode, norbetraUser.GetAccessToken(), norbetraUser.nUserUID);
                                    // Passing false gives a non-persistent forms cookie, which
                                    // ends when the browser session ends.
                                    FormsAuthentication.SetAuthCookie(model.UserName, false);
                                    return Json(new
                                    {
                                        Success = true
                                        ,
                                        UserName = user.cUsername
                                        ,
                                        UserUID = user.nUserUID
                                        ,
                                        AuthToken = norbetraUser.GetAccessToken()
                                        ,
                                        FacilityUID = norbetraUser.GetActiveFacility().nFacilityUID
                                        ,
                                        IsPortalAuthentication = false
                                    });
                                }
                                else
                                {
                                    // These ModelState errors do not reach the client, because the
                                    // JSON below carries a different localized key. An unknown
                                    // user and a wrong password return the same response.
                                    ModelState.AddModelError("", L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));
                                }
                            }
                            else
                            {
                                ModelState.AddModelError("", L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));
                            }
                        }

                        return Json(new
                        {
                            Success = false,
                            ErrMsg = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG")
                        });
                }
            }

            return Json(new
            {
                Success = false,
                ErrMsg = "INVALID MODELSTATE"
            });
        }

        /// <summary>
        /// Uses the portal mode for licensing no matter what ApplicationMode.Current holds. Users
        /// without an active Contact get a distinct INVALID_USER_ACCOUNT_MSG.
        /// </summary>
        private ActionResult doPortalLogin(LogOnModel model, string returnUrl)
        {
            var mode = ModuleType.METTeamCustomerPortal;

            using (var db = new NorbetraWebDataContext())
            {
                var user = db.Users.FirstOrDefault(u=> u.cUsername == model.UserName && u.lActive != 0 && u.lDeleted == 0);

                if (user == null)
                {
                    return Json(new
                    {
                        Success = false,
                        ErrMsg = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG")
                    });
                }

                var contact = db.Contacts.FirstOrDefault(c => c.nUserUID == user.nUserUID && c.lActive != 0 && c.lDeleted == 0);

                if (contact == null)
                {
                    return Json(new
                    {
                        Success = false,
                        ErrMsg = L.__("INVALID_USER_ACCOUNT_MSG")
                    });
                }
                bool useWindowsAuthentication = SystemDefault.IsActive("Login - Use Windows Authentication");
                var authenticationViaWindowsPortalVal = SystemDefault.GetValue("Login - Use Windows Authentication", "");
                // The Windows route applies only when the setting's value is "2". If it fails,
                // control falls through to the ordinary hash check below rather than returning.
                if (useWindowsAuthentication && authenticationViaWindowsPortalVal.Trim() == "2")
                {
                    string hashedLegacyMD5Pwd = string.Empty;

                    // If the passwords don't match - then we need to check the hash
                    bool hashLogin = user.cPassword == model.Password && isWindowsAuthenticatedAs(user.cUsername);
                    if (!hashLogin)
                    {
                        // Despite the variable name, this calls the current HashPassword and not
                        // LegacyHashPassword.
                        hashedLegacyMD5Pwd = bravator.Models.User.HashPassword(decryptPassword(model.Password), user.nUserUID);
                    }

                    if (hashLogin || (user.cPassword == hashedLegacyMD5Pwd))
                    {
                        user.tLastLogin = DateTime.UtcNow;
                        user.Update();

                        NorbetraUser norbetraUser = new NorbetraUser(user);
                        Session["user"] = norbetraUser;
                        bravator.Helpers.Licensing.ReserveLicense(mode, norbetraUser.GetAccessToken(), norbetraUser.nUserUID);
                        // This Windows branch does not call FormsAuthentication.SetAuthCookie,
                        // unlike the ordinary branch further down.
                        return Json(new
                        {
                            Success = true,
                            UserName = user.cUsername,
                            UserUID = user.nUserUID,
                            AuthToken = norbetraUser.GetAccessToken(),
                            Portal = true
                        });
                    }
                }
                if (user != null)
                {
                    // Only the current hashing scheme is checked here, and a stored legacy hash is
                    // never upgraded in portal logins.
                    string hashedPwd = bravator.Models.User.HashPassword(decryptPassword(model.Password), user.nUserUID);

                    if (user.cPassword == hashedPwd)
                    {
                        user.tLastLogin = DateTime.UtcNow;
                        user.Update();

                        NorbetraUser norbetraUser = new NorbetraUser(user);
                        Session["user"] = norbetraUser;
                        bravator.Helpers.Licensing.ReserveLicense(mode, norbetraUser.GetAccessToken(), norbetraUser.nUserUID);
                        FormsAuthentication.SetAuthCookie(model.UserName, false);
                        return Json(new
                        {
                            Success = true
                            ,
                            UserName = user.cUsername
                            ,
                            UserUID = user.nUserUID
                            ,
                            AuthToken = norbetraUser.GetAccessToken()
                            ,
                            Portal = true
                        });
                    }
                    else
                    {
                        ModelState.AddModelError("", L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));
                    }
                }
                else
                {
                    ModelState.AddModelError("", "The user name or password provided is incorrect.");
                }
            }

            return Json(new
            {
                Success = false,
                ErrMsg = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG")
            });
        }
        
        //
        // GET: /Authentication/LogOff
        public ActionResult LogOff()
        {
            // The license is released under the token held in Session["auth_token"]. When that key
            // is absent, no release happens here.
            if (Session["auth_token"] != null)
                bravator.Helpers.Licensing.ReleaseLicense(ApplicationMode.Current, (string)Session["auth_token"]);

            FormsAuthentication.SignOut();
            // Abandon takes effect when the request ends, so the next two assignments still write
            // to the session being discarded.
            Session.Abandon();
            Session["uName"] = null;
            Session["pwd"] = null;
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Validates the password against the directory using the signed-in user's username (not
        /// nUserUID) and the URL-decoded password.
        /// </summary>
        [HttpPost]
        public JsonResult ValidateADServer(string password, decimal? nUserUID = null)
        {
            if (!string.IsNullOrEmpty(password))
            {
                try
                {
                    string connectionString =
                    System.Configuration.ConfigurationManager.ConnectionStrings["ADConnection"].ConnectionString;
                    var user = bravator.Models.User.Retrieve(NorbetraUser.CurrentUser.nUserUID);
                    var userConnection = new System.DirectoryServices.DirectoryEntry(connectionString,
                        user.cUsername,
                        System.Web.HttpUtility.UrlDecode(password));
                    System.DirectoryServices.DirectorySearcher search = new System.DirectoryServices.DirectorySearcher(userConnection);
                    // Bad credentials or an unreachable server usually surface as exceptions
                    // during this search, which the catch below turns into messages.
                    var result = search.FindOne();
                    if (result != null)
                    {
                        return Json(new SimpleAjaxResult(true));
                    }
                    else
                    {
                        return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
                    }
                }

                catch
                {
                    // A missing ADConnection entry makes the lookup above throw, and this is
                    // reported as a connection error. Any other failure is reported as an
                    // incorrect password.
                    if (ConfigurationManager.ConnectionStrings["ADConnection"] == null)
                    {
                        return Json(new SimpleAjaxResult(false, L.__("AD_CONNECTION_ERROR_MSG")));
                    }
                    else
                    {
                        return Json(new SimpleAjaxResult(false, L.__("INCORRECT_PASSWORD_MSG")));
                    }
                }
            }
            else
            {
                return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
            }
        }

        /// <summary>
        /// Returns false when Windows authentication is off or either name is empty. Otherwise only
        /// the part after the last backslash of AUTH_USER is compared, ignoring case, so
        /// "DOMAIN\User1" matches "user1".
        /// </summary>
        private bool isWindowsAuthenticatedAs(string userName)
        {
            if (!SystemDefault.IsActive("Login - Use Windows Authentication"))
                return false;
            string authUser = this.Request.ServerVariables["AUTH_USER"];
            if (string.IsNullOrEmpty(authUser) || string.IsNullOrEmpty(userName))
                return false;
            return string.Equals(authUser.Split('\\').Last(), userName, StringComparison.OrdinalIgnoreCase);
        }

        private static byte[] HexStringToBytes(string hex)
        {
            // An empty string gives a single zero byte rather than an empty array.
            if (hex.Length == 0)
            {
                return new byte[] { 0 };
            }
            if ((hex.Length % 2) == 1)
            {
                // An odd length gets a leading zero, so "abc" becomes "0abc" and parses to 0x0A,
                // 0xBC.
                hex = "0" + hex;
            }
            byte[] buffer = new byte[hex.Length / 2];
            for (int i = 0; i < (hex.Length / 2); i++)
            {
                // Each two-character pair is parsed as hex in either case. A non-hex pair throws
                // FormatException, which decryptPassword turns into its format message.
                buffer[i] = byte.Parse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return buffer;
        }
        
        private void getWindowsUserDetails(string licenseType)
        {
            string userName = string.Empty;

            if (this.Request.ServerVariables["AUTH_USER"].Contains(@"\"))
            {
                userName = (this.Request.ServerVariables["AUTH_USER"]).Split('\\').Last();
            }
            else
            {
                userName = this.Request.ServerVariables["AUTH_USER"];
            }

            using (var db = new NorbetraWebDataContext())
            {
                var userDetail = db.Users
                   .Where(u => u.lDeleted == 0 && u.lActive != 0 && u.cUsername == userName)
                   .FirstOrDefault();

                if (userDetail == null)
                {
                    // Flags the failure for the view and leaves the form unfilled. Portal mode
                    // also fails when the user has no active Contact.
                    ViewData["autoLoginError"] = "true";
                    return;
                }
                var contact = db.Contacts
                    .FirstOrDefault(c => c.nUserUID == userDetail.nUserUID && c.lActive != 0 && c.lDeleted == 0);

                if (licenseType == Helpers.ModuleType.METTeamCustomerPortal.ToString() && contact == null)
                {
                    ViewData["autoLoginError"] = "true";
                    return;
                }

                ViewData["userName"] = userName;
                // Passes the stored password value, not plain text. The POST logon accepts it
                // through the hashLogin check when the request's Windows user matches.
                ViewData["password"] = userDetail.cPassword;
            }
        }
    }
}
