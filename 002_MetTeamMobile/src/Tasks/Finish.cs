/*
 * Final installer step that records the workstation and package in the database, puts a desktop
 * shortcut to the local site, and asks the server to release the license. Execute needs
 * WebSiteFolderPath and localuri to be in GlobalStore already; it reads Settings for the
 * connection and package. Database failures abort the step, while a shortcut failure only shows a
 * message box. RollBack removes one shortcut file, and CloseMetTeamBrowsers kills windows whose
 * titles match.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MetTeam_Mobile.Helpers;
using System.Data.SqlClient;

namespace MetTeam_Mobile.Tasks
{
    class Finish : Procedure
    {
        /// <summary>
        /// The title depends on CHECK_IN_DIRECTIVE, giving either the uninstall or the install
        /// finish text.
        /// </summary>
        public Finish()
            : base((Settings.CHECK_IN_DIRECTIVE) ? Lang.MOBILE_TASK_FINISH_UNINSTALL :
                Lang.MOBILE_TASK_FINISH_INSTALL)
        { }

        /// <summary>
        /// Writes an INI-style internet shortcut file, with an icon entry only when the site folder
        /// path is known. The description argument is not written.
        /// </summary>
        private void createShortcut(string shortcutFile, string arguments, string description)
        {

            StringBuilder sb = new StringBuilder();

            // These lines go before the [InternetShortcut] section and are written whether or not
            // an icon is found.
            sb.AppendLine("[{dc840ad4-274d-4b8d-bd84-5c86609bb1bd}]");
            sb.AppendLine("Prop3=19,2");
            sb.AppendLine("[InternetShortcut]");

            // Set by DownloadMetTeam after a full extraction; when it is missing, the shortcut is
            // still written, just without an icon.
            String pFolder = GlobalStore.GetValue("WebSiteFolderPath") as string;

            if (pFolder == null)
            {
                SimpleLogger.Log("****** ERROR - Cannot access or derive the website project path. Cannot create custom icon.");
            }
            else
            {
                // Ensures a separator before the icon path is appended.
                if (!pFolder.EndsWith("\\")) pFolder += "\\";

                SimpleLogger.Log("Derrived project base path as " + pFolder + ". Generating icon location...'");

                string icoPath = "Content\\images\\icons\\metTEAM_mobile_32.ico";
                string icoFile = pFolder + icoPath;

                SimpleLogger.Log("Icon location determined to be " + icoFile);
                sb.AppendLine(string.Format("IconFile={0}", icoFile));
                sb.AppendLine(string.Format("IconIndex={0}", 0));
            }

            sb.AppendLine(string.Format("URL={0}", arguments)); // *arguments* is the address the shortcut will route too.

            SimpleLogger.Log("Shortcut file:" + shortcutFile);
            SimpleLogger.Log("Shortcut content:" + sb.ToString());

            // Overwrites any existing file at this path.
            File.WriteAllText(shortcutFile, sb.ToString());
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("Finish - Execute()");


            SimpleLogger.Log("Saving Check-Out to MET/TEAM database.");

            // An empty or null connection string aborts the step before any database call.
            var connection = Settings.WebConfig;

            if (string.IsNullOrEmpty(connection))
            {
                SimpleLogger.Log("Failed to connect to the MET/TEAM Database.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_CONNECTION);
            }

            // Any existing workstation ID is passed to the server-record insert.
            var existingID = MetTeam_Mobile.Helpers.SQLHelper.GetExistingWorkstationID();

            SimpleLogger.Log("Creating a Server record in mobile database...");

            if (!MetTeam_Mobile.Helpers.SQLHelper.CreateServerRecord(existingID))
            {
                SimpleLogger.Log("Failed to create a server record.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILURE_RESERVING_LICENSE);
            }


            // Starts at 0 and is filled in by UpsertWorkStation through the ref parameter.
            long workstationID = 0;

            if (!MetTeam_Mobile.Helpers.SQLHelper.UpsertWorkStation(ref workstationID))
            {
                SimpleLogger.Log("Failed to reserve a mobile license.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILURE_RESERVING_LICENSE);
            }

            SimpleLogger.Log("Created MET/TEAM Workstations record!");

            // The package is linked to the workstation ID that came back from the upsert.
            if (SQLHelper.CreateNewPackage(workstationID, Settings.nPackageUID) == false)
            {
                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_WORKSTATION);
            }

            SimpleLogger.Log("Created MET/TEAM Package record!");

            SimpleLogger.Log("Generating shortcut details...");

            string desktop = Helper.GetDesktopPath();
            object localUri = GlobalStore.GetValue("localuri");
            // The URI is read as text from GlobalStore; a missing value aborts the step before any
            // file is written.
            string uri = localUri == null ? null : localUri.ToString();

            if (uri == null)
            {
                SimpleLogger.Log("The setting 'localuri' is invalid. Aborting");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_SETTINGS_FILE_GENERIC);
            }


            System.Threading.Thread.Sleep(200); // Need to flush IIS writes..

            SimpleLogger.Log("Creating shotcut!");

            try
            {
                if (desktop == null)
                {
                    throw new Exception("Failed to create the shortcut file. Desktop path could not be derived.");
                }

                string port = "";

                string [] parts = uri.Split(':');


                if (parts.Length > 2)
                {
                    port = parts[2];  
                }


                // Appended to the desktop path with no separator in between.
                desktop = desktop + "METTEAM-Mobile-"+port+".url";

                createShortcut(desktop, uri, Lang.MOBILE_SHORTCUT_DESCRIPTION);
            }
            catch (Exception exp)
            {
                SimpleLogger.Log("Failed to create the shortcut file.");
                SimpleLogger.Log(exp);


                // A shortcut failure is shown to the user but does not fail the step; execution
                // carries on to the license release.
                System.Windows.Forms.MessageBox.Show(Lang.MOBILE_ERROR_FAILED_TO_CREATE_SHORTCUT, Lang.ATTENTION_TITLE, MessageBoxButtons.OK);
            }

            // invoke the method on the server.
            var encKey = Settings.CurrentAuthToken;

            // The license release is only requested when an auth token is present, and its result
            // is not checked.
            if (encKey != null)
            {
                ODataManager.InvokeMethod(Settings.AppURI + "/Remote/ReleaseLicense/?encKey=" + encKey);

            }

            SimpleLogger.Log("Finished installing MET/MOBILE!!");

            // Reached even if the shortcut could not be created.
            return new ActionResultToken(true);
        }

        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("Finish - Rollback()");

            // Searches only the top level of the desktop for shortcuts named by the pattern used
            // in Execute.
            string[] files = System.IO.Directory.GetFiles(Helper.GetDesktopPath(), "METTEAM-Mobile-*.url", System.IO.SearchOption.TopDirectoryOnly);

            if (files.Length > 0)
            {
                // Only the first match is deleted; any others stay.
                System.IO.File.Delete(files[0]);
            }

            return new ActionResultToken(true);
        }


        /// <summary>
        /// Kills every process whose main window title contains "MET/", except windows whose title
        /// also contains this program's own form title.
        /// </summary>
        internal void CloseMetTeamBrowsers()
        {
            SimpleLogger.Log("Closing MET/TEAM website browser.");

            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();

            foreach (System.Diagnostics.Process proc in procs)
            {
                try
                {
                    // Treats a missing title as empty, so Contains cannot be called on null.
                    string title = proc.MainWindowTitle == null ? "" : proc.MainWindowTitle;

                    if (title.Contains("MET/"))
                    {
                        SimpleLogger.Log(proc.ProcessName);

                        if (!title.Contains(Form1.form_title))
                        {
                            SimpleLogger.Log("Attempting to remove: " + title);
                            proc.Kill();
                        }
                        else
                        {
                            SimpleLogger.Log("Couldn't remove process: " + title);
                        }
                    }
                }
                catch (Exception exp)
                {
                    SimpleLogger.Log("Failure closing browser window.");
                    SimpleLogger.Log(exp);
                }
            }
        }
    }
}
