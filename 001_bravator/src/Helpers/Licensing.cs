/*
 * Holds one static, in-memory map from module to license object and answers every license question
 * from it. The static constructor first computes a hashed database identifier with SQL.
 * refreshLicenses then loads the active, undeleted license rows for that identifier and keeps only
 * the authentic, unexpired ones. It falls back to generated trial licenses when none remain, and
 * replays saved mobile reservations. After that, callers reserve, touch and release
 * per-access-token usages through the license objects. Reservations for the mobile and METCal
 * modules are mirrored into user preferences, and the mobile ones are restored on refresh.
 * Per-module lookups here go through getLicense, which returns null for modules without a loaded
 * license.
 */
namespace bravator.Helpers
{
    using bravator.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Application licensing
    /// This wraps all the methods for reading and managing current licenses and reservations
    /// </summary>
    public class Licensing
    {
        /// <summary>
        /// This is the hashed database identifier, set once by the static constructor. It filters
        /// license rows in GetInstalledLicenses and is sent in license requests. It stays null if
        /// getDatabaseIdentifier throws, because the constructor's catch swallows that.
        /// </summary>
        internal static string InstanceKey { get; private set; }

        /// <summary>
        /// These marker lines frame the base64 license body. DeserializeLicense requires the start
        /// tag at the beginning of the first trimmed line, and stops reading at the first line
        /// containing the end tag.
        /// </summary>
        private const string LICENSE_START_TAG = "--- Begin License Data ---";
        private const string LICENSE_END_TAG = "--- End License Data ---";

        /// <summary>
        /// GetLoggedInUsers uses this table for its license column. GetModuleTypeDisplayValue
        /// indexes it directly, so any module without an entry, such as INVALID, throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<ModuleType, string> moduleTypeDisplayNames = new Dictionary<ModuleType, string>
        {
            { ModuleType.METTeam, "MET/TEAM" },
            { ModuleType.METCal, "MET/CAL" },
            { ModuleType.METTeamExpress, "MET/TEAM Express" },
            { ModuleType.METTeamMobile, "MET/TEAM Mobile" },
            { ModuleType.METTeamCustomerPortal, "MET/TEAM Customer Portal" },
            { ModuleType.METTeamCommerce, "MET/TEAM Commerce" }
        };

        /// <summary>
        /// This map holds at most one license per module. refreshLicenses assigns through the
        /// indexer, so a later license for the same module replaces an earlier one.
        /// CheckForChargeableRelease clears and rebuilds it as well.
        /// </summary>
        internal static Dictionary<ModuleType, NorbetraLicense> licensedModules = new Dictionary<ModuleType, NorbetraLicense>();
        /// <summary>
        /// This holds the error text from the startup load. It stays empty both when loading
        /// succeeded and when an exception escaped into the static constructor's catch.
        /// </summary>
        internal static string error = "";

