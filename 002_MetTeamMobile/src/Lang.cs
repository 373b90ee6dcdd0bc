/*
 * Supplies the user-facing titles, task labels, errors, warnings and success messages as read-only
 * properties. Each getter calls Get with a key equal to its own property name and a built-in
 * English default. Get asks Settings for that key and returns the stored text with "&comma;"
 * turned into commas, or returns the default when nothing is stored. Nothing is cached, so every
 * property read looks its key up again and reflects the current Settings content.
 */
using System;
using System.Linq;

namespace MetTeam_Mobile
{
    /// <summary>
    /// This class holds simply cutomizeable prperties of our program, core ones such as the message/dialog of certain operations
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// TITLES/GENERIC STUFF
        /// </summary>

        public static string ERROR_TITLE
        {
            // Settings is searched by the key string, not by the property name. Renaming a
            // property alone keeps existing overrides working, while editing the key leaves any
            // stored value for the old key unused.
            get { return Get("ERROR_TITLE", "Error"); }
        }

        public static string ATTENTION_TITLE
        {
            // Defaults are returned exactly as written and never pass through the comma
            // replacement in Get. Commas in defaults are therefore written plainly, and a literal
            // "&comma;" typed into a default would be shown as is.
            get { return Get("ATTENTION_TITLE", "Attention"); }
        }

        public static string SUCCESS
        {
            // An override replaces the whole text, punctuation included, so a stored value for
            // this key must carry its own exclamation mark if one is wanted.
            get { return Get("SUCCESS", "Success!"); }
        }

        public static string WARNING_TITLE
        {
            get { return Get("WARNING_TITLE", "Warning"); }
        }

        public static string COMPLETE
        {
            // Titles and labels in this group contain no format placeholders, so they can be shown
            // directly without string.Format.
            get { return Get("COMPLETE", "Complete"); }
        }

        public static string CLOSE
        {
            // Each entry is an independent key; overriding this label changes no other text, even
            // where several defaults share a word.
            get { return Get("CLOSE", "Close"); }
        }

        public static string MOBILE_APP_CHECK_IN_TITLE
        {
            // These defaults include the trademark sign, so the source must stay in an encoding
            // that preserves it, and stored overrides need the same care to display it correctly.
            get { return Get("MOBILE_APP_CHECK_IN_TITLE", "MET/TEAM™ Mobile Check-In"); }
        }

        public static string MOBILE_APP_CHECK_OUT_TITLE
        {
            get { return Get("MOBILE_APP_CHECK_OUT_TITLE", "MET/TEAM™ Mobile Check-Out"); }
        }

        public static string MOBILE_APP_CHECK_IN
        {
            // The short Check-In and Check-Out labels are separate keys from the longer titles
            // above, so overriding one leaves the other unchanged.
            get { return Get("MOBILE_APP_CHECK_IN", "Check-In"); }
        }

        public static string MOBILE_APP_CHECK_OUT
        {
            get { return Get("MOBILE_APP_CHECK_OUT", "Check-Out"); }
        }

        public static string MOBILE_APP_SFT_CHECK_OUT_TITLE
        {
            // The software check-out and check-in titles are independent of the application
            // titles; each needs its own override.
            get { return Get("MOBILE_APP_SFT_CHECK_OUT_TITLE", "Software Check-Out"); }
        }

        public static string MOBILE_APP_SFT_CHECK_IN_TITLE
        {
            get { return Get("MOBILE_APP_SFT_CHECK_IN_TITLE", "Software Check-In"); }
        }

        public static string MOBILE_ROLL_BACK_MSG
        {
            // The trailing dots are part of the default text; an override that leaves them out
            // shows none.
            get { return Get("MOBILE_ROLL_BACK_MSG", "Rolling back changes..."); }
        }

        public static string MOBILE_SHORTCUT_DESCRIPTION
        {
            // Plain descriptive text with no placeholders, returned unchanged when no override is
            // stored.
            get { return Get("MOBILE_SHORTCUT_DESCRIPTION", "Launch the MET/TEAM™ Mobile Website."); }
        }

