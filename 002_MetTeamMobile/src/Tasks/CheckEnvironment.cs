/*
 * Decides whether a check-out or check-in may start by running a fixed chain of checks and
 * returning a failed ActionResultToken with a Lang message at the first one that fails. The checks
 * run in this order: the package UID setting, the directory setting for the current direction,
 * administrator role and the MET/TEAM database. The database step looks for this workstation
 * already being checked out, compares server and local clocks, and stores the server's SQL Server
 * version in GlobalStore. Next come the local ASP.NET MVC 4, .NET 4 and Crystal Reports installs.
 * Reserving a license on the server comes last, so it is only attempted once every local and
 * database check has passed.
 */
using MetTeam_Mobile.Helpers;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Principal;

namespace MetTeam_Mobile.Tasks
{
    /// <summary>
    /// In this task we will check various attributes of the machine and determine whether or not
    /// The check out process can and should proceed. It accounts for various things, like whether or
    /// not the workstation is already checked out, whether or not the local machine is synchronized with
    /// the MET/TEAM server, licenses, other directories, etc.
    /// </summary>
    internal class CheckEnvironment : Procedure
    {
        /// <summary>
        /// The task's display label comes from CHECK_IN_DIRECTIVE, the same flag that decides below
        /// which directory setting must be present.
        /// </summary>
        public CheckEnvironment() : base(Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_TASK_CLEAN_ENVIRONMENT : Lang.MOBILE_TASK_RM_ENVIRONMENT) { }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("CheckEnvironment - Execute()");

            // Is the package uid correct (inside the config file?)
            if (Settings.nPackageUID <= 0)
            {
                SimpleLogger.Log("Couldn't find PackageUID Information in the settings file.");
                // Zero or a negative package UID counts as missing from the settings file.
                return new ActionResultToken(false, Lang.MOBILE_ERROR_SETTINGS_FILE_GENERIC);
            }

