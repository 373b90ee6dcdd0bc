using System;
using System.Data.SqlClient;
using System.IO;
using MetTeam_Mobile.Helpers;
using System.Threading;

namespace MetTeam_Mobile.Tasks
{
    /// <summary>
    /// In this task, we are going to assume that everything has been verified and confirmed ready
    /// to go. We need to prepare the check in process by doing the following:
    /// 1) Copy the MET/TEAM database to the PackageHistory's shared directory path as a SQL Backup file.
    /// 2) Once the database is copied, delete the source (there should only be a single copy of the database on the network.
    ///    All other installations, mobile or otherwise, reference the new database.
    /// 3) Initiate and poll the check in progress - once the process appears to be done (via an ODATA poll), continue.
    /// </summary>
    internal class UploadDatabase : Procedure
    {
        public UploadDatabase() : base(Lang.MOBILE_TASK_UPLOAD_DATABASE) { }

        /// <summary>
        /// Nothing to do on check-out: the upload runs only in check-in mode, where DoAction calls RollBack.
        /// </summary>
        protected override ActionResultToken Execute()
        {
            return new ActionResultToken(true);
        }

        /// <summary>
        /// The check-in work lives in RollBack: back up the local database, copy it to the check-in
        /// share as "&lt;CheckOutPackageUID&gt;.bak", start check-in on the server and poll until
        /// it reports an outcome.
        /// </summary>
        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("UploadDatabase - Rollback()");

            SimpleLogger.Log("Beginning database upload sequence.");

            // Grab the Database Path & Package UId
            string databasePath = Settings.CheckInDirectory;
            string packageUId = Settings.CheckOutPackageUID.ToString();
            string workstationName = Environment.MachineName;

            // Check if we have a trailing backslash...
            if (!databasePath.EndsWith("\\"))
            {
                databasePath = databasePath + "\\";
            }

            // Determine the relative UNC path
            databasePath = databasePath + packageUId + ".bak";

            SimpleLogger.Log("Relative UNC path determined to be " + databasePath);
            // This should be a SQL connection string
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(Settings.WebConfig);

            SimpleLogger.Log("Creating connection string to database...");

            // Worried about the file actually existing, so we'll create the directory beforehand
            try
            {
                // A failure here is only logged; the later File.Exists check after the copy is
                // what decides failure.
                Directory.CreateDirectory(Settings.CheckInDirectory);
            }
            catch (Exception e)
            {
                SimpleLogger.Log(e);
            }

            string backedUpFilePath = CopyDatabase("METMOBILE", Settings.nPackageUID);
            SimpleLogger.Log("Copying database to " + databasePath);
            // An existing file at the destination, such as a backup left by an earlier attempt,
            // is overwritten by the new one.
            File.Copy(backedUpFilePath, databasePath, true);

            SimpleLogger.Log("Deleting " + backedUpFilePath);
            // Try to delete the database - we've already completed a check in
            File.Delete(backedUpFilePath);

            // Validate that the database was copied over
            if (!File.Exists(databasePath))
            {
                SimpleLogger.Log("Failed to copy backup file.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_COPY);
            }

            // Now the fun part, do an http poll
            string responseId = null;
            string uri = Settings.ParentURI + "/Remote/CheckIn/?name=" + packageUId + ".bak&encKey=" + Settings.EncUserKey + "&metCalKey=" + Settings.MetCalKey + "&workstationName=" + workstationName + "&outPackageUid=" + Settings.CheckOutPackageUID + "&inPackageUid=" + Settings.nPackageUID;

            SimpleLogger.Log("Initiating Check In on server...");
            try
            {
                responseId = ODataManager.InvokeMethod(uri);
            }
            catch (Exception ex)
            {
                const string errTag = "   [ODATA] ";
                SimpleLogger.Log(errTag + "Error invoking OData Check-In");
                SimpleLogger.Log(errTag + "URI: " + Settings.ParentURI + "/Remote/CheckIn/");
                SimpleLogger.Log(errTag + "Result: " + (responseId ?? "[none]"));
                SimpleLogger.Log(errTag + "Error message: " + ex.Message);
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_ACCESS_SERVER);
            }