        public static string MOBILE_TASK_CLEAN_ENVIRONMENT
        {
            // The MOBILE_TASK_ entries are step labels. Each is looked up separately, so the
            // labels can be overridden one at a time.
            get { return Get("MOBILE_TASK_CLEAN_ENVIRONMENT", "Clean Environment"); }
        }

        public static string MOBILE_TASK_RM_ENVIRONMENT
        {
            // The key says RM while the default text reads "Verify Environment"; overrides must be
            // stored under the key as written here, whatever the text says.
            get { return Get("MOBILE_TASK_RM_ENVIRONMENT", "Verify Environment"); }
        }

        public static string MOBILE_TASK_CHECKIIS
        {
            // The IIS and SQL prerequisite labels below are distinct keys with similar wording, so
            // search by key, not text, when overriding.
            get { return Get("MOBILE_TASK_CHECKIIS", "Check IIS Prerequisites"); }
        }

        public static string MOBILE_TASK_CHECKSQL
        {
            get { return Get("MOBILE_TASK_CHECKSQL", "Check SQL Prerequisites"); }
        }

        public static string MOBILE_TASK_CLEANIIS
        {
            get { return Get("MOBILE_TASK_CLEANIIS", "Clean-Up IIS"); }
        }

        public static string MOBILE_TASK_CONFIGUREIIS
        {
            // A stored override with commas must spell them "&comma;" to survive in Settings; Get
            // restores them before returning.
            get { return Get("MOBILE_TASK_CONFIGUREIIS", "Configure IIS"); }
        }

        public static string MOBILE_TASK_CONFIGURE_TEAM
        {
            get { return Get("MOBILE_TASK_CONFIGURE_TEAM", "Configure MET/TEAM™"); }
        }

        public static string MOBILE_TASK_CONFIGURESQL
        {
            get { return Get("MOBILE_TASK_CONFIGURESQL", "Configure SQL Server"); }
        }

        public static string MOBILE_TASK_CLEANSQL
        {
            get { return Get("MOBILE_TASK_CLEANSQL", "Clean-Up SQL Server"); }
        }

        public static string MOBILE_TASK_DOWNLOAD_TEAM
        {
            // The key says DOWNLOAD while the default reads "Install ..."; the key is what
            // Settings is searched by.
            get { return Get("MOBILE_TASK_DOWNLOAD_TEAM", "Install MET/TEAM™ Mobile"); }
        }

        public static string MOBILE_TASK_RM_TEAM
        {
            get { return Get("MOBILE_TASK_RM_TEAM", "Un-Install MET/TEAM™ Mobile"); }
        }

        public static string MOBILE_TASK_FINISH_UNINSTALL
        {
            // The UNINSTALL label's default reads "Finalize Check-In" and the INSTALL label's
            // reads "Finalize Check-Out"; each key keeps its own pairing.
            get { return Get("MOBILE_TASK_FINISH_UNINSTALL", "Finalize Check-In"); }
        }

        public static string MOBILE_TASK_FINISH_INSTALL
        {
            get { return Get("MOBILE_TASK_FINISH_INSTALL", "Finalize Check-Out"); }
        }

        // Data
        public static string MOBILE_TASK_TRANSFER_SQL
        {
            // The data task labels follow the same lookup as every other property, with no
            // placeholders.
            get { return Get("MOBILE_TASK_TRANSFER_SQL", "Transfer SQL Data"); }
        }

        public static string MOBILE_TASK_UPDATE_CAL
        {
            get { return Get("MOBILE_TASK_UPDATE_CAL", "Update MET/CAL®"); }
        }

        public static string MOBILE_TASK_UPLOAD_DATABASE
        {
            get { return Get("MOBILE_TASK_UPLOAD_DATABASE", "Upload Database"); }
        }

        /// <summary>
        /// ERROR LOGGING
        /// </summary>