        /// <summary>
        /// This runs once, before the class is first used. The order matters: refreshLicenses
        /// filters rows by InstanceKey, so the key must be computed first. Any exception is logged
        /// and swallowed, leaving the map in whatever state it reached.
        /// </summary>
        static Licensing()
        {
            try
            {
                string errorMessage = "";
                //Get database identifier first
                InstanceKey = getDatabaseIdentifier();
                //Refresh the list of available licenses
                refreshLicenses(ref errorMessage);
                // A non-empty message here means a row failed to deserialize. In that case
                // refreshLicenses returned before adding licenses, generating trials or restoring
                // mobile reservations, so the map is empty.
                error = errorMessage;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        public static string GetErrorMessage()
        {
            return error;
        }

        public static String GetModuleTypeDisplayValue(ModuleType Type)
        {
            return moduleTypeDisplayNames[Type];
        }

        /// <summary>
        /// This counts the tokens logged in under the mobile license and writes that license's
        /// MaxUsers into maxLicenses. With no mobile license it returns 0 and leaves maxLicenses as
        /// the caller passed it.
        /// </summary>
        public static int GetMobileInstanceCount(ref int maxLicenses)
        {
            NorbetraLicense license = getLicense(ModuleType.METTeamMobile);
            if (license == null)
            {
                return 0;
            }
            maxLicenses = license.MaxUsers;
            return license.GetLoggedInUsers().Count();
        }

        /// <summary>
        /// Releases usages of only the three listed modules when their last access, shifted by the
        /// usage's UtcOffsetMinutes, is more minutes before UtcNow than the configured session
        /// timeout. For example, with timeout 20, offset 0, last access 10:00 and now 10:25, 25
        /// &gt; 20, so that token is released. Mobile and portal usages are not examined here.
        /// </summary>
        public static void CleanupExpiredLicenses()
        {
            int timeout = Config.GetSessionTimeout();
            foreach (ModuleType type in new[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal })
            {
                NorbetraLicense license = getLicense(type, false);
                if (license != null)
                {
                    foreach (NorbetraLicense.UsageInfo usage in license.GetLoggedInUsers())
                    {
                        DateTime utcLastAccess = usage.LastAccess;
                        DateTime lastAccess;
                        lastAccess = utcLastAccess.AddMinutes((double)usage.UtcOffsetMinutes);

                        if (DateTime.UtcNow.Subtract(lastAccess).TotalMinutes > timeout)
                        {
                            // Because cleanupWorkstation is false, a METCal release still deletes
                            // its reservation preference but leaves any workstation checkout date
                            // unchanged.
                            ReleaseLicense(type, usage.AccessToken, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the logged-in usages of the three listed modules for the current user's access
        /// token. The first match returns that usage's UtcOffsetMinutes, and 0 means the token was
        /// not found.
        /// </summary>
        public static int GetCurrentUserUTCOffsetMins()
        {
            string AccessToken = bravator.Models.NorbetraUser.CurrentUser.GetAccessToken();
            foreach (ModuleType type in new[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal })
            {
                NorbetraLicense license = getLicense(type, false);
                if (license != null)
                {
                    foreach (NorbetraLicense.UsageInfo usage in license.GetLoggedInUsers())
                    {
                        if (usage.AccessToken == AccessToken)
                        {
                            return usage.UtcOffsetMinutes;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This is the same token search, but it also covers the customer portal module. It returns
        /// the DST offset when dst is true and the base offset otherwise, with 0 when no usage
        /// matches.
        /// </summary>
        public static int GetCurrentUserBaseOffsetMins(bool dst=false)
        {
            string AccessToken = bravator.Models.NorbetraUser.CurrentUser.GetAccessToken();
            foreach (ModuleType type in new[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal, ModuleType.METTeamCustomerPortal })
            {
                NorbetraLicense license = getLicense(type, false);
                if (license != null)
                {
                    foreach (NorbetraLicense.UsageInfo usage in license.GetLoggedInUsers())
                    {
                        if (usage.AccessToken == AccessToken)
                        {
                            return (dst ? usage.UtcDSTOffsetMins : usage.UtcBaseOffsetMins);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds a one-table DataSet with a row for each logged-in usage across all modules that
        /// have a loaded license. A user holding several modules appears once per module.
        /// </summary>
        public static DataSet GetLoggedInUsers()
        {
            DataSet dataSet = new DataSet("LoggedInUsers");
            DataTable table = new DataTable("Users");
            dataSet.Tables.Add(table);
            table.Columns.Add("nUserUID", typeof(decimal));
            table.Columns.Add("cUsername", typeof(string));
            table.Columns.Add("cType", typeof(string));
            table.Columns.Add("tSignIn", typeof(DateTime));
            table.Columns.Add("tLastActivity", typeof(DateTime));
            table.Columns.Add("cSecurityToken", typeof(string));

            //Get all users with valid licenses
            List<NorbetraLicense.UsageInfo> info = new List<NorbetraLicense.UsageInfo>();
            // Every ModuleType value is enumerated. The null check below skips modules with no
            // loaded license, such as INVALID under normal loading.
            ModuleType[] types = ((ModuleType[])typeof(ModuleType).GetEnumValues()).Cast<ModuleType>().ToArray();
            foreach (ModuleType type in types)
            {
                NorbetraLicense license = getLicense(type, false);
                if (license != null)
                {
                    List<NorbetraLicense.UsageInfo> LoggedIn = license.GetLoggedInUsers();
                    info.AddRange(LoggedIn);
                }
            }

            foreach (NorbetraLicense.UsageInfo usage in info)
            {
                // The usage's LicenseType must have a display name, otherwise this lookup throws
                // and no DataSet is returned.
                string licenseName = GetModuleTypeDisplayValue(usage.LicenseType);
                DateTime utcSignIn = usage.SignIn;
                DateTime utcLastAccess = usage.LastAccess;
                DateTime signIn;
                DateTime lastAccess;
                // Both times are shifted by the usage's own UtcOffsetMinutes. For example, 14:00
                // with an offset of -300 becomes 09:00.
                signIn = utcSignIn.AddMinutes((double)usage.UtcOffsetMinutes);
                lastAccess = utcLastAccess.AddMinutes((double)usage.UtcOffsetMinutes);

                // User.Retrieve is called once per row to turn the UID into a username.
                table.Rows.Add(usage.UserUID, User.Retrieve(usage.UserUID).cUsername,
                    licenseName, signIn, lastAccess, usage.AccessToken);
            }

            return dataSet;
        }

        #region Expected to be called externally

        /// <summary>
        /// Returns the number of available licenses for the module type
        /// </summary>
        /// <param name="LicenseType"></param>
        internal static int GetAvailableLicenseCount(ModuleType LicenseType = ModuleType.METTeam)
        {
            // Precondition: the module must have a loaded license. getLicense returns null
            // otherwise, and the member call then throws NullReferenceException.
            // GetLicenseUsageData below has the same requirement.
            NorbetraLicense license = getLicense(LicenseType);
            return license.GetAvailableLicenseCount();
        }

        /// <summary>
        /// Returns usage information about the specified license
        /// </summary>
        /// <param name="LicenseType"></param>
        /// <param name="Key">Access Token</param>
        internal static NorbetraLicense.UsageInfo GetLicenseUsageData(ModuleType LicenseType, string Key)
        {
            NorbetraLicense license = getLicense(LicenseType);
            return license.GetLicenseUsageData(Key);
        }

        /// <summary>
        /// Determines if there is a reservation for the specified license access token
        /// </summary>
        /// <param name="LicenseType"></param>
        /// <param name="Key">Access Token</param>
        internal static bool IsLicenseReserved(ModuleType LicenseType, string Key)
        {
            NorbetraLicense license = getLicense(LicenseType);
            if (license != null)
            {
                return license.IsLicenseReserved(Key);
            }
            return false;
        }

        /// <summary>
        /// Releases usage information about the specified license
        /// </summary>
        /// <param name="LicenseType"></param>
        /// <param name="Key">Access Token</param>
        /// <param name="cleanupWorkstation">Clean-up the workstation = for mobile (makes workstation wait (even if it is dead) before reconnecting.</param>
        internal static void ReleaseLicense(ModuleType LicenseType, string Key, bool cleanupWorkstation = false)
        {
            // license.ReleaseLicense returns the UID of the user who held the token. That UID
            // drives the persisted cleanup below, so without a UID no preference or workstation is
            // touched.
            NorbetraLicense license = getLicense(LicenseType);
            if (license != null)
            {
                decimal? userUID = license.ReleaseLicense(Key);

                ///EXCEPTIONS HAVE TO BE MADE FOR LICENSE 
                if ((LicenseType == ModuleType.METTeamMobile) || (LicenseType == ModuleType.METCal))
                {
                    if (userUID.HasValue)
                    {
                        if (cleanupWorkstation)
                        {
                            //Find the workstation reserved by this user and clear its checkout date
                            string mobileId = UserPreference.GetUserPreference2("Reservation", "License", LicenseType.ToString(), "", userUID);
                            Workstation workstation = Workstation.GetList(w => w.cMobileId == mobileId).FirstOrDefault();
                            if (workstation != null)
                            {
                                workstation.tCheckoutDate = null;
                                workstation.Update();
                            }
                        }
                        // This runs even when cleanupWorkstation is false. That way
                        // refreshMobileLicenses does not replay the released reservation on the
                        // next refresh.
                        UserPreference.DeleteUserPreference("Reservation", "License", LicenseType.ToString(), userUID);
                    }
                }

            }
        }

        /// <summary>
        /// Reserves an available license 
        /// </summary>
        /// <param name="LicenseType"></param>
        /// <param name="Key">Access Token</param>
        /// <param name="UserUID">UserUID</param>
        /// <param name="MobileId">String of the mobile Id key, used for some mobile dock features</param>
        internal static void ReserveLicense(ModuleType LicenseType, string Key, decimal UserUID, string MobileId = "")
        {
            // Does nothing when the module has no loaded license. Otherwise the in-memory
            // reservation is made first, and for the two modules below the token and mobile id are
            // then saved per user.
            NorbetraLicense license = getLicense(LicenseType);
            if (license != null)
            {
                license.ReserveLicense(Key, UserUID);

                ///EXCEPTIONS HAVE TO BE MADE FOR LICENSE 
                if ((LicenseType == ModuleType.METTeamMobile) || (LicenseType == ModuleType.METCal))
                {
                    //Also save to persistence
                    UserPreference.SaveUserPreference("Reservation", "License", LicenseType.ToString(), Key,
                        MobileId, UserUID);
                }
            }
        }

        /// <summary>
        /// Updates the access time of the license, used for automatically logging the user off for inactivity
        /// </summary>
        /// <param name="LicenseType"></param>
        /// <param name="Key">Access Token</param>
        internal static void UpdateAccessTime(ModuleType LicenseType, string Key)
        {
            // Unknown or unlicensed modules are ignored, so the call is harmless when no license
            // is loaded.
            NorbetraLicense license = getLicense(LicenseType);
            if (license != null)
            {
                license.UpdateAccessTime(Key);
            }
        }

        /// <summary>
        /// Returns number of demo days left
        /// Error codes:
        /// 	0 	license error
        /// 	-1	Date roll back error
        /// </summary>
        public static int GetDemoDaysLeft()
        {
            try
            {
                // This uses the license of the current application mode. If that mode has no
                // loaded license, the null dereference is caught below and 0 (license error) is
                // returned.
                NorbetraLicense license = getLicense(ApplicationMode.Current);
                // An expiration of DateTime.MinValue means no end date, and the method then
                // returns 365.
                if (license.Expiration > DateTime.MinValue)
                {
                    if (license.Expiration < DateTime.Today)
                    {
                        return 0;
                    }
                    else if ((license.LicenseAdded.Date > DateTime.UtcNow.AddDays(1)) || ((license.LicenseAdded.Equals(DateTime.MinValue)) && (license.DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1))))
                    {
                        return -1;
                    }
                    // Returns whole days from today's date to the expiration. For example, an
                    // expiration 10 days after today returns 10, and an expiration of today
                    // returns 0.
                    return license.Expiration.Subtract(DateTime.Today).Days;
                }
                return 365;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                return 0;
            }
        }

        /// <summary>
        /// Determines if a license is active
        /// </summary>
        /// <param name="Module">The module to be checked</param>
        /// <param name="UserUID">The UserUID is appended to the reservation key for mobile dock licensing</param>
        public static CheckLicenseResult CheckLicenseAvailability(ModuleType Module, decimal? UserUID = null)
        {
            // The checks run in a fixed order and the first failing one wins. For example, an
            // expired license with no free slots reports LicenseExpired, not NoAvailableSlots.
            if (Module == ModuleType.INVALID)
            {
                return CheckLicenseResult.NoLicenseFound;
            }

            NorbetraLicense lic = getLicense(Module);
            if (lic == null)
            {
                return CheckLicenseResult.NoLicenseFound;
            }

            if (lic.IsExpired)
            {
                return CheckLicenseResult.LicenseExpired;
            }

            // For the mobile module UserUID must be supplied, because .Value on a null UserUID
            // throws InvalidOperationException. An existing reservation for that user reports
            // AlreadyReserved before slots are counted.
            if (Module == ModuleType.METTeamMobile && lic.IsLicenseReserved(UserUID.Value))
            {
                return CheckLicenseResult.AlreadyReserved;
            }

            // Only exactly 0 means no free slots. A count of -1 falls through to Available,
            // matching IsLicensedModule, which also accepts -1.
            if (lic.GetAvailableLicenseCount() == 0)
            {
                return CheckLicenseResult.NoAvailableSlots;
            }
            return CheckLicenseResult.Available;
        }

        /// <summary>
        /// This is a boolean form of the availability check. Expiration is checked only when
        /// CheckExpiration is true, and the slot check is skipped when CheckUserCount is false. Any
        /// exception is logged and reported as not licensed.
        /// </summary>
        public static bool IsLicensedModule(ModuleType Module, bool CheckExpiration = false, bool CheckUserCount = true)
        {
            try
            {
                if (Module == ModuleType.INVALID)
                {
                    return false;
                }

                NorbetraLicense lic = getLicense(Module);
                if (lic == null)
                {
                    return false;
                }

                if (CheckExpiration && lic.IsExpired)
                {
                    return false;
                }
                if (!CheckUserCount)
                {
                    return true;
                }

                int UserLicenses = lic.GetAvailableLicenseCount();
                // A count of -1 counts as licensed. Otherwise at least one free slot is needed, so
                // 0 returns false and 3 returns true.
                return (UserLicenses == -1) ? true : (UserLicenses > 0);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                return false;
            }

        }


        #endregion // Expected to be called externally

        #region License Helper Methods

        /// <summary>
        /// Loads non-deleted, active license rows bound to this instance's key, ordered by module.
        /// Each row's stored bytes are deserialized, and only licenses passing ValidateAuthenticity
        /// are kept. The row's add time is copied into DatabaseAddedDate for GetDemoDaysLeft's
        /// roll-back check.
        /// </summary>
        internal static IEnumerable<NorbetraLicense> GetInstalledLicenses(ref string errorMessage)
        {
            List<NorbetraLicense> licenses = new List<NorbetraLicense>();

            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                List<License> standardLicenses = context.Licenses
                    .Where(l => l.lDeleted == 0 && l.lActive != 0 && l.cApplication == InstanceKey)
                    .OrderBy(l => l.cModule)
                    .ToList();

                foreach (License sl in standardLicenses)
                {
                    try
                    {
                        // A row that throws is skipped and its message recorded, so only the last
                        // failure's message survives. A license for which ValidateAuthenticity
                        // returns false is dropped without setting any message.
                        NorbetraLicense license = NorbetraLicense.Deserialize(sl.iLicenseData.ToArray());
                        if (license.ValidateAuthenticity())
                        {
                            license.DatabaseAddedDate = sl.tAddTime;
                            licenses.Add(license);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorMessage = ex.Message;
                        Logger.Log(ex);
                    }
                }
            }

            return licenses;
        }

        /// <summary>
        /// Generates a license request string to send to the license vendor
        /// </summary>
        /// <param name="ProductCodes">CSV list of product codes desired to be trialed (empty = all)</param>
        /// <param name="UserData">Other info to be stored in the license and sent along (customer info)</param>
        /// <param name="METCALVersion">Version #, if requested</param>
        /// <returns></returns>
        public static string GenerateLicenseRequest(string ProductCodes, string UserData, string METCALVersion)
        {
            // The version field is this web assembly's version and the supplied version joined by
            // a semicolon. For example, A.B.C.D and X give "A.B.C.D;X".
            string AppVersion = String.Format("{0};{1}", Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString(),METCALVersion);
            LicenseRequestInfo info = new LicenseRequestInfo
            {
                InstanceKey = InstanceKey,
                Module = "",
                AppVersion = AppVersion,
                PublicKey = Encryption.GetPublicEncryptionKey(),
                SerialNumber = GetSerialNumber(),
                ProductCodes = ProductCodes,
                UserData = UserData
            };
            return info.Serialize();
        }

        /// <summary>
        /// Parses a pasted license block. The lines after the start tag are concatenated until a
        /// line containing the end tag or the end of input. The result is then base64-decoded and
        /// deserialized. Any exception along the way is logged and yields null.
        /// </summary>
        internal static NorbetraLicense DeserializeLicense(StringReader stream)
        {
            try
            {
                // Empty input makes ReadLine return null. Trim then throws, which the catch turns
                // into a null result.
                string line = stream.ReadLine().Trim();
                if (!line.StartsWith(LICENSE_START_TAG))
                {
                    throw new ArgumentException(L.__("INVALID_LICENSE_DATA"));
                }
                        
                StringBuilder builder = new StringBuilder();
                while (stream.Peek() != -1)
                {
                    line = stream.ReadLine();
                    if (line.Trim().Contains(LICENSE_END_TAG))
                    {
                        break;
                    }

                    // Lines are joined with no separator, and their surrounding whitespace does
                    // not matter because Convert.FromBase64String skips whitespace.
                    builder.Append(line);
                }

                byte[] data = Convert.FromBase64String(builder.ToString());
                NorbetraLicense license = NorbetraLicense.Deserialize(data);
                // MinValue marks a license not yet stored in the database. This keeps
                // GetDemoDaysLeft's fallback comparison on DatabaseAddedDate from ever reporting a
                // roll-back for it.
                license.DatabaseAddedDate = DateTime.MinValue;
                return license;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the SerialNumber setting, passing a hash of a fixed string as the default value.
        /// </summary>
        internal static string GetSerialNumber()
        {
            //Get serial number used for this database
            return Config.GetSetting("SerialNumber", Encryption.Hash("MetTrack"));
        }

        /// <summary>
        /// Rebuilds the map from the database. It is cleared first, so a reported load error leaves
        /// it empty, with no trial fallback and no mobile reservations. Expired licenses are
        /// skipped, and trials are generated only when no license remains. Saved mobile
        /// reservations are replayed last, after the mobile license (real or trial) is in place.
        /// </summary>
        internal static void refreshLicenses(ref string errorMessage)
        {
            licensedModules.Clear();
            List<NorbetraLicense> licenses = GetInstalledLicenses(ref errorMessage).ToList();
            if (!String.IsNullOrEmpty(errorMessage)) return;

            foreach (NorbetraLicense license in licenses)
            {
                if (license != null)
                {
                    if (!license.IsExpired)
                    {
                        // The indexer is used rather than Add, so duplicate modules overwrite
                        // instead of throwing.
                        licensedModules[license.Module] = license;
                    }
                }
            }
            if (licensedModules.Count == 0)
            {
                GenerateTrialLicenses();
            }
            refreshMobileLicenses();
        }

        /// <summary>
        /// Sets trialReset when the running assembly's major.minor is newer than the METTEAMVersion
        /// of an unexpired license that has no expiration and is for METTeam or METTeamExpress.
        /// When set, the method expires and saves the first METTeamExpress license and regenerates
        /// trials from today into a cleared map. It then switches the application mode to METTeam.
        /// </summary>
        internal static void CheckForChargeableRelease(ref bool trialReset)
        {
            string errorMessage = "";
            trialReset = false;
            List<NorbetraLicense> licenses = GetInstalledLicenses(ref errorMessage).ToList();
            if (!String.IsNullOrEmpty(errorMessage)) return;

            Version ver = Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version;

            foreach (NorbetraLicense license in licenses)
            {
                if (license != null)
                {
                    if (!license.IsExpired)
                    {

                        // Version.Parse throws on a missing or malformed METTEAMVersion, and
                        // nothing in this method catches it.
                        Version version = Version.Parse(license.METTEAMVersion);

                        //Do not compare on the last 3rd part (rev)
                        if (Convert.ToDouble(String.Format("{0}.{1}", ver.Major, ver.Minor)) > Convert.ToDouble(String.Format("{0}.{1}", version.Major, version.Minor)) )
                        {
                            if (license.Expiration.Equals(DateTime.MinValue))
                            {
                                if (license.Module == ModuleType.METTeam || license.Module == ModuleType.METTeamExpress)
                                {
                                    trialReset = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (trialReset)
            {
                #region TRIAL

                //Expire the trial license = force license refresh
                foreach (NorbetraLicense license in licenses)
                {
                    // The break means only the first METTeamExpress license found is changed and
                    // saved.
                    if (license.Module == ModuleType.METTeamExpress)
                    {
                        license.Expiration = DateTime.Today.AddDays(-1); //yesterday = expired
                        license.Save();
                        break;
                    }
                }

                //Regenerate all licenses in memory
                licensedModules.Clear();
                // Licenses loaded earlier are removed from memory here and stay gone until
                // refreshLicenses runs again.
                GenerateTrialLicenses(useTodayStartDay: true);
                ApplicationMode.Current = ModuleType.METTeam;
                #endregion
            }
        }

        /// <summary>
        /// The "Mobile Licenses" system default decides which trials are generated. An empty value
        /// gives trials for five modules: the customer portal and commerce ones get -1 as the last
        /// argument and the rest use the default. Otherwise, each keyword found in the value adds
        /// its module, with 1, or -1 for commerce.
        /// </summary>
        private static void GenerateTrialLicenses(bool useTodayStartDay = false)
        {
            string value = SystemDefault.GetValue("Mobile Licenses", "");
            if (value == "")
            {
                //MetTrack 9.09: Adding Mobile to matrix of 3 Licenses
                //Note Special case set to MaxUsers = 0 for certain features
                //Record has to exist
                licensedModules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, useTodayStartDay);
                licensedModules[ModuleType.METCal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METCal, useTodayStartDay);
                licensedModules[ModuleType.METTeamCustomerPortal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCustomerPortal, useTodayStartDay, null, -1);
                licensedModules[ModuleType.METTeamMobile] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamMobile, useTodayStartDay);
                licensedModules[ModuleType.METTeamCommerce] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCommerce, useTodayStartDay, null, -1);
            }
            else
            {
                // Matching is by substring, so a value such as "METTEAM,MOBILE" yields METTeam and
                // METTeamMobile trials. No customer portal trial is generated in this branch.
                if (value.Contains("METTEAM")) licensedModules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, useTodayStartDay, null, 1);
                if (value.Contains("METCAL")) licensedModules[ModuleType.METCal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METCal, useTodayStartDay, null, 1);
                if (value.Contains("MOBILE")) licensedModules[ModuleType.METTeamMobile] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamMobile, useTodayStartDay, null, 1);
                if (value.Contains("COMMERCE")) licensedModules[ModuleType.METTeamCommerce] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCommerce, useTodayStartDay, null, -1);
            }
        }

        /// <summary>
        /// Replays the persisted mobile reservations onto the in-memory mobile license. Each
        /// preference with form "Reservation", control "License" and property equal to the mobile
        /// module's name supplies cValue as the key and nUserUID as the user. Nothing happens when
        /// there is no mobile license.
        /// </summary>
        private static void refreshMobileLicenses()
        {
            NorbetraLicense license = getLicense(ModuleType.METTeamMobile);
            if (license == null)
            {
                return;
            }

            string type = ModuleType.METTeamMobile.ToString();
            IEnumerable<UserPreference> prefs = UserPreference.GetList(pref =>
                pref.cForm == "Reservation" &&
                pref.cControl == "License" &&
                pref.cProperty == type);
            foreach (UserPreference pref in prefs)
            {
                license.ReserveLicense(pref.cValue, pref.nUserUID);
            }
        }

        /// <summary>
        /// Returns null for a module missing from the map unless generateIfMissing is true. In that
        /// case a trial license is generated and cached, so later calls return the same object.
        /// </summary>
        private static NorbetraLicense getLicense(ModuleType key, bool generateIfMissing = false)
        {
            if (!licensedModules.ContainsKey(key))
            {
                if (!generateIfMissing)
                {
                    return null;
                }
                licensedModules[key] = NorbetraLicense.GenerateTrialLicense(key);
            }
            return licensedModules[key];
        }

        /// <summary>
        /// Returns a hashed identifier for the current database
        /// </summary>
        internal static string getDatabaseIdentifier()
        {
            // The connection is never opened; it only supplies the database name from the
            // connection string. The query hashes the service broker GUID concatenated with a data
            // file's physical name (file type 0) using MD5. CONVERT style 2 renders the hash as
            // hex text. ExecuteScalar keeps only the first row's value, and no rows gives null.
            using (SqlConnection connection = new SqlConnection(SqlHelper.ConnectionString))
            {
                string databaseName = connection.Database;
                string cmdText = @"
SELECT 
	CONVERT( nvarchar(max), HashBytes('MD5', CONVERT(nvarchar(max),db.service_broker_guid) + files.physical_name), 2 ) AS DB_IDENT
FROM
	sys.database_files AS files
INNER JOIN sys.databases AS db ON 
	db.name = @database
WHERE 
	files.type = 0
";

                string result = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionString, CommandType.Text, cmdText,
                    new SqlParameter("@database", databaseName));
                return result;
            }
        }

        #endregion // License Helper Methods
    }
}