            // An empty reply or "0" means the server did not start check-in.
            if (string.IsNullOrEmpty(responseId) || responseId == "0")
            {
                SimpleLogger.Log("Failed to access the MET/TEAM server to do ODATA things. Aborting install.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_ACCESS_SERVER);
            }

            decimal checkOutPackageUId = 0;

            // A non-numeric reply is treated as the server's error text and appended to the
            // message shown.
            if(decimal.TryParse(responseId, out checkOutPackageUId) == false)
            {
                // There has to be a problem with the database - let's jettison.
                SimpleLogger.Log("There was an error checking in. The details: " + responseId);
                return new ActionResultToken(false, Lang.MOBILE_ERROR_DATA_TRANSFER_FAILED + " " + responseId);

            }
            SimpleLogger.Log("Initiated Check In process on server. Checking status...");

            
            // Polls once a second with no time limit: 1 ends the loop, -1 to -4 fail, and any
            // other value, including unparseable text read as 0, keeps waiting.
            while(true)
            {
                // A certain answer indicates the completion of the check in process
                string status = ODataManager.InvokeMethod(Settings.ParentURI + "/Remote/IsCheckInComplete/?workstationName=" + workstationName + "&nPackageUid=" + responseId);

                int result = 0;

                Int32.TryParse(status, out result);

                if (result == -1)
                {
                    SimpleLogger.Log("There was a problem during the Check-In process. Please review the MET/TEAM logs.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_ACCESS_SERVER);
                }
                if (result == -2)
                {
                    SimpleLogger.Log("Failed to release the MET/CAL License.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_MET_CAL_LICENSE_ERROR);
                }
                if (result == -3 || result == -4)
                {
                    SimpleLogger.Log("Data transfer failure");
                    // Grab any messages associated with a package writer log
                    string message = null;

                    string failureMessageUri = Settings.ParentURI + "/Remote/GetCheckInFailureMessage/?nPackageUid=" + responseId;

                    try
                    {
                        message = ODataManager.InvokeMethod(failureMessageUri);
                    }
                    catch (Exception)
                    {
                        message = "Unable to retrieve failure message.";
                    }

                    // -3 is reported as data transfer issues and -4 as a failure; both stop the
                    // check-in with the server's message.
                    if (result == -3)
                    {
                        // A warning
                        return new ActionResultToken(false, string.Format(Lang.MOBILE_ERROR_DATA_TRANSFER_ISSUES, message));
                    }
                    // data transfer failure
                    return new ActionResultToken(false, string.Format(Lang.MOBILE_ERROR_DATA_TRANSFER_FAILED, message));
                }
                if(result == 1)
                {
                    break;
                }
                Thread.Sleep(1000);
            }

            return new ActionResultToken(true, null);
        }

        /// <summary>
        /// This method backs up the specified database next to its data file on the users machine,
        /// for the sake of moving.
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="packageHistoryUID"></param>
        /// <returns></returns>
        private static string CopyDatabase(string dbName, decimal packageHistoryUID)
        {
            SimpleLogger.Log("Copying database...");

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Settings.WebConfig);

            string backupName = packageHistoryUID + "";
            string backupPath = "";

            using (SqlConnection conn = new SqlConnection(builder.ToString()))
            {
                conn.Open();

                // Grab the base path from the system master information
                string selectQuery = "SELECT TOP 1 physical_name FROM sys.master_files WHERE database_id = (SELECT DB_ID(@dbName)) AND [type] = 0";
                string locationFound = "";

                SimpleLogger.Log("Executing this statement: " + selectQuery);


                using (SqlCommand comm = new SqlCommand(selectQuery, conn))
                {
                    comm.Parameters.Add(new SqlParameter("dbName", dbName));


                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        locationFound = reader[0].ToString();
                        SimpleLogger.Log("Found location: " + locationFound);
                    }


                    comm.Parameters.Clear();
                    reader.Close();
                    reader.Dispose();
                }

                backupPath = locationFound.Substring(0, locationFound.LastIndexOf('\\') + 1);

                backupPath = backupPath + backupName + ".bak";

                SimpleLogger.Log("Backup location determined to be: " + backupPath);


                SimpleLogger.Log("Backing up new database to disk");
                // CommandTimeout 0 means no time limit, since a large database can take longer
                // than the default 30 seconds to back up.
                selectQuery = "BACKUP DATABASE @dbName TO DISK = @backupPath";

                using (SqlCommand comm = new SqlCommand(selectQuery, conn))
                {
                    comm.Parameters.Add(new SqlParameter("@dbName", dbName));
                    comm.Parameters.Add(new SqlParameter("@backupPath", backupPath));
                    comm.CommandTimeout = 0;
                    comm.ExecuteNonQuery();
                }

                conn.Close();
            }

            SimpleLogger.Log("Finished copying database.");

            return backupPath;
        }
    }
}
