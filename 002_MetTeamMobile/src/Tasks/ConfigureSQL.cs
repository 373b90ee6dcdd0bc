/*
 * Creates the METMOBILE database on the local instance by restoring the backup whose path is
 * stored in "backedUpDatabasePath", then adjusts its SystemDefaults rows for this machine. Execute
 * runs CREATE and RESTORE against master, deletes the backup file and records "newDbName" for
 * ConfigureMetTeam. It then reconnects to METMOBILE to set the report directories under the
 * website folder, and when MET/CAL is not licensed, it removes METCAL from the mobile license
 * list. RollBack forces other connections off METMOBILE, drops the database and deletes its
 * remaining data file, retrying on failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MetTeam_Mobile.Helpers;
using System.IO;
using System.Threading;

namespace MetTeam_Mobile.Tasks
{
    class ConfigureSQL : Procedure
    {
        /// <summary>
        /// RollBack also uses this as the parameter value when it looks up the database's data
        /// file; the SQL text elsewhere spells the name out.
        /// </summary>
        internal const string database_name = "METMOBILE";

        /// <summary>
        /// The flag changes only the label; Execute and RollBack do the same work whatever its
        /// value.
        /// </summary>
        public ConfigureSQL() : base(Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_TASK_CLEANSQL : Lang.MOBILE_TASK_CONFIGURESQL)
        { 
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("ConfigureSQL - Execute()");
            // Any exception after the early checks is logged and reported as a failure of this
            // step.
            try
            {
                var dBakPath = GlobalStore.GetValue("backedUpDatabasePath") as string;

                if (string.IsNullOrEmpty(dBakPath))
                {
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_SAVE_FILE);
                }

                SimpleLogger.Log("Backup File location = " + dBakPath);

                var sqlserver_instance = GlobalStore.GetValue("SqlInstance") as string;

                if (sqlserver_instance == null)
                {
                    SimpleLogger.Log("No valid SQL Server found.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_SQL_2008);
                }
                // remove trailing slash from the instance name.

                if (sqlserver_instance.EndsWith("/"))
                {
                    // "PC\SQLEXPRESS/" becomes "PC\SQLEXPRESS"; only one trailing forward slash is
                    // removed.
                    sqlserver_instance = sqlserver_instance.Remove(sqlserver_instance.Length - 1, 1);
                }
                SimpleLogger.Log("Using SQL Instance " + sqlserver_instance);

                SqlConnection sqlConn = new SqlConnection("Data Source=" + sqlserver_instance + "; Initial Catalog=master; Integrated Security=SSPI;");
                using (sqlConn)
                {
                    sqlConn.Open();

                    SimpleLogger.Log("Creating blank database.");
                    // The blank database is created first and then overwritten by the restore;
                    // WITH REPLACE lets the restore write over it even though it already exists.
                    var sqlcmnd = new SqlCommand("CREATE DATABASE METMOBILE", sqlConn);
                    sqlcmnd.ExecuteNonQuery();
                    sqlcmnd.Dispose();
                    SimpleLogger.Log("Restoring database.");
                    var sql = @"RESTORE DATABASE METMOBILE FROM DISK = @backupPath WITH REPLACE";
                    SqlCommand sqlCommand = new SqlCommand(sql, sqlConn);
                    sqlCommand.Parameters.AddWithValue("@backupPath", dBakPath);
                    // CommandTimeout is measured in seconds, so this gives the restore more than
                    // 1,000 days before the client times out.
                    sqlCommand.CommandTimeout = 90000000;
                    sqlCommand.ExecuteNonQuery(); 
                    sqlCommand.Dispose(); 
                    SimpleLogger.Log("Finished database restoration process!");
                    sqlConn.Close();
                }

                // delete the clean backup since it is no longer needed
                File.Delete(dBakPath);

                // Reached only after the restore succeeded and the backup file was deleted. The
                // value is set before the website check, so it is stored even if that check then
                // fails the step.
                GlobalStore.SetValue("newDbName", database_name);

                string websitePath = (GlobalStore.GetValue("WebSiteFolderPath") ?? "").ToString();
                if (string.IsNullOrEmpty(websitePath))
                {
                    SimpleLogger.Log("Error. Cannot find local path to website directory. Cannot update database settings.");
                    // Thrown rather than returned so that the catch below logs it and reports its
                    // message as the failure.
                    throw new Exception(Lang.MOBILE_ERROR_NO_WEBSITE_DIRECTORY);
                }

                SimpleLogger.Log("Connecting to local database...");
                SqlConnection newConn = new SqlConnection("Data Source=" + sqlserver_instance + "; Initial Catalog=METMOBILE; Integrated Security=SSPI;");
                using (newConn)
                {
                    newConn.Open();

                    SimpleLogger.Log("Updating system defaults...");
                    string sqlstr = "UPDATE [SystemDefaults] SET cValue=@value WHERE cProperty='Reports - Default Reports directory'";
                    using (SqlCommand command = new SqlCommand(sqlstr, newConn))
                    {
                        // With websitePath C:\Sites\Mobile, the stored value is
                        // C:\Sites\Mobile\Reporting\Reports; the next update writes
                        // ...\Reporting\System in the same way.
                        command.Parameters.AddWithValue("@value", Path.Combine(websitePath, @"Reporting\Reports"));
                        command.ExecuteNonQuery();
                    }

                    sqlstr = "UPDATE [SystemDefaults] SET cValue=@value WHERE cProperty='Reports - Default System directory'";
                    using (SqlCommand command = new SqlCommand(sqlstr, newConn))
                    {
                        command.Parameters.AddWithValue("@value", Path.Combine(websitePath, @"Reporting\System"));
                        command.ExecuteNonQuery();
                    }

                    // A missing flag counts as false through the "false" fallback, so the license
                    // removal runs; Convert.ToBoolean accepts "True" or "False" text in any case.
                    var isLicensedForMetCal = Convert.ToBoolean((GlobalStore.GetValue("METCAL_ENABLED") ?? "false").ToString());

                    if (!isLicensedForMetCal)
                    {
                        SimpleLogger.Log("Removing MET/CAL license...");
                        sqlstr = "SELECT cValue FROM [SystemDefaults] WHERE cProperty='Mobile Licenses'";
                        string licList = "";
                        using (SqlCommand command = new SqlCommand(sqlstr, newConn))
                        {
                            licList = command.ExecuteScalar().ToString();
                        }

                        SimpleLogger.Log("Setting: " + licList);
                        // Removes every occurrence of METCAL as a substring and leaves any
                        // separators, so "X;METCAL;Y" becomes "X;;Y".
                        licList = licList.Replace("METCAL", "");
                        SimpleLogger.Log("New setting: " + licList);

                        sqlstr = "UPDATE [SystemDefaults] SET cValue=@value WHERE cProperty='Mobile Licenses'";
                        using (SqlCommand command = new SqlCommand(sqlstr, newConn))
                        {
                            command.Parameters.AddWithValue("@value", licList);
                            command.ExecuteNonQuery();
                        }
                    }
                    newConn.Close();
                }


            }
            catch (Exception ex)
            {
                SimpleLogger.Log(ex);
                // a failed restore or settings update leaves the database unusable, so end the setup operation.
                return new ActionResultToken(false, ex.Message);
            }
            return new ActionResultToken(true);
        }

        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("ConfigureSQL - Rollback()");

            var builder = new SqlConnectionStringBuilder(Settings.WebConfig);
            builder.InitialCatalog = "master";
            
            // The pre-decrement makes the first test 9 > 0, so at most nine attempts are made, 500
            // ms apart.
            int retryCount = 10;
            while(--retryCount > 0) {
                try
                {
                    // Uses the Web.config connection settings with master as the catalog, not the
                    // "SqlInstance" value that Execute used.
                    using (var sqlConn = new SqlConnection(builder.ToString()))
                    {
                        sqlConn.Open();

                        // Disconnect users from datbase
                        string sql = "ALTER DATABASE METMOBILE SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                        // SINGLE_USER WITH ROLLBACK IMMEDIATE rolls back and disconnects other
                        // sessions, so open connections do not block the DROP below.
                        SqlCommand command = new SqlCommand(sql, sqlConn);
                        command.ExecuteNonQuery();

                        // Drop the database
                        sql = "DROP DATABASE METMOBILE";
                        SqlCommand drop = new SqlCommand(sql, sqlConn);
                        drop.ExecuteNonQuery();

                        // Delete any lingering MDF file
                        string query = "SELECT TOP 1 physical_name FROM sys.master_files WHERE database_id = (SELECT DB_ID(@dbName)) AND [type] = 0";
                        // After the drop, looks up the data file (type 0) for METMOBILE through
                        // SQLHelper and deletes it if that path still exists on disk.
                        SQLHelper.ExecuteReader(query, (reader) =>
                        {
                            var mdfPath = reader.GetString(0);
                            if (File.Exists(mdfPath))
                            {
                                File.Delete(mdfPath);
                            }
                        }, new List<SqlParameter> {
                            new SqlParameter("dbName", ConfigureSQL.database_name)
                        });

                        sqlConn.Close();
                    }
                    SimpleLogger.Log("Successfully removed DATABASE METMOBILE");
                } catch
                {
                    // Any exception from the open, the ALTER, the DROP or the file cleanup lands
                    // here and leads to another attempt after half a second.
                    SimpleLogger.Log("Couldn't remove database METMOBILE. Trying again.");
                    Thread.Sleep(500);
                    continue;
                }
                break;
            }
            SimpleLogger.Log("Finished cleaning up database!");
            // Success is returned once the loop ends, whether it ended by break or by running out
            // of attempts.
            return new ActionResultToken(true);
        }
    }
}
