/*
 * Checks the local SQL Server setup before the mobile database is created. Execute first scans the
 * registry for a client version that matches one of three approved prefixes. It then makes sure
 * the SQLBrowser service is running, and asks the user to retry or cancel when starting it fails.
 * Next it stores the local instance name in GlobalStore under "SqlInstance" for later steps.
 * Unless Settings.CHECK_IN_DIRECTIVE is set, it also connects to master, requires the server
 * version to equal the stored "ServerSQLVersion", and asks before dropping an existing METMOBILE
 * database.
 */
using System;
using System.Data.SqlClient;
using System.ServiceProcess;
using Microsoft.Win32;
using MetTeam_Mobile.Helpers;
using System.Windows.Forms;

namespace MetTeam_Mobile.Tasks
{
    class CheckSQL : Procedure
    {
        public CheckSQL() : base(Lang.MOBILE_TASK_CHECKSQL)
        {
        }

        /// <summary>
        /// Scans every installed service and matches ServiceName exactly with ==, so case must
        /// match; returns null when no service matches.
        /// </summary>
        private ServiceController GetService(string serviceName)
        {
            ServiceController[] scServices;
            scServices = ServiceController.GetServices();
            foreach (ServiceController scTemp in scServices)
            {
                if (scTemp.ServiceName == serviceName)
                {
                    return scTemp;
                }
            }
            return null;
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("CheckSQL - Execute()");

            RegistryKey rk = Registry.LocalMachine;

            // These are matched as prefixes of the CurrentVersion value, so "11.0.2100.60" is
            // accepted through "11.0" while "10.0.1600.22" matches none of them.
            string[] validSQLVersions = new string[] {
                "10.50", // SQL Server 2008 R2
                "11.0", // SQL Server 2012
                "12.0", // SQL Server 2014
            };

            RegistryKey SQLServer = rk.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server");

            // If the SQL Server root key is absent, there is no SQL Server to check.
            if (SQLServer == null)
            {
                SimpleLogger.Log("Couldn't find an approved version of SQL Server");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_SQL_FOUND);
            }
            string[] version_subkeys = SQLServer.GetSubKeyNames();

            bool foundValidSQLServer = false;

            // Every subkey is examined even after a match, because the break below only leaves the
            // inner prefix loop; each version found is logged.
            foreach (string key in version_subkeys)
            {
                int parsedKey;
                // Only purely numeric subkey names are followed; names containing letters or dots
                // fail int.TryParse and are skipped.
                if (!int.TryParse(key, out parsedKey))
                {
                    continue;
                }
                // The path is built again from the machine root rather than from SQLServer;
                // subkeys that lack the ClientSetup\CurrentVersion key are skipped.
                RegistryKey tempKey = rk.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\Tools\ClientSetup\CurrentVersion", key));
                if (tempKey == null)
                {
                    continue;
                }
                string version = tempKey.GetValue("CurrentVersion").ToString();

                SimpleLogger.Log("Found SQL Server version " + version);

                foreach (string validVersion in validSQLVersions)
                {
                    if (version.StartsWith(validVersion))
                    {
                        SimpleLogger.Log("Found an approved version of SQL Server!");
                        foundValidSQLServer = true;
                        break;
                    }
                }
            }

            if (!foundValidSQLServer)
            {
                SimpleLogger.Log("Couldn't find an approved version of SQL Server");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_SQL_FOUND);
            }

            // Reached only once an approved version was found; if no SQLBrowser service exists,
            // the step fails.
            ServiceController svc = GetService("SQLBrowser");

