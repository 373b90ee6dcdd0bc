using System;
using MetTeam_Mobile.Helpers;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace MetTeam_Mobile.Tasks
{
    /// <summary>
    /// This task has two primary functions: 1) check to see if we need to transfer data from the server's shared directory to the local
    /// attachments directory, and 2) transfer the data as needed (could take quite a while)
    /// </summary>
    internal class TransferData : Procedure
    {
        public TransferData() : base(Lang.MOBILE_TASK_TRANSFER_SQL) { }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("TransferData - Execute()");
            // So we check the timeout period - Its possible that we previously created this database
            if (!Settings.CHECK_IN_DIRECTIVE)
            {
                SimpleLogger.Log(string.Format("Setting up timeout period: ({0} minutes)", Settings.MobileTransferTimeoutMins));

                DateTime timeoutPeriod = DateTime.Now.AddMinutes(Settings.MobileTransferTimeoutMins);
                SimpleLogger.Log(string.Format("Starting Transfer Ping... (timeout: {0})", timeoutPeriod.ToLongTimeString()));

                bool hasBeenAborted = false;

                // Polls every 2.5 s until the server reports the data set exists, the user aborts,
                // the timeout passes, or the server reports 6 or more failures.
                while (DateTime.Now < timeoutPeriod && !hasBeenAborted)
                {
                    // Poll until the data set exists; give up once the server reports too many failures.
                    // Last step: see if the installer has been aborted, we'd need to check that status too.
                    int failureCount = 0;

                    if (SQLHelper.IsDataSetCreated(out failureCount))
                    {
                        break;
                    }

                    if (failureCount >= 6)
                    {
                        SimpleLogger.Log("Failed to generate the database.");
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_DATABASE_FAILED_GENERATION);
                    }

                    // Check the status every two and a half seconds
                    Thread.Sleep(2500);

                    // Requires GlobalStore to hold "ABORTED"; a null value would throw here.
                    hasBeenAborted = Convert.ToBoolean(GlobalStore.GetValue("ABORTED").ToString());
                }

                if (hasBeenAborted)
                {
                    SimpleLogger.Log("User aborted check out!");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_GENERIC);
                }

                // A late break can also land here: if the data set appears just as the timeout
                // ends, it is still reported as a timeout.
                if (DateTime.Now >= timeoutPeriod)
                {
                    SimpleLogger.Log("Transfer ping exceeded the timeout period! Open the log file on the server to check for errors.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_GENERIC);
                }

                SimpleLogger.Log("Transfer ping indicates server is done!");

                // Make sure our path ends wtih a backslash
                string checkOutDirectory = Settings.CheckOutDirectory.Replace("\n", "");

                if (!checkOutDirectory.EndsWith("\\"))
                {
                    checkOutDirectory += "\\";
                }

                SimpleLogger.Log("Figuring out shared file path...");
                // Now figure out what the shared path is based on the check out package uid
                checkOutDirectory = checkOutDirectory + Settings.nPackageUID;

                SimpleLogger.Log("Shared file path determined to be " + checkOutDirectory);

                // Check the DB Size
                SimpleLogger.Log("Checking database size...");

                // The shared file may appear slightly late, so wait for it the same way the copy loop below does.
                var dbInfo = new FileInfo(checkOutDirectory);
                for (int iWait = 10; iWait > 0 && !dbInfo.Exists; iWait--)
                {
                    SimpleLogger.Log("Shared file not found yet, waiting...");
                    Thread.Sleep(500);
                    dbInfo.Refresh();
                }

                if (!dbInfo.Exists)
                {
                    SimpleLogger.Log("Failed to download file.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_GENERIC);
                }

                // Max size in GB
                double express_max_size = 10;

                // Warning size
                double warning_size = 9.5;

                // Size in GiB, dividing by 2^30. Example: 10,737,418,240 bytes is 10.0, which
                // warns but is not over the limit.
                double dbSize = Convert.ToDouble(dbInfo.Length) / Convert.ToDouble(1073741824);

                SimpleLogger.Log(string.Format("Database size: {0} ({1}GB)", dbInfo.Length, dbSize));

                // Between 9.5 and 10 GiB on Express the user may choose to go on; over 10 GiB
                // Express is refused. Non-Express editions always continue.
                if (dbSize > warning_size)
                {
                    SimpleLogger.Log("Database file size is within warning range...");

                    if (SQLHelper.IsSqlServerExpressEdition())
                    {
                        SimpleLogger.Log("SQL Server Express Edition is installed");
                        if (dbSize > express_max_size)
                        {
                            SimpleLogger.Log("Database exceeds maximum size allowable for Express edition!");
                            MessageBox.Show(Lang.MOBILE_ERROR_CANNOT_USE_EXPRESS, Lang.ATTENTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_SQL);
                        }
                        else
                        {
                            SimpleLogger.Log("Database is approaching maximum size allowable for Express edition!");
                            DialogResult result = MessageBox.Show(Lang.MOBILE_WARN_NEED_FULL_SQL, Lang.ATTENTION_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            // User wants to stop
                            if (result == DialogResult.No)
                            {
                                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_SQL); // abort
                            }
                        }
                    }
                    SimpleLogger.Log("SQL Server is not Express edition - continuing...");
                }

                // Don't forget to check for errors (we shouldn't have 'em if we've gotten this far...)
                string backupErrors = checkOutDirectory + "_errors.txt";
                SimpleLogger.Log("Looking for error log file: " + backupErrors);
                if (File.Exists(backupErrors))
                {
                    SimpleLogger.Log("Found error log file!");
                    string message = string.Format("{0}\n\n{1}", Lang.MOBILE_WARN_ERR_CREATING_DB, backupErrors);

                    DialogResult result = MessageBox.Show(message, Lang.ATTENTION_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.No)
                    {
                        SimpleLogger.Log("User aborted transfer because there were errors creating the database on the server.");
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_ERRORS);
                    }

                    SimpleLogger.Log("User chose to continue transfer in spite of errors");
                }
                else
                {
                    SimpleLogger.Log("Error log file not found - continuing...");
                }

                // So we know that the data is good to go - that at least the shared directory file is there.
                // We know how to find it, using the Check Out Directory passed in from the environment,
                // and the Check OUt UId we have.

                // Let's setup a loop for 10 attempts to grab the shared output - if something goes wrong, we'll just
                // wait half a second and check it again.

                int iTries = 10;
                bool fileCopied = false;

                // Up to 10 tries, 500 ms apart, only while the file is missing; once it exists,
                // any outcome ends the loop.
                while (iTries-- > 0)
                {
                    // This simple check just goes on to see if the file simply exists in the directory.
                    SimpleLogger.Log("Starting shared directory read operation...");
                    if (File.Exists(checkOutDirectory))
                    {
                        SimpleLogger.Log("File exists! trying to read...");
                        // Given that it exists, We are going to do simple stream copy and manually extract the data from the shared to the local machine
                        using (FileStream fs = File.OpenRead(checkOutDirectory))
                        {
                            // Test to make sure we have permission to read the dang thing
                            if (fs.CanRead)
                            {
                                SimpleLogger.Log("File has been opened and we have read access!");

                                // Create the destination file
                                // Local directory will tack on a backslash at the end

                                string localPath = (GlobalStore.GetValue("WebSiteFolderPath") ?? "").ToString();

                                if (string.IsNullOrEmpty(localPath))
                                {
                                    SimpleLogger.Log("Failed to the find the locale path for the website directory.");
                                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_FIND_WEBSITE_DIRECTORY);
                                }

                                if (!localPath.EndsWith("\\"))
                                {
                                    localPath += "\\";
                                }

                                SimpleLogger.Log("Determining directory path...");
                                // We can safely rename the backed up database to the Package UId
                                SimpleLogger.Log("Local directory determined to be " + localPath);
                                if (Directory.Exists(localPath))
                                {
                                    SimpleLogger.Log("Attempting to create a new package file!");
                                    using (FileStream fsLocal = new FileStream(localPath + Settings.nPackageUID + ".bak", System.IO.FileMode.Create))
                                    {
                                        SimpleLogger.Log("Package file created, transferring data...");

                                        int ReadBytes = 0;
                                        byte[] buffer = new byte[2048];

                                        // Copies in 2 KB blocks until Read returns 0; the last
                                        // write of 0 bytes does nothing.
                                        do
                                        {
                                            ReadBytes = fs.Read(buffer, 0, buffer.Length);
                                            fsLocal.Write(buffer, 0, ReadBytes);
                                        }
                                        while (ReadBytes > 0);

                                        SimpleLogger.Log("Successfully read file! Closing streams...");

                                        // Later steps find the downloaded backup through
                                        // "backedUpDatabasePath".
                                        GlobalStore.SetValue("backedUpDatabasePath", localPath + Settings.nPackageUID + ".bak");
                                    }

                                    fileCopied = true;
                                    break;

                                }

                                return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TO_FIND_ROOT_DIRECTORY);
                            }
                        }
                    }
                    else
                    {
                        SimpleLogger.Log("FAILED! Trying again...");
                        Thread.Sleep(500);
                        continue;
                    }
                }

                // validate that we copied the file over, before we try cleaning up
                if (fileCopied)
                {

                    // We've finished the actual transfer, let's clean up by removing the shared file...
                    SimpleLogger.Log("Successfully downloaded file.");
                    SimpleLogger.Log("Cleaning up from transfer...");

                    // The shared copy is removed only after a full local copy, so a failed
                    // download leaves it on the share for another try.
                    File.Delete(checkOutDirectory);

                    SimpleLogger.Log("Cleaned up path!");
                    return new ActionResultToken(true, null);

                }
                else
                {
                    SimpleLogger.Log("Failed to download file.");
                    return new ActionResultToken(false, Lang.MOBILE_ERROR_FAILED_TRANSFER_GENERIC);
                }
            }

            // At this point, fall through if we don't have to transfer anything
            return new ActionResultToken(true, null);
        }
    }
}