        // General
        public static string MOBILE_ERROR_MC1
        {
            // Worded as a yes/no question, so an override should remain a question the dialog can
            // answer.
            get { return Get("MOBILE_ERROR_MC1", "There was an error reserving a MET/CAL® license. Do you still wish to Check-Out?"); }
        }

        public static string MOBILE_ERROR_WANT_TO_RESERVE_MC
        {
            // The "\n" starts the NOTE on its own line in the dialog. An override needs a real
            // line break to keep that layout, because only "&comma;" is translated in overrides.
            get { return Get("MOBILE_ERROR_WANT_TO_RESERVE_MC", "MET/CAL® is installed on this system. Would you like to reserve a license? \nNOTE: If you choose 'NO', you will be unable to run MET/CAL® while Checked-Out."); }
        }

        public static string MOBILE_ERROR_SETTINGS_FILE_GENERIC
        {
            // The default is returned as written whenever no override is stored.
            get { return Get("MOBILE_ERROR_SETTINGS_FILE_GENERIC", "The MET/TEAM™ Mobile Installer appears to be malformed. Please re-generate thet utility and try again."); }
        }

        public static string MOBILE_ERROR_CHECK_IN_SYS_DEFAULT
        {
            get { return Get("MOBILE_ERROR_CHECK_IN_SYS_DEFAULT", "Couldn't find Check-In Directory. Please make sure this information is configured in the appropriate System Defaults and try again."); }
        }

        public static string MOBILE_ERROR_CHECK_OUT_SYS_DEFAULT
        {
            get { return Get("MOBILE_ERROR_CHECK_OUT_SYS_DEFAULT", "Couldn't find Check-Out Directory. Please make sure this information is configured in the appropriate System Defaults and try again."); }
        }

        public static string MOBILE_ERROR_ADMIN_PRIV
        {
            // Error texts in this group are complete sentences with no placeholders and need no
            // formatting before display.
            get { return Get("MOBILE_ERROR_ADMIN_PRIV", "Administrator access cannot be verified. Please contact a local administrator to resolve this problem."); }
        }

        public static string MOBILE_ERROR_CONNECTION
        {
            get { return Get("MOBILE_ERROR_CONNECTION", "Cannot connect to the MET/TEAM™ database. Installation cannot continue."); }
        }

        public static string MOBILE_ERROR_WORKSTATION_CHECKED_OUT
        {
            // Each error has its own key, so changing one message cannot alter another.
            get { return Get("MOBILE_ERROR_WORKSTATION_CHECKED_OUT", "This workstation is already checked out. Please contact support to resolve this issue."); }
        }

        public static string MOBILE_ERROR_TIME_NOT_SYNCED
        {
            get { return Get("MOBILE_ERROR_TIME_NOT_SYNCED", "The server time couldn't be determined. Please ensure you have internet connectivity and try again."); }
        }

        public static string MOBILE_ERROR_TIME_NOT_SYNCED_2
        {
            // The ten-minute figure is only wording; no value in this class enforces it, so
            // editing the text changes nothing but the message.
            get { return Get("MOBILE_ERROR_TIME_NOT_SYNCED_2", "The difference between server/client is greater than 10 minutes. Please synchronize your clock with the MET/TEAM™ server clock and try again."); }
        }
        // Prerequisites
        public static string MOBILE_ERROR_NO_MVC
        {
            get { return Get("MOBILE_ERROR_NO_MVC", "You must have ASP.NET MVC 4 installed . Please contact a local administrator."); }
        }

        public static string MOBILE_ERROR_NO_DOT_NET_4
        {
            // Prerequisite messages name required components in plain text; they carry no
            // placeholders.
            get { return Get("MOBILE_ERROR_NO_DOT_NET_4", "The .NET Framework 4.0 is not currently installed. Please contact a local administrator to resolve this issue."); }
        }

        public static string MOBILE_ERROR_NO_CRYSTAL
        {
            get { return Get("MOBILE_ERROR_NO_CRYSTAL", "You must have Crystal Reports installed prior to installing MET/TEAM™ Mobile. Please contact a local administrator to resolve this issue."); }
        }