            if (svc == null)
            {
                SimpleLogger.Log("Failed to find SQL Server.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_SQL_2008);
            }

            // Starts at OK so that the loop below is entered whenever the service is not already
            // running.
            DialogResult dr = DialogResult.OK;

            // The loop runs until the service reports Running or the user cancels the prompt. If
            // Start() succeeds without throwing, the loop waits for the service to report Running
            // before it checks the status again.
            while (svc.Status != ServiceControllerStatus.Running && dr != DialogResult.Cancel)
             {
                SimpleLogger.Log("SQLBrowser service status: " + svc.Status.ToString());

                SimpleLogger.Log("Checking registry information for SQLBrowser service.");
                // Opened writable because the Start value may need to be changed below.
                RegistryKey svcKey = rk.OpenSubKey(@"SYSTEM\CurrentControlSet\services\SQLBrowser", true);

                int? status = svcKey.GetValue("Start") as int?;

                // A Start value of 4 is the Windows "disabled" start type, and it is switched to 2
                // (automatic) so that svc.Start() can succeed. If the write fails, the failure is
                // logged and the start attempt still goes ahead.
                if (status.HasValue && status == 4) {
                    try {
                        SimpleLogger.Log("SQLBrowser is disabled. Enabling the serivce.");
                        svcKey.SetValue("Start", 2, RegistryValueKind.DWord); // enable it
                    }
                    catch (Exception ex) {
                        SimpleLogger.Log("Exception occurred attempting to enable the service.");
                        SimpleLogger.Log(ex);
                    }
                    SimpleLogger.Log("Finished enabling the serivce.");
                }

                try
                {
                    SimpleLogger.Log("Starting SQLBrowser Service...");
                    svc.Start();
                    // WaitForStatus throws if Running is not reached within 30 seconds, which
                    // sends control to the prompt below like any other failure of Start.
                    svc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }
                catch(Exception ex)
                {
                    SimpleLogger.Log("Exception occurred attempting to start the service.");
                    SimpleLogger.Log(ex);
                    // OK repeats the whole enable-and-start pass, while Cancel ends the loop.
                    // Refresh makes the loop condition see the current status instead of a cached
                    // one.
                    dr = MessageBox.Show(Lang.MOBILE_APP_START_SQL_BROWSER, Lang.ATTENTION_TITLE, MessageBoxButtons.OKCancel);
                    SimpleLogger.Log("Updating the service status...");
                    svc.Refresh();
                    SimpleLogger.Log("SQLBrowser service status after prompt: " + svc.Status.ToString());
                }
            }
            if (dr == DialogResult.Cancel)
            {
                SimpleLogger.Log("User cancelled starting the service.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_SQL_BROWSER_SERVICE_NOT_STARTED);
            }
            // Stored even when CHECK_IN_DIRECTIVE skips the checks below; ConfigureSQL reads it
            // back as "SqlInstance".
            string SQLServerInstanceName = SQLHelper.GetLocalInstance();
            GlobalStore.SetValue("SqlInstance", SQLServerInstanceName);

            if (!Settings.CHECK_IN_DIRECTIVE)
            {
                // Takes credentials and other settings from Settings.WebConfig but overrides the
                // catalog and data source, so the query runs against master on the local instance.
                SqlConnection sqlConn = new SqlConnection(
                    new SqlConnectionStringBuilder(Settings.WebConfig)
                    {
                        InitialCatalog = "MASTER",
                        DataSource = SQLServerInstanceName
                    }.ToString()
                );
                using (sqlConn)
                {
                    sqlConn.Open();

                    SimpleLogger.Log("Querying version of SQL Server on the local machine...");

                    string strSql = @"SELECT @@version";

                    SqlCommand sqlCommand = new SqlCommand(strSql, sqlConn);
                    object obj = sqlCommand.ExecuteScalar();
                    sqlCommand.Dispose();

                    SimpleLogger.Log("SQL Server version: " + obj);

                    var trimmedResult = SQLHelper.ParseSQLServerVersion(obj.ToString());

                    SimpleLogger.Log("Trimmed version: " + trimmedResult);

                    string serverVersion = GlobalStore.GetValue("ServerSQLVersion").ToString();

                    SimpleLogger.Log("Comparing to server version: " + serverVersion);

                    // The parsed @@version text must equal the stored server version exactly under
                    // a case-sensitive string Equals; any difference ends the step, with both
                    // values in the message.
                    if (!trimmedResult.Equals(serverVersion))
                    {
                        SimpleLogger.Log("SQL Server versions do not match!! Cannot continue.");
                        return new ActionResultToken(false,
                            string.Format(Lang.MOBILE_ERROR_SQL_SERVER_VERSION_MISMATCH, serverVersion, trimmedResult));
                    }
                    // fall through to next part
                    var dbCheckCommand = new SqlCommand("SELECT * FROM sys.databases WHERE name = 'METMOBILE'", sqlConn);
                    // Any row returned for the name marks the database as present.
                    var dbExists = false;
                    using (var reader = dbCheckCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            dbExists = true;
                        }
                    }
                    if (dbExists)
                    {
                        // Yes drops METMOBILE so that the later CREATE DATABASE in ConfigureSQL
                        // can succeed; No fails the step and leaves the database in place.
                        DialogResult msgResult = MessageBox.Show(Lang.MOBILE_ERROR_EXISTING_DATABASE, Lang.ATTENTION_TITLE, MessageBoxButtons.YesNo);
                        if (msgResult == DialogResult.Yes)
                        {
                            var dropDb = new SqlCommand("DROP DATABASE METMOBILE", sqlConn);
                            dropDb.ExecuteNonQuery();
                        }
                        else
                        {
                            return new ActionResultToken(false, Lang.MOBILE_ERROR_COULD_NOT_DELETE_DATABASE);
                        }
                    }
                    sqlConn.Close();
                }
            }

            // Success is returned both after the checks pass and when CHECK_IN_DIRECTIVE skipped
            // them.
            return new ActionResultToken(true);
        }
    }
}