            // Do we have check in / check out directories?
            if (Settings.CHECK_IN_DIRECTIVE)
            {
                // Only the directory for the current direction is required; in check-in mode an
                // empty CheckOutDirectory is not an error, and the reverse.
                if (string.IsNullOrEmpty(Settings.CheckInDirectory))
                {
                    SimpleLogger.Log("Couldn't verify the Check-In Directory. Ensure this is configured in the appropriate System Default.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_CHECK_IN_SYS_DEFAULT);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Settings.CheckOutDirectory))
                {
                    SimpleLogger.Log("Couldn't find Check-Out Directory. Please make sure this information is configured in the appropriate System Defaults and try again.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_CHECK_OUT_SYS_DEFAULT);
                }
            }

            // Do we have administrator rights?
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            WindowsPrincipal wp = new WindowsPrincipal(wi);

            // Membership is tested on the identity of the running process, not of the signed-in
            // user in general.
            bool bIsInRole = wp.IsInRole(WindowsBuiltInRole.Administrator);
            if (!bIsInRole)
            {
                SimpleLogger.Log("Failed to acquire administrative privileges.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_ADMIN_PRIV);
            }

            // Trimmed so it can be compared with the trimmed workstation names read from the
            // database.
            string machineName = Environment.MachineName.Trim();
            SimpleLogger.Log("Derriving workstation name... " + machineName);
            SimpleLogger.Log("Checking for access to the MET/TEAM database.");
            string connectionString = Settings.WebConfig;

            if(string.IsNullOrEmpty(connectionString))
            {
                SimpleLogger.Log("Cannot connect to the MET/TEAM database. Installation cannot continue.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_CONNECTION);
            }

            // Parsing the connection string throws if it is malformed. Removing the "Password" key
            // keeps the secret out of the log line below.
            SqlConnectionStringBuilder logBuilder = new SqlConnectionStringBuilder(connectionString);
            logBuilder.Remove("Password");
            SimpleLogger.Log("Attempting to use the following connection information: " + logBuilder);

            // Is the workstation already checked out? And is the time synced at all?
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SimpleLogger.Log("Connection established! Verifying workstation isn't checked out.");

                conn.Open();

                // First check to see if checked out
                string query = "SELECT cWorkStationName, tCheckoutDate FROM Workstations WHERE lDeleted = 0 AND lActive <> 0";
                // Every active, non-deleted workstation is fetched, and the name match is done in
                // C# rather than in SQL.
                SqlCommand comm = new SqlCommand(query, conn);
                SqlDataReader dataLoader = comm.ExecuteReader();

                while (dataLoader.Read())
                {
                    string foundWorkstationName = dataLoader["cWorkStationName"].ToString().Trim();
                    // A NULL tCheckoutDate arrives as DBNull, which the as-cast turns into null,
                    // so that row does not count as checked out.
                    DateTime? checkOutDate = dataLoader["tCheckoutDate"] as DateTime?;

                    // Example: a stored name "WS01 " trims to "WS01" and matches machine "ws01"
                    // because the comparison ignores case. If that row also has a checkout date,
                    // the task stops.
                    if (!string.IsNullOrEmpty(foundWorkstationName) && string.Compare(foundWorkstationName, machineName, true) == 0 && checkOutDate != null && checkOutDate.HasValue)
                    {
                        SimpleLogger.Log("Workstation already checked out!");
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_WORKSTATION_CHECKED_OUT);
                    }
                }

                // The reader must be closed before the next command runs on this connection, since
                // a SqlConnection without multiple active result sets allows only one open reader.
                dataLoader.Close();
                dataLoader.Dispose();
                comm.Dispose();

                SimpleLogger.Log("Checking server time.");

                // Now check the time
                query = "SELECT GETUTCDATE()";
                comm = new SqlCommand(query, conn);
                dataLoader = comm.ExecuteReader();

                while (dataLoader.Read())
                {
                    // You need to check nullable references like this:
                    DateTime? dateTime = dataLoader[0] as DateTime?;

                    // The value is null when the server returns DBNull or something that is not a
                    // DateTime.
                    if (dateTime == null || dateTime.HasValue == false)
                    {
                        SimpleLogger.Log("Server time cannot be read.");
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_TIME_NOT_SYNCED);
                    }

                    DateTime utcNow = DateTime.UtcNow;
                    TimeSpan difference = utcNow.Subtract(dateTime.Value);
                    // The absolute difference is clamped to int.MaxValue before the cast so a huge
                    // clock gap cannot overflow. Example: local 12:07:30 against server 12:00:00
                    // gives 450 seconds.
                    int secondsDifference = (int)Math.Min(Math.Abs(difference.TotalSeconds), int.MaxValue);

                    secondsDifference = Math.Abs(secondsDifference);

                    // Integer division logs whole minutes, so 450 seconds is logged as 7.
                    SimpleLogger.Log("Time difference between the server and local machine is " + secondsDifference/60);

                    // The limit is 600 seconds: a gap of exactly 600 passes and 601 fails.
                    if (secondsDifference > 10 * 60)
                    {
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_TIME_NOT_SYNCED_2);
                    }
                    SimpleLogger.Log("Time difference is acceptable.");
                }

                dataLoader.Close();
                dataLoader.Dispose();
                comm.Dispose();

                // Read the version of SQL Server on the server for later comparison with the local workstation's version
                SimpleLogger.Log("Querying version of SQL Server on the server...");
                query = @"SELECT @@version";
                comm = new SqlCommand(query, conn);
                // ExecuteScalar returns the first column of the first row, the full @@version
                // banner text.
                object result = comm.ExecuteScalar();

                SimpleLogger.Log("SQL Server version: " + result);

                string finalizedVersion = SQLHelper.ParseSQLServerVersion(result.ToString());

                SimpleLogger.Log("Trimmed version: " + finalizedVersion);

                // Later steps read the trimmed version under the key "ServerSQLVersion".
                GlobalStore.SetValue("ServerSQLVersion", finalizedVersion);

                comm.Dispose();
                conn.Close();
            }

            // Is ASP.NET MVC installed?
            string mvcStaticPath = @"\Microsoft ASP.NET\ASP.NET MVC 4";

            // Check the program files directory

            string windowsProgramFilesDirectory = Environment.GetEnvironmentVariable("PROGRAMFILES(X86)") ?? Environment.GetEnvironmentVariable("PROGRAMFILES");

            // PROGRAMFILES(X86) only exists on 64-bit Windows, so 32-bit machines fall back to
            // PROGRAMFILES.
            SimpleLogger.Log("Found environment variable for program files, building MVC 4 path...");
            // Example: "C:\Program Files (x86)" plus the static part gives "C:\Program Files
            // (x86)\Microsoft ASP.NET\ASP.NET MVC 4".
            string mvcPath = windowsProgramFilesDirectory + mvcStaticPath;

            SimpleLogger.Log("Path determined to be " + mvcPath + " ... Checking if it exists!");

            if (!Directory.Exists(mvcPath))
            {
                SimpleLogger.Log("ASP.NET MVC 4 Not Installed.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_MVC);
            }

            SimpleLogger.Log("MVC 4 Exists, checking for .NET 4.0");

            // Is .NET Verion 4.0 installed?
            string windowsFilesDirectory = Environment.GetEnvironmentVariable("WINDIR") + @"\Microsoft.NET\Framework";
            // A missing Framework folder yields an empty list, which leaves dotNet4Found false and
            // fails the check.
            string[] subdirectories = Directory.Exists(windowsFilesDirectory) ? Directory.GetDirectories(windowsFilesDirectory) : new string[0];
            bool dotNet4Found = false;

            foreach (var path in subdirectories)
            {
                // Adding 1 makes the index point at the start of the last path segment. When no
                // backslash exists, LastIndexOf returns -1, the index becomes 0, and the check
                // below skips the entry.
                int lastBackSlashIndex = path.LastIndexOf('\\') + 1;

                if (lastBackSlashIndex > 1)
                {
                    string fileDirectory = path.Substring(lastBackSlashIndex);

                    // Any folder whose name starts with "v4.", such as "v4.0.30319", is accepted.
                    if (fileDirectory.StartsWith("v4."))
                    {
                        dotNet4Found = true;
                        break;
                    }
                }
            }

            if (!dotNet4Found)
            {
                SimpleLogger.Log("Thet .NET Framework 4.0 could not be found.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_DOT_NET_4);
            }

            SimpleLogger.Log(".NET Framework 4.0 Is installed, checking for Crystal Reports...");
            // Is Crystal Reports Installed?
            bool crystalReportsFound = false;

            string crystalReportsDirectory = Environment.GetEnvironmentVariable("WINDIR") + @"\assembly\GAC_MSIL\CrystalDecisions.CrystalReports.Engine";

            // An absent GAC folder is treated as an empty listing, so a machine with no Crystal
            // assemblies gets MOBILE_ERROR_NO_CRYSTAL.
            string[] crystalVersions = Directory.Exists(crystalReportsDirectory) ? Directory.GetDirectories(crystalReportsDirectory) : new string[0];

            if (crystalVersions.Count() == 0)
            {
                SimpleLogger.Log("Crystal Reports v13 Is Not Installed.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_CRYSTAL);
            }

            foreach (var version in crystalVersions)
            {
                if (version.LastIndexOf('\\') > 0)
                {
                    // The last path segment is the assembly version folder name, for example
                    // "13.0.2000.0".
                    string directoryName = version.Substring(version.LastIndexOf('\\') + 1);

                    float verifiedVersion = 0;

                    if (directoryName.IndexOf('.') > 0)
                    {
                        // Only the part before the first dot is parsed, so "13.0.2000.0" yields
                        // 13. A name with no dot, or a failed parse, leaves 0, which is below the
                        // threshold.
                        float.TryParse(directoryName.Split('.')[0], out verifiedVersion);
                    }

                    // Any major version of 10 or higher is accepted, and the first match ends the
                    // scan.
                    if (verifiedVersion >= 10)
                    {
                        crystalReportsFound = true;
                        break;
                    }
                }
            }

            if (!crystalReportsFound)
            {
                SimpleLogger.Log("No version of crystal reports (10 or higher) was detected.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_CRYSTAL);
            }

            SimpleLogger.Log("Crystal Reports is installed!");
            SimpleLogger.Log("Finished verifying environment!");

            SimpleLogger.Log("Reserving license...");

            // The generated ID is sent along with the reservation request below.
            string mobileId = SQLHelper.GenerateMobileID();

            SimpleLogger.Log("MobileId: " + mobileId);
            // Last thing we need to do - reserve the license on the server!
            string licenseReserved = ODataManager.InvokeMethod(Settings.AppURI + "/Remote/ReserveLicense/?encUid=" + Settings.EncUserUID + "&encKey=" + Settings.EncUserKey + "&mobileId=" + mobileId);

            bool isReserved = false;
            // Only a response that bool.TryParse reads as true counts as reserved. An empty, null
            // or unexpected response leaves isReserved false and fails the task.
            bool.TryParse(licenseReserved, out isReserved);

            if (!isReserved)
            {
                SimpleLogger.Log("Failed to reserve license key, aborting.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILURE_RESERVING_LICENSE);
            }

            // If we reached this point, we're done! All tests passed
            return new ActionResultToken(true, null);

        }
    }
}
