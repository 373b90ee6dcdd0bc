/*
 * Unpacks a site archive embedded in the program into a new folder under the IIS web root, and can
 * remove such folders again. GetFile finds the first manifest resource whose name starts with the
 * site prefix and reads it into a byte array. Execute creates the target folder, pulls Web.config
 * out of the archive into a WebConfig object kept in GlobalStore, and extracts the remaining
 * entries. Only after a full extraction does it publish the folder name and path to GlobalStore,
 * where later steps read them. RollBack deletes matching folders under the web root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ionic.Zip;
using System.Xml.Serialization;
using System.Reflection;
using MetTeam_Mobile.Helpers;

namespace MetTeam_Mobile.Tasks
{
    class DownloadMetTeam : Procedure
    {
   
        /// <summary>
        /// The step title depends on Settings.CHECK_IN_DIRECTIVE, using the removal text when it is
        /// set and the download text otherwise.
        /// </summary>
        public DownloadMetTeam()
            : base((Settings.CHECK_IN_DIRECTIVE) ? Lang.MOBILE_TASK_RM_TEAM : Lang.MOBILE_TASK_DOWNLOAD_TEAM)
        {
            SimpleLogger.Log("Initializing MET/TEAM Downloader Module");
        }


        /// <summary>
        /// Loads the embedded website zip.
        /// </summary>
        private Byte[] GetFile()
        {
            SimpleLogger.Log("Processing MET/TEAM Website from embedded file.");

            // Resources are looked up in the entry assembly, so the archive must be embedded in
            // the executable that was started.
            var assembly = Assembly.GetEntryAssembly();
            String resource_name = "";

            String search_resource = "Mobile/MTWResource";

            SimpleLogger.Log("Looking for embedded resource.");

            foreach( string name in assembly.GetManifestResourceNames())
            {
                SimpleLogger.Log("   Found " + name + "  in the manifest list.");
                // Prefix match on the manifest name; the first match wins and the loop stops, so
                // any later matching resources are ignored.
                if (name.StartsWith(search_resource))
                {
                    SimpleLogger.Log("      Identified " + name + " as a usable resource.");
                    resource_name = name;
                    break;
                }
            }

            // An empty name means no resource matched, and the method falls through to return
            // null.
            if (!String.IsNullOrEmpty(resource_name))
            {
                try
                {
                    var stream = assembly.GetManifestResourceStream(resource_name);

                    // A null stream is reported to the caller as null, the same as a missing
                    // resource.
                    if (stream == null)
                    {
                        SimpleLogger.Log("Couldn't open stream.");
                        return null;
                    }

                    Byte[] data = null;

                    SimpleLogger.Log("Reading MET/TEAM Zip folder into memory.");

                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryReader br = new BinaryReader(stream))
                    {
                        // Copies the resource in 2048-byte chunks and stops after the first read
                        // that returns less than a full buffer. For example, a 5000-byte resource
                        // is read as 2048, 2048 and 904 bytes.
                        while (true)
                        {
                            try
                            {
                                // A fresh buffer is allocated for every chunk.
                                Byte[] buffer = new Byte[2048];
                                int byteLength = br.Read(buffer, 0, buffer.Length);
                                ms.Write(buffer, 0, byteLength);
                                // A short read is taken as the end of the stream, so its bytes are
                                // written before the loop exits.
                                if (byteLength < buffer.Length) break;
                            }
                            catch (Exception ex)
                            {
                                SimpleLogger.Log(ex);
                                // A read error ends the loop but keeps whatever bytes were already
                                // copied, so the caller may get a partial archive.
                                break;
                            }
                        }

                        SimpleLogger.Log("Completed reading the memory resource.");

                        // Snapshot of every byte written so far; this array is what Execute opens
                        // as a zip.
                        data = ms.ToArray();

                        SimpleLogger.Log("MET/TEAM Zip File is " + data.Length + " bytes long.");
                    }

                    return data;

                }
                catch(Exception e)
                {
                    // Any other failure is only logged, and the method returns null below.
                    SimpleLogger.Log(e);
                }
            }

            return null;
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("DownloadMetTeam - Execute()");
            Byte[] data = null;


            SimpleLogger.Log("Preparing to find the MET/TEAM Website Zip Folder.");
            // A null result means the resource was missing, unreadable, or failed outside the copy
            // loop.
            data = this.GetFile();
            SimpleLogger.Log("Finished looking for the MET/TEAM website zip.");


            // Can't complete if we cannot check the file....
            if (data == null)
            {
                SimpleLogger.Log("Couldn't load the MET/TEAM Website ZIP File.");
                // This failure happens before anything is written to disk.
                return new ActionResultToken(false, Lang.MOBILE_ERROR_NO_METTEAM_WEBSITE_RESOURCE);
            }

            SimpleLogger.Log("Generating website name.");

            string folder_name = IIS.BuildName();
            // The site folder always sits directly under the fixed IIS web root, named by
            // IIS.BuildName.
            string folder_path = "C:\\inetpub\\wwwroot\\" + folder_name;
            

            SimpleLogger.Log("Picked the folder name: " + folder_name);

            SimpleLogger.Log("Creatinng Directory");

            // CreateDirectory does nothing if the folder already exists, so a repeated run reuses
            // it.
            System.IO.Directory.CreateDirectory(folder_path);

            SimpleLogger.Log("Directory Created! Loading zip library...");


            // The archive is read from memory, and the using block disposes the zip object on
            // every return path, including the early failures.
            using( var streamed_file = ZipFile.Read(new MemoryStream(data)))
            {

                // Reports per-entry extraction progress as a whole percentage. For example, 512 of
                // 2048 bytes transferred gives 512 * 100 / 2048 = 25.
                streamed_file.ExtractProgress += (object zipFileProgress, ExtractProgressEventArgs evt) =>
                    {
                        var transferred = evt as ZipProgressEventArgs;

                        // Skips events of other types and entries with no byte total, which also
                        // prevents division by zero.
                        if ( transferred != null && transferred.TotalBytesToTransfer > 0)
                        {
                            var status = transferred.BytesTransferred * 100 / transferred.TotalBytesToTransfer;

                            // Errors from updating progress are swallowed so they cannot stop the
                            // extraction.
                            try
                            {
                                this.SetCompletionAmount( status );
                            }
                            catch{}
                        }
                    };

                SimpleLogger.Log("Loaded MetTeam files into memory and a ZipStream");


                SimpleLogger.Log("Extracting files...");

                try
                {
                    // Find the web config.
                    SimpleLogger.Log("Finding web.config in zip file.");

                    // Exact, case-sensitive match on the entry name, so only a root-level entry
                    // named exactly "Web.config" is found.
                    var webconfig_entry = streamed_file.Entries.Where( w => w.FileName == "Web.config").FirstOrDefault();

                    if (webconfig_entry == null)
                    {
                        SimpleLogger.Log("*******Couldn't find web.config!");
                        // The folder created above is left in place when this failure is returned.
                        return new ActionResultToken(false, Lang.MOBILE_ERROR_COULDNT_LOCATE_WEB_CONFIG);
                    }

                    SimpleLogger.Log("Found! Extracting information...");

                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Web.config is extracted into memory rather than to disk.
                        webconfig_entry.Extract(ms);

                        SimpleLogger.Log("Extracted! Serializing to memory.");

                        // The WebConfig object is given the path where the file would sit in the
                        // site folder, together with its raw bytes.
                        var webconfig = new WebConfig(folder_path + "\\" + webconfig_entry.FileName, ms.ToArray());

                        // Later steps read the parsed config from GlobalStore under this key.
                        GlobalStore.SetValue("MET-TEAM.Web.Config", webconfig);
                    }

                    // Clean our zip folder collection because zip writer will lock the folder otherwise.
                    SimpleLogger.Log("Removing entry from zip file...");
                    // Once removed from the archive, Web.config is skipped by ExtractAll, so it
                    // never reaches disk through the extraction.
                    streamed_file.RemoveEntry(webconfig_entry);

                    streamed_file.ParallelDeflateThreshold = -1; // Prevents CompressionMode:Parallel.

                    SimpleLogger.Log("Extracting all files.");

                    // Extract & write all to the folder
                    streamed_file.ExtractAll(folder_path);

                }
                catch ( Exception e)
                {
                    // Log error.
                    SimpleLogger.Log( String.Format("Error: {0} [Source: {1}]", 
                        e.Message, e.Source));

                    // The log gets the message, source and stack trace of the exception, plus its
                    // inner exception if there is one.
                    SimpleLogger.Log( String.Format("  Stack trace: {0}", 
                        e.StackTrace));

                    if (e.InnerException != null)
                    {
                        SimpleLogger.Log( String.Format("  Inner: {0} [Source: {1}]", 
                        e.InnerException.Message, e.InnerException.Source));


                        SimpleLogger.Log( String.Format("    Stack trace: {0}", 
                        e.InnerException.StackTrace));

                    }

                    

                    // The raw exception message becomes the step's failure message, and the
                    // GlobalStore folder keys are not set.
                    return new ActionResultToken( false, e.Message );
                }

              
            }

            // Sets our installation details... IIS module will look for it.
            GlobalStore.SetValue("WebSiteFolderName", folder_name);
            // These keys are set only after a full extraction; Finish reads WebSiteFolderPath to
            // find the icon.
            GlobalStore.SetValue("WebSiteFolderPath", folder_path);
            

            SimpleLogger.Log("Completed copying MET/TEAM");
            // Success carries no message, so ActionResultToken leaves it null.
            return new ActionResultToken(true);
        }

        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("DownloadMetTeam - Rollback()");
            // Folder names are matched by substring against this fixed text.
            string pattern = "MetTeam-Mobile";
            string searchPath = @"C:\inetpub\wwwroot\";

            List<string> deletePaths = new List<string>();
            // Only the immediate subfolders of the web root are scanned.
            string[] dirs = Directory.GetDirectories(searchPath);

            foreach (string d in dirs)
            {
                // Matches anywhere in the full path, so any folder whose path contains the pattern
                // is deleted, whichever run created it.
                if (d.Contains(pattern))
                {
                    deletePaths.Add(d);
                }
             }

            
            
            foreach (string deletePath in deletePaths) // Delete all our MetTeam Folder... 
            {
                try
                {
                    // Recursive delete removes the folder and everything in it.
                    Directory.Delete(deletePath, true);
                }
                catch {
                    // Failures are only logged; other folders are still tried.
                    SimpleLogger.Log("Couldn't delete folder " + deletePath);
                }
                
            }
            

            // Rollback reports success even if some deletions failed.
            return new ActionResultToken(true);
        }
    }
}