        public static string MOBILE_ERROR_FAILURE_RESERVING_LICENSE
        {
            get { return Get("MOBILE_ERROR_FAILURE_RESERVING_LICENSE", "Failed to reserve Mobile License. Please ensure you have access to the original MET/TEAM™ server."); }
        }

        public static string MOBILE_ERROR_NO_IIS
        {
            get { return Get("MOBILE_ERROR_NO_IIS", "IIS 7.0 or greater cannot be located. Please contact a local administrator to resolve this problem."); }
        }

        public static string MOBILE_ERROR_NO_SQL_2008
        {
            // The key mentions 2008 while the default text names no version; overrides are still
            // stored under this key.
            get { return Get("MOBILE_ERROR_NO_SQL_2008", "SQL Server could not be located on this machine. Please contact a local administrator to resolve this problem."); }
        }

        public static string MOBILE_ERROR_SQL_SERVER_VERSION_MISMATCH
        {
            // Callers fill {0} with the server's SQL Server version and {1} with the
            // workstation's. An override must keep both placeholders, and string.Format throws
            // FormatException if an index exceeds the arguments supplied.
            get { return Get("MOBILE_ERROR_SQL_SERVER_VERSION_MISMATCH", "The version of SQL Server on the server ({0}) does not match the version of SQL Server on this workstation ({1}). Aborting Install."); }
        }

        public static string MOBILE_ERROR_NO_SQL_FOUND
        {
            // No placeholders here, unlike the version-mismatch message above.
            get { return Get("MOBILE_ERROR_NO_SQL_FOUND", "Could not find an acceptable version of SQL. Aborting Install."); }
        }

        public static string MOBILE_ERROR_SQL_BROWSER_SERVICE_NOT_STARTED
        {
            get { return Get("MOBILE_ERROR_SQL_BROWSER_SERVICE_NOT_STARTED", "Failed to start SQL Server Browser service. Ensure SQL Server is installed and that the SQL Server Browser service is not disabled."); }
        }

        // Install
        public static string MOBILE_ERROR_EXISTING_DATABASE
        {
            // Another yes/no question; the default ends with a question mark for that reason.
            get { return Get("MOBILE_ERROR_EXISTING_DATABASE", "You have an existing MET/TEAM™ Mobile database. Would you like to erase this database and continue the installation?"); }
        }

        public static string MOBILE_ERROR_COULD_NOT_DELETE_DATABASE
        {
            get { return Get("MOBILE_ERROR_COULD_NOT_DELETE_DATABASE", "Failed to delete MET/TEAM™ Mobile database. Please contact a system administrator."); }
        }

        public static string MOBILE_ERROR_COULDNT_LOCATE_WEBSITE
        {
            // Questions in these error texts are rhetorical and need no answer buttons beyond the
            // usual acknowledgement.
            get { return Get("MOBILE_ERROR_COULDNT_LOCATE_WEBSITE", "Couldn't find website location. Was it copied over properly?"); }
        }

        public static string MOBILE_ERROR_COULDNT_LOCATE_DATABASE
        {
            get { return Get("MOBILE_ERROR_COULDNT_LOCATE_DATABASE", "Couldn't locate new database name. Are you sure it was created successfully?"); }
        }

        public static string MOBILE_ERROR_COULDNT_LOCATE_WEB_CONFIG
        {
            get { return Get("MOBILE_ERROR_COULDNT_LOCATE_WEB_CONFIG", "Couldn't locate Web.Config file. MET/TEAM™ Mobile cannot be configured properly."); }
        }

        public static string MOBILE_ERROR_NO_SAVE_FILE
        {
            get { return Get("MOBILE_ERROR_NO_SAVE_FILE", "Couldn't locate saved file. Please try again."); }
        }

        public static string MOBILE_ERROR_NO_WEBSITE_DIRECTORY
        {
            get { return Get("MOBILE_ERROR_NO_WEBSITE_DIRECTORY", "Error. Cannot find local path to website directory. Cannot update database settings."); }
        }

