/*
 * Runs parameterized SQL against the server database named by the Web.Config setting and, for
 * workstation and server rows, against a local METMOBILE database on the SQL instance held in
 * GlobalStore under SqlInstance. ExecuteNonQuery and ExecuteReader are the shared primitives that
 * the other methods build on. ExecuteReader always opens its own connection, and ExecuteNonQuery
 * does so unless it is handed one. Each attaches the caller's SqlParameter list, runs the
 * statement, then clears the parameters and closes the connection, so one list can be reused
 * across several calls. GenerateMobileID caches its result and publishes it to GlobalStore as
 * MobileID, which UpsertWorkstation reads when it inserts a new row. GetLocalInstance reads the
 * registry for an instance name, and IsSqlServerExpressEdition asks that instance for its edition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.Win32;

namespace MetTeam_Mobile.Helpers
{
    class SQLHelper
    {
        // this is the core Mobile database
        static string connection_string { get { return Settings.WebConfig; } }
        /// <summary>
        /// Caches the mobile ID for the life of the process. Empty means it is not yet resolved, so
        /// GenerateMobileID keeps retrying while it stays empty.
        /// </summary>
        static private string _mobileID = "";

        /// <summary>
        /// Returns a connection to the server database that is already open; the caller owns it and
        /// must close it.
        /// </summary>
        static SqlConnection getConnection()
        {
            SqlConnection conn = new SqlConnection(connection_string);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Runs a statement that returns no result set. When a connection is passed in, it must
        /// already be open, and it is closed and disposed here just like one opened internally, so
        /// the caller cannot reuse it afterwards.
        /// </summary>
        public static void ExecuteNonQuery(string SQL, List<SqlParameter> parameters = null, SqlConnection connection = null)
        {
            SqlConnection conn = connection ?? getConnection();
            SqlCommand comm = new SqlCommand(SQL, conn);

            SimpleLogger.Log(String.Format("Executing non-query '{0}' on {1}", SQL, conn.ConnectionString));

            // Each parameter's name and value is written to the log before it is attached.
            if (parameters != null) foreach (SqlParameter param in parameters)
            {
                SimpleLogger.Log(String.Format("Parameter: {0} Value: {1}", param.ParameterName, param.Value));
                comm.Parameters.Add(param);
            }

            comm.ExecuteNonQuery();

            // Clearing detaches the SqlParameter objects from this command. A SqlParameter can
            // belong to only one command's collection at a time, so without this step, adding the
            // same list to the next command would throw.
            comm.Parameters.Clear();

            comm.Dispose();

            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Runs a query and calls onRead once per row, on the calling thread, with the reader
        /// positioned on that row. Callers that assign a captured variable in onRead therefore keep
        /// the value from the last row.
        /// </summary>
        public static void ExecuteReader(string SQL, ReaderEvent onRead, List<SqlParameter> parameters = null)
        {
            SqlConnection conn = getConnection();
            SqlCommand comm = new SqlCommand(SQL, conn);

            SimpleLogger.Log(String.Format("Executing query '{0}' on {1}", SQL, conn.ConnectionString));

            if (parameters != null) foreach (SqlParameter param in parameters)
                {
                    comm.Parameters.Add(param);
                }

            SqlDataReader read = comm.ExecuteReader();

            while (read.Read())
            {
                onRead.Invoke(read);
            }

            read.Close();
            read.Dispose();

            // Detached for the same reason as in ExecuteNonQuery, so callers can pass the same
            // list to a later call.
            comm.Parameters.Clear();

            comm.Dispose();

            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// Picks a local SQL Server instance from the InstalledInstances registry value. The
        /// default instance wins and yields the machine name followed by a backslash; otherwise the
        /// last named instance listed is used. On host PC1, [SQLEXPRESS, MSSQLSERVER] gives PC1\,
        /// [A, B] gives PC1\B, and an empty list gives an empty string.
        /// </summary>
        public static string GetLocalInstance()
        {
            SimpleLogger.Log("Getting local SQL Server instance...");
            RegistryKey instSub;
            RegistryKey instances = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server");
            string[] instNames;
            string sqlInstName;
            string sqlSrvInst;

            sqlSrvInst = "";
            sqlInstName = "";
            instNames = (string[])instances.GetValue("InstalledInstances");

            foreach (string sqlInst in instNames)
            {
                // Matches the default instance name case-insensitively; break ends the scan so
                // that later named instances cannot replace it.
                if (String.Compare(sqlInst, "mssqlserver", true) == 0)
                {
                    sqlInstName = System.Environment.MachineName + @"\";
                    SimpleLogger.Log("Using SQL Instance: " + sqlInstName);
                    break;
                }
                else
                {
                    sqlSrvInst = System.Environment.MachineName + @"\" + sqlInst;
                    SimpleLogger.Log("Identified SQL instance: " + sqlSrvInst);
                }
            }

            // No default instance was found, so this falls back to the last named instance seen,
            // which is empty if there were none.
            if (sqlInstName == "")
            {
                sqlInstName = sqlSrvInst;
                SimpleLogger.Log("Using SQL instance: " + sqlInstName);
            }

            return sqlInstName;
        }

        /// <summary>
        /// Reports whether the local instance is an Express edition by connecting through SMO and
        /// reading Edition. When no instance name is found, it returns true without connecting.
        /// </summary>
        public static bool IsSqlServerExpressEdition()
        {
            SimpleLogger.Log("Checking SQL Server edition...");

            string SQLInstance = GetLocalInstance();

            if (SQLInstance == "")
            {
                SimpleLogger.Log("Unable to get SQL Server instance name!");
                return true;
            }

            // The default instance comes back as the machine name plus a backslash. SMO addresses
            // it by the machine name alone, so the backslash is removed.
            if (SQLInstance.EndsWith(@"\"))
            {
                SQLInstance = SQLInstance.Substring(0, SQLInstance.Length - 1);
            }

            SimpleLogger.Log("Instance: " + SQLInstance);
            var srv = new Microsoft.SqlServer.Management.Smo.Server(SQLInstance);
            SimpleLogger.Log("Edition: " + srv.Edition);
            // Lower-casing makes the check case-insensitive, so an edition string containing
            // Express matches.
            return srv.Edition.ToLower().Contains("express");
        }

        /// <summary>
        /// Resolves the mobile ID once: first from this machine's Workstations row, otherwise from
        /// the remote GetMobileID method. The value is stored in _mobileID and in GlobalStore as
        /// MobileID, and later calls return the cached value without querying.
        /// </summary>
        public static string GenerateMobileID()
        {
            if(_mobileID == "")
            {
                string mobileId = "";

                // lookup workstation row
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("cWorkStation", Environment.MachineName.Trim()));

                // If several rows match the machine name, the last row read wins.
                ExecuteReader("SELECT cMobileId FROM Workstations WHERE cWorkstationName=@cWorkStation", x =>
                {
                    mobileId = x.GetString(0);
                }, parameters);

                // If there is no row, or cMobileId is empty, control falls through to the remote
                // call.
                if (string.IsNullOrEmpty(mobileId))
                {
                    mobileId = Helpers.ODataManager.InvokeMethod(Settings.AppURI + "/Remote/GetMobileID");
                }

                // If the remote call also yields an empty string, the cache stays empty and the
                // next call tries again.
                _mobileID = mobileId;
                GlobalStore.SetValue("MobileID", _mobileID);
            }
            
            SimpleLogger.Log(String.Format("GenerateMobileID() MobileID: {0}", _mobileID));
            return _mobileID;
        }

        /// <summary>
        /// Ensures an active, undeleted Workstations row exists for this machine and user, and
        /// returns its nWorkstationUID through nWorkUID. An existing row gets its checkout time and
        /// user name updated. Otherwise the insert procedure runs on the server database and, when
        /// GlobalStore holds SqlInstance, also on the local METMOBILE database. The UID is then
        /// re-read from the server database. Every path that completes returns true; failures
        /// surface as exceptions.
        /// </summary>
        public static bool UpsertWorkStation(ref long nWorkUID)
        {
            // create list of sql parameters
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("cWorkStation", Environment.MachineName.Trim()));
            parameters.Add(new SqlParameter("cUsername", Environment.UserName));
            parameters.Add(new SqlParameter("tCheckoutTime", DateTime.UtcNow));

            // lookup workstation row
            long nExistingWorkUID = 0;
            string SelectWorkstations = "SELECT nWorkstationUID FROM Workstations WHERE cWorkstationName=@cWorkStation AND lDeleted = 0 AND lActive <> 0";
            // The UID column is read as a decimal and converted through its string form. TryParse
            // leaves 0 if that string is not a whole number (for example 12.00 from a scaled
            // column), which sends control to the insert branch.
            ExecuteReader(SelectWorkstations, reader =>
            {
                long.TryParse(reader.GetDecimal(0).ToString(), out nExistingWorkUID);
            }, parameters);

            // UID is appended after the lookup so that it holds the value found. The same list,
            // extra entries included, is passed to every later statement.
            parameters.Add((new SqlParameter("UID", nExistingWorkUID)));

            // does the workstation row exist
            if (nExistingWorkUID > 0)
            {
                SimpleLogger.Log("Updating workstation record...");

                // update the existing workstation
                string UpdateWorkstations = "UPDATE [dbo].[Workstations] SET tCheckOutDate=@tCheckOutTime, cUserName=@cUsername WHERE nWorkStationUID=@UID";
                ExecuteNonQuery(UpdateWorkstations, parameters);
            }
            else
            {
                SimpleLogger.Log("No existing workstation record - creating one...");

                // setup up parameters for workstation creation
                var mobileID = GlobalStore.GetValue("MobileID");
                parameters.Add(new SqlParameter("nServerNumber", Settings.nServerUID));
                parameters.Add(new SqlParameter("cMobileId", mobileID));

                // database the four stored procedures required, and get the UID for the new workstation created
                SimpleLogger.Log("UpsertWorkstation - updating server database...");
                // The quoted empty strings and 'Mobile' are fixed positional arguments of the
                // procedure; only the named parameters vary.
                string executeUpsert = "EXEC spl_Workstations_INSERT @cWorkStation,@nServerNumber,@cUsername,@cMobileId,'','Mobile','','','',@tCheckoutTime";
                ExecuteNonQuery(executeUpsert, parameters);

                SimpleLogger.Log("UpsertWorkstation - updating mobile database...");
                // SqlInstance may end with a backslash, as GetLocalInstance returns for a default
                // instance. Stripping it turns PC1\ into PC1 for Data Source.
                string clientSqlInstance = GlobalStore.GetValue("SqlInstance") as string;
                if (clientSqlInstance != null)
                {
                    if (clientSqlInstance.EndsWith(@"\"))
                    {
                        clientSqlInstance = clientSqlInstance.Substring(0, clientSqlInstance.Length - 1);
                    }

                    using (SqlConnection clientDb = new SqlConnection("Data Source=" + clientSqlInstance + "; Initial Catalog=METMOBILE; Integrated Security=SSPI;"))
                    {
                        SimpleLogger.Log(string.Format("Mobile database: {0}", clientDb.ConnectionString));

                        clientDb.Open();
                        // ExecuteNonQuery closes and disposes clientDb itself; the second Dispose
                        // from the using block is harmless for SqlConnection.
                        ExecuteNonQuery(executeUpsert, parameters, clientDb);
                    }
                }
            }

            // fetch the UID of the workstation inserted
            SimpleLogger.Log("UpsertWorkstation - getting UID...");
            // Re-runs the lookup on the server database so that the inserted row's UID is
            // returned. If no row matches, nExistingWorkUID keeps its earlier value, which is 0 on
            // the insert path.
            ExecuteReader(SelectWorkstations, reader =>
            {
                long.TryParse(reader.GetDecimal(0).ToString(), out nExistingWorkUID);
            }, parameters);
            nWorkUID = nExistingWorkUID;

            SimpleLogger.Log(string.Format("UpsertWorkstation - UID: {0}", nWorkUID));

            return true;
        }

        /// <summary>
        /// Inserts a Servers row into the local METMOBILE database only; the server database is not
        /// touched. If GlobalStore has no SqlInstance, nothing is written, yet true is still
        /// returned.
        /// </summary>
        public static bool CreateServerRecord(string workstationID)
        {
            // create list of sql parameters
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("nServerUID", Settings.nServerUID));
            if (String.IsNullOrEmpty(workstationID))
            {
                // Note: for backward compatibility, if the workstation ID is absent, use the server UID for server number
                parameters.Add(new SqlParameter("nServerNumber", Settings.nServerUID));
            }
            else
            {
                parameters.Add(new SqlParameter("nServerNumber", workstationID));
            }

            SimpleLogger.Log("CreateServerRecord - updating mobile database...");
            string executeInsert = "INSERT INTO [Servers] (nServerUID, nServerNumber, cServerName, cStatus) VALUES(@nServerUID,@nServerNumber,'MET/TEAM','Active')";
            string clientSqlInstance = GlobalStore.GetValue("SqlInstance") as string;
            if (clientSqlInstance != null)
            {
                if (clientSqlInstance.EndsWith(@"\"))
                {
                    clientSqlInstance = clientSqlInstance.Substring(0, clientSqlInstance.Length - 1);
                }

                using (SqlConnection clientDb = new SqlConnection("Data Source=" + clientSqlInstance + "; Initial Catalog=METMOBILE; Integrated Security=SSPI;"))
                {
                    SimpleLogger.Log(string.Format("Mobile database: {0}", clientDb.ConnectionString));

                    clientDb.Open();
                    ExecuteNonQuery(executeInsert, parameters, clientDb);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the cWorkstationID of this machine's active, undeleted Workstations row, or an
        /// empty string if there is none. With several matching rows, the last one read wins.
        /// </summary>
        public static string GetExistingWorkstationID()
        {
            // lookup workstation row
            string SelectWorkstations = "SELECT cWorkstationID FROM Workstations WHERE cWorkstationName=@cWorkStation AND lDeleted = 0 AND lActive <> 0";
            string cExistingWorkstationID = "";
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("cWorkStation", Environment.MachineName.Trim()));

            SimpleLogger.Log("GetExistingWorkstationID - getting WorkstationID...");
            ExecuteReader(SelectWorkstations, reader =>
            {
                cExistingWorkstationID = reader.GetString(0);
            }, parameters);

            SimpleLogger.Log(string.Format("UpsertWorkstation - WorkstationID: {0}", cExistingWorkstationID));

            return cExistingWorkstationID;
        }

        /// <summary>
        /// Assigns the package history row to the workstation UID on the server database. Returns
        /// true regardless of how many rows were updated.
        /// </summary>
        public static bool CreateNewPackage(long nWorkUID, decimal nPackageHistoryUID)
        {
            // create list of sql parameters
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("nWorkUID", nWorkUID));
            parameters.Add(new SqlParameter("nPackageHistoryUID", nPackageHistoryUID));

            // create package row
            string executePackageHistory = "UPDATE PackageHistory SET nWorkstationUID=@nWorkUID WHERE nPackageHistoryUID=@nPackageHistoryUID";
            ExecuteNonQuery(executePackageHistory, parameters);

            return true;
        }

        /// <summary>
        /// Checks whether the package named by the TransactionUID setting has an active, undeleted
        /// PackageHistory row that was exported or has type 6 or higher. retcode gets that row's
        /// nPackageType, or 0 when no row matches. For example, a type 7 row with no export date
        /// gives true and 7, while a type 2 row with no export date gives false and 0.
        /// </summary>
        public static bool IsDataSetCreated(out int retcode)
        {
            int packageType = 0;
            bool result = false;
            decimal packageUID = Settings.nPackageUID;

            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("nPackageHistoryUID", packageUID));

            SimpleLogger.Log(string.Format("Checking package {0}...", packageUID));
            string selectPackage = "SELECT TOP 1 nPackageType FROM PackageHistory WHERE nPackageHistoryUID=@nPackageHistoryUID AND (tExportDate IS NOT NULL OR nPackageType >= 6) AND lActive <> 0 AND lDeleted = 0";
            ExecuteReader(selectPackage, x =>
            {
                SimpleLogger.Log("Found a PackageHistory record that meets the criteria!");
                // Reading through GetValue and then parsing the string accepts any numeric column
                // type. A value that does not parse as an int leaves packageType at 0 while result
                // is still true.
                int.TryParse(x.GetValue(0).ToString(), out packageType);
                result = true;
            }, parameters);
            
            retcode = packageType;
            return result;
        }

        /// <summary>
        /// Cuts a version banner down to its product name: first the text before the first hyphen,
        /// then the text before the first parenthesis. Each cut also drops the character just
        /// before the marker, which is expected to be a space. For example, X 2019 (RTM) -
        /// 15.0.2000.5 becomes X 2019 (RTM) and then X 2019. A banner with no hyphen, or one
        /// starting with a hyphen, makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static string ParseSQLServerVersion(string version)
        {
            string sqlproductversion = version.Substring(0, (version.IndexOf("-") - 1)).Trim();
            // A parenthesis at index 0 is not cut, because cutting before it would leave nothing.
            if (sqlproductversion.IndexOf("(") > 0)
            {
                sqlproductversion = sqlproductversion.Substring(0, (sqlproductversion.IndexOf("(") - 1)).Trim();
            }

            return sqlproductversion;
        }
    }
}