        public static string MOBILE_ERROR_NO_METTEAM_WEBSITE_RESOURCE
        {
            get { return Get("MOBILE_ERROR_NO_METTEAM_WEBSITE_RESOURCE", "Couldn't load the MET/TEAM™ Website Zip File."); }
        }

        public static string MOBILE_ERROR_FAILED_WORKSTATION
        {
            // Mentions a record type by name; an override may change it freely, since only the key
            // is used for lookup.
            get { return Get("MOBILE_ERROR_FAILED_WORKSTATION", "Failed to create a PackageHistory record. Aborting install."); }
        }

        public static string MOBILE_ERROR_FAILED_TO_CREATE_SHORTCUT
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_CREATE_SHORTCUT", "Failed to create shortcut files. Finishing installation..."); }
        }

        public static string MOBILE_ERROR_DATABASE_FAILED_GENERATION
        {
            // Kept short because it carries no reason text or placeholder.
            get { return Get("MOBILE_ERROR_DATABASE_FAILED_GENERATION", "The database failed to generate."); }
        }

        public static string MOBILE_ERROR_FAILED_TO_FIND_WEBSITE_DIRECTORY
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_FIND_WEBSITE_DIRECTORY", "Failed to find the local path to the website directory. Please regenerate the application and try again."); }
        }

        public static string MOBILE_ERROR_FAILED_TO_FIND_ROOT_DIRECTORY
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_FIND_ROOT_DIRECTORY", "Root website directory doesn't exist! Cannot determine a good location for temporary files. Database transfer failed."); }
        }

        public static string MOBILE_ERROR_FAILED_TRANSFER_GENERIC
        {
            // A general transfer failure message with no {0}, unlike the Run messages below.
            get { return Get("MOBILE_ERROR_FAILED_TRANSFER_GENERIC", "A failure occured while transferring the data."); }
        }

        public static string MOBILE_ERROR_FAILED_TO_UPDATE_METCAL
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_UPDATE_METCAL", "Failed to update MET/CAL®. Please make sure the Mobile - METCAL Shared Files Path information is appropriately configured in the System Defaults and try again."); }
        }

        // Run

        public static string MOBILE_ERROR_DATA_TRANSFER_FAILED
        {
            // {0} receives the failure reason after a line break. An override must keep {0} and
            // use a real line break, since Get translates only the comma marker.
            get { return Get("MOBILE_ERROR_DATA_TRANSFER_FAILED", "Failed to Check In the Mobile workstation data. You may attempt the Check In again. If failures persist, contact Technical Support for assistance.\nReason: {0}"); }
        }

        public static string MOBILE_ERROR_DATA_TRANSFER_ISSUES
        {
            // Same layout as the message above: {0} takes the reason on its own line.
            get { return Get("MOBILE_ERROR_DATA_TRANSFER_ISSUES", "Check In is complete, however there were some issues transferring data to the Check In server. The mobile log files contain more detailed information.\nReason: {0}"); }
        }

        public static string MOBILE_ERROR_FAILED_TO_ACCESS_SERVER
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_ACCESS_SERVER", "Couldn't access the Check-In server. Please ensure you have access to the domain you checked out from. The Mobile license for this system may have been released on the server."); }
        }

        public static string MOBILE_ERROR_FAILED_TO_COPY
        {
            get { return Get("MOBILE_ERROR_FAILED_TO_COPY", "Failed to copy backup file. Aborting Check-In."); }
        }

        public static string MOBILE_ERROR_MET_CAL_LICENSE_ERROR
        {
            get { return Get("MOBILE_ERROR_MET_CAL_LICENSE_ERROR", "There was a problem releasing the MET/CAL® license. Please try again."); }
        }

        public static string MOBILE_ERROR_CANNOT_USE_EXPRESS
        {
            // Where this abort message and the warning below are shown depends on the caller, not
            // on anything in this class.
            get { return Get("MOBILE_ERROR_CANNOT_USE_EXPRESS", "The database exceeds the size limit allowed by SQL Server Express. You must either reduce the number of facilities being checked out or upgrade SQL Server on this computer. Check Out will abort."); }
        }

        public static string MOBILE_WARN_NEED_FULL_SQL
        {
            get { return Get("MOBILE_WARN_NEED_FULL_SQL", "Warning: The database is approaching the size limit allowed by SQL Server Express. You may need to upgrade SQL Server on this computer soon or consider reducing the number of facilities being checked out. Do you wish to continue with this check out?"); }
        }

        public static string MOBILE_WARN_ERR_CREATING_DB
        {
            // Ends with a question, so the dialog showing it needs a way to continue or stop.
            get { return Get("MOBILE_WARN_ERR_CREATING_DB", "Warning: It appears there were some problems selecting the database records to be checked out. These problems may be inconsequential, but should be investigated. Refer to the log file for more information. Do you wish to continue with this check out?"); }
        }

        public static string MOBILE_ERROR_FAILED_TRANSFER_SQL
        {
            // The size and creation-error messages here are separate keys, so each can be reworded
            // independently.
            get { return Get("MOBILE_ERROR_FAILED_TRANSFER_SQL", "Failed to transfer the data because the database size is too large."); }
        }

        public static string MOBILE_ERROR_FAILED_TRANSFER_ERRORS
        {
            get { return Get("MOBILE_ERROR_FAILED_TRANSFER_ERRORS", "Failed to transfer the data because errors were generated when creating the database."); }
        }

        public static string MOBILE_ERROR_ESTIMATED_TIME
        {
            // {0} is filled with a number of minutes by string.Format. An override without {0}
            // simply drops the number, and one with {1} throws when only one argument is passed.
            get { return Get("MOBILE_ERROR_ESTIMATED_TIME", "This process could take up to {0} minutes to complete, depending on network performance. Do you wish to continue?"); }
        }

        public static string MOBILE_APP_START_SQL_BROWSER
        {
            // The text tells the user to click OK or Cancel, so an override should keep wording
            // that matches those two choices.
            get { return Get("MOBILE_APP_START_SQL_BROWSER", "Unable to start the local SQL Browser service automatically. Use the SQL Server Configuration Manager to start this service now. Click OK to continue or Cancel to abort."); }
        }

        // Successes
        public static string MOBILE_APP_SUCCESSFUL_CHECKOUT
        {
            // The success messages are full sentences with no placeholders, shown as returned.
            get { return Get("MOBILE_APP_SUCCESSFUL_CHECKOUT", "Congratulations! You have successfully checked-out MET/TEAM™ Mobile!"); }
        }

        public static string MOBILE_APP_SUCCESSFUL_CHECKIN
        {
            get { return Get("MOBILE_APP_SUCCESSFUL_CHECKIN", "Congratulations! You have successfully checked-in MET/TEAM™ Mobile!"); }
        }


        /// <summary>
        /// Gets a string out of <see cref="Settings"/> with the given name.
        /// </summary>
        /// <param name="key">The key used to identify the appropriate value</param>
        /// <param name="defaultVal">The default value returned if the Setting value is empty</param>
        /// <returns>Default value if the result from <see cref="Settings"/> is empty, otherwise it will return its configured value</returns>
        public static string Get(string key, string defaultVal = "")
        {
            // Settings.Get returns an object for the key; only null selects the default. A stored
            // empty string comes back empty, not as the default, despite the summary's wording.
            object setting = Settings.Get(key);
            if (setting == null) return defaultVal;

            // ToString lets non-string settings work too: a stored number 5 returns "5".
            string ret = setting.ToString();
            // Stored values spell commas as "&comma;", and this turns them back into real commas;
            // all other text passes through unchanged. For example, "Check-In&comma; then close"
            // becomes "Check-In, then close".
            ret = ret.Replace("&comma;", ",");

            return ret;
        }
    }
}
