using System;
using System.Text;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Configuration;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data.SqlClient;
using bravator.Models;
using bravator.Util;
using System.Diagnostics;
using System.Threading.Tasks;
using Ionic.Zip;
using System.Data;
using System.Globalization;

using Microsoft.CSharp;

/// <summary>
/// This class is to utilize MetMobile
/// </summary>
namespace bravator.Helpers
{
    /// <summary>
    /// Holds no fields: every member reads configuration, the file system or the database afresh.
    /// The only required order is the data hand-off: check-out writes the package export date, and
    /// check-in later reads it as its cut-off.
    /// </summary>
    public class MetMobile
    {
        /// <summary>
        /// Only a process that IsMobileInstance recognises reads checkOutUTC, and the first stored
        /// value is parsed with Convert.ToDateTime under the current culture. Every other process
        /// gets the fixed DateTime built at the end of the method.
        /// </summary>
        public static DateTime GetMobileCheckOutDate()
        {
            if (IsMobileInstance())
            {
                /* yes, returns a string array */
                string[] checkOutValue = WebConfigurationManager.AppSettings.GetValues("checkOutUTC");
                if (checkOutValue.Length > 0)
                {
                    DateTime convertedValue = Convert.ToDateTime(checkOutValue[0]);
                    return convertedValue;
                }
            }
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// Returns a Win32 application manifest as one XML string. BuildMetTeamMobile writes it to
        /// a file and passes it to the compiler through /win32manifest, so the manifest is embedded
        /// in the generated executable.
        /// </summary>
        private static string BuildManifest()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
            sb.Append("<assembly xmlns=\"urn:schemas-microsoft-com:asm.v1\" manifestVersion=\"1.0\">");
            sb.Append("<assemblyIdentity version=\"1.0.0.0\" processorArchitecture=\"X86\" name=\"METTeamMobile\" type=\"win32\"/>");
            sb.Append("<description>MET/TEAM Mobile Utility</description>");
            sb.Append("<trustInfo xmlns=\"urn:schemas-microsoft-com:asm.v2\">");
            // requireAdministrator makes Windows ask for elevation each time the generated
            // executable starts; uiAccess false keeps it an ordinary windowed application.
            sb.Append("<security><requestedPrivileges><requestedExecutionLevel level=\"requireAdministrator\" uiAccess=\"false\"/></requestedPrivileges></security>");
            sb.Append("</trustInfo>");
            sb.Append("</assembly>");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the complete source of the executable that BuildMetTeamMobile compiles. At
        /// start-up it copies an embedded resource into memory, loads it with Assembly.Load,
        /// creates a form by its full type name and runs it. The application therefore never reads
        /// its assembly from disk. The resource name it asks for must equal the file name of the
        /// first DLL embedded below, because the C# compiler names an embedded file after its file
        /// name, so renaming that DLL breaks start-up.
        /// </summary>
        private static string BuildShell()
        {
            string shell = @"
                using System;
                using System.Windows.Forms;
                using System.Reflection;
                using System.IO;
using File = System.IO.File;
                namespace MetMobile_Shell {
                    static class Program {
                        [STAThread]
                        static void Main() {
                            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(""MetTeam-Mobile.dll"");
                            var asmStream = new MemoryStream();
                            stream.CopyTo(asmStream);
                            var assembly = Assembly.Load(asmStream.ToArray());
                            var form1 = assembly.CreateInstance(""MetTeam_Mobile.Form1"");
                            Application.EnableVisualStyles();
                            Application.Run(form1 as Form);
                        }
                    }
                }";
            return shell;
        }


        /// <summary>
        /// Returns the current database's allocated size in megabytes, or 0 when the query fails or
        /// yields nothing parseable. Failures while opening the connection are outside the try
        /// block and propagate to the caller.
        /// </summary>
        public static double GetDatabaseSize()
        {
            double result = 0;
            ConnectionStringSettings cstring = GetConnectionString();
            SimpleLogger.Log("Found connection string");

            SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder(cstring.ConnectionString);
            using (SqlConnection connection = new SqlConnection(cb.ToString()))
            {
                SimpleLogger.Log("Opening a connection to the database.");
                connection.Open();
                // sys.master_files counts size in 8 KB pages across data and log files of DB_ID(),
                // the connected database. For example, 12800 pages give 12800 * 8 / 1024 = 100.00
                // MB. DECIMAL(8,2) holds values up to 999999.99.
                string cmdText = "SELECT total_size_mb = CAST(SUM(size) * 8. / 1024 AS DECIMAL(8,2)) FROM sys.master_files WITH(NOWAIT) WHERE database_id = DB_ID()";
                SimpleLogger.Log("Executing this sql: " + cmdText);
                using (SqlCommand cmd = new SqlCommand(cmdText, connection))
                {
                    try
                    {
                        // A CommandTimeout of 0 lets the query run without a time limit.
                        cmd.CommandTimeout = 0;
                        object fSize = cmd.ExecuteScalar();
                        SimpleLogger.Log("result: " + fSize.ToString());
                        // SUM over no rows returns NULL, which arrives as DBNull; its ToString is
                        // empty, so TryParse fails and result stays 0. Parsing uses the current
                        // culture.
                        Double.TryParse(fSize.ToString(), out result);
                        SimpleLogger.Log("Database size (MB): " + result.ToString());
                    }
                    catch (Exception e)
                    {
                        SimpleLogger.Log("Unable to determine database size!");
                        SimpleLogger.Log(e);
                    }
                }
            }

            return result;    
        }

        /// <summary>
        /// Compiles the shell from BuildShell into a windowed executable and returns its bytes. The
        /// executable embeds both application DLLs, a zip of the web site unless checkinMode is
        /// set, and a settings text file when settings are given. Every intermediate file is
        /// written under ~/Mobile and deleted again in the finally blocks. Any failure is logged
        /// and thrown; a compile failure is rethrown wrapped as a shell-creation error.
        /// </summary>
        public static byte[] BuildMetTeamMobile(IList<MetMobileSetting> settings = null, bool checkinMode = false)
        {
            string mtwAssemblyPath = HostingEnvironment.MapPath("~/bin/MetTeam-Mobile.dll");
            string mobileAssemblyPath = HostingEnvironment.MapPath("~/bin/MCMobile.dll");

            // Each DLL is checked twice. MapPath can return nothing when no hosting environment is
            // present, and the file must exist because the compiler reads it as an embedded
            // resource.
            if (string.IsNullOrEmpty(mtwAssemblyPath))
            {
                string errMessage = "Unable to map the path for the MET/TEAM mobile assembly for dynamic build.";
                SimpleLogger.Log(errMessage);
                throw Logger.LogAndThrow(errMessage);

            }

            if (!File.Exists(mtwAssemblyPath))
            {
                string errMessage = "Cannot locate the MET/TEAM mobile assembly for dynamic build.";
                SimpleLogger.Log(errMessage);
                throw Logger.LogAndThrow(errMessage);
            }
            SimpleLogger.Log("Found the MET/TEAM mobile assembly!");

            if (string.IsNullOrEmpty(mobileAssemblyPath))
            {
                string errMessage = "Unable to map the path for the MET/CAL Mobile assembly for the dynamic build.";
                SimpleLogger.Log(errMessage);
                throw Logger.LogAndThrow(errMessage);
            }

            if (!File.Exists(mobileAssemblyPath))
            {
                string errMessage = "Cannot locate the MET/CAL Mobile assembly for the dynamic build.";
                SimpleLogger.Log(errMessage);
                throw Logger.LogAndThrow(errMessage);
            }

            SimpleLogger.Log("Found the MET/CAL Mobile assembly.");

            // Framework assemblies the shell source is compiled against; the application DLLs are
            // not referenced but embedded below, so the shell has no compile-time dependency on
            // them.
            string[] referenced = { 
                                    "System.dll",
                                    "System.Windows.Forms.dll",
                                    "System.Data.dll",
									"System.Core.dll",
									"System.Deployment.dll",
									"System.Drawing.dll",
                                    "System.ServiceProcess.dll",
                                    "System.Xml.dll",
                                    "System.Xml.Linq.dll"
                                  };

            // A fresh GUID becomes the output assembly name, giving each build its own file. The
            // name carries no extension, and the built file is later found through PathToAssembly
            // rather than rebuilt from this name.
            Guid compilationId = Guid.NewGuid();
            string[] assemblies = referenced;
            CompilerParameters cpars = new CompilerParameters(assemblies, compilationId.ToString());
            cpars.GenerateExecutable = true;
            // The result goes to disk rather than into this process, because the caller needs the
            // raw bytes of the executable, which are read back from PathToAssembly.
            cpars.GenerateInMemory = false;

            // /target:winexe produces a windowed program, so no console window opens. The trailing
            // space lets the manifest switch be appended to the same option string.
            cpars.CompilerOptions = "/target:winexe ";
            cpars.IncludeDebugInformation = false;
            foreach (string r in referenced)
            {
                SimpleLogger.Log("Referencing the assembly [" + r + "] in the dynamic build.");
                cpars.ReferencedAssemblies.Add(r);
            }

            SimpleLogger.Log("Referencing the MET/MOBILE assembly in the dynamic build.");
            // The first DLL is the one the shell loads by resource name; the second is carried
            // along inside the executable.
            cpars.EmbeddedResources.Add(mtwAssemblyPath);
            cpars.EmbeddedResources.Add(mobileAssemblyPath);

            /*
             * Begin manifest generation
             * */

            string temporaryDirectory = HostingEnvironment.MapPath("~/Mobile");
            // ~/Mobile holds this build's manifest, zip, settings file and compiler temporary
            // files. Its path contains "Mobile\", which is on the exclusion list below, so none of
            // these files are packed into the site zip.
            if (!Directory.Exists(temporaryDirectory))
            {
                Directory.CreateDirectory(temporaryDirectory);
            }

            // File names use DateTime.Now.Ticks, so two builds in the same tick would share a
            // manifest name.
            string manifestFilename = DateTime.Now.Ticks + ".manifest";
            File.WriteAllText(temporaryDirectory + "/" + manifestFilename, BuildManifest());
            cpars.CompilerOptions += "/win32manifest:\"" + temporaryDirectory + "/" + manifestFilename + "\" ";
            SimpleLogger.Log("Compiler options = " + cpars.CompilerOptions);
            /*
             * End manifest generation
             **/

            SimpleLogger.Log("Generating the manifest file.");
            // keepFiles is true, so disposing the collection does not delete what it tracks; the
            // explicit loop in the inner finally does that instead.
            TempFileCollection tmpF = new TempFileCollection(temporaryDirectory, true);

            string zipPathname = null;
            string zipFileName = null;
            try
            {


                zipFileName = "MTWResource" + DateTime.Now.Ticks.ToString() + ".zip";
                zipPathname = temporaryDirectory + "/" + zipFileName;
                // Entries are matched as case-insensitive substrings anywhere in a path, so any
                // file under a folder whose path contains one of these words is left out of the
                // zip.
                string[] blackList = { "Third-Party", "App_Data", "Mobile\\", "Logs\\", "node_modules" };

                /* this is to skip creation of the embedded DLL if we are performing CHECK-IN */
                if (!checkinMode)
                {
                    using (ZipFile zipFile = new ZipFile())
                    {
                        // A threshold of -1 turns off DotNetZip's parallel deflate, so each entry
                        // is compressed on the calling thread.
                        zipFile.ParallelDeflateThreshold = -1;
                        string webSitePath = HostingEnvironment.MapPath("~/");
                        // Lists every file under the site root, recursively; each one that
                        // survives the exclusion check is read fully into memory before being
                        // added.
                        string[] webResources = Directory.GetFiles(webSitePath, "*.*", SearchOption.AllDirectories);
                        foreach (string requiredResource in webResources)
                        {
                            bool skip = false;
                            // For example, C:\site\App_Data\db.mdf becomes
                            // c:\site\app_data\db.mdf, which contains app_data, so skip is set and
                            // the file is not added.
                            foreach (string blackListItem in blackList)
                            {
                                // Paths are compared Windows-style, as the list spells them ("Mobile\\").
                                if (requiredResource.Replace('/', '\\').ToLower().Contains(blackListItem.ToLower()))
                                {
                                    skip = true;
                                }
                            }
                            if (!skip)
                            {
                                byte[] webResource = File.ReadAllBytes(requiredResource);
                                // Stripping the site root leaves entry names relative to the site,
                                // so the archive mirrors the folder layout under ~/.
                                zipFile.AddEntry(requiredResource.Replace(webSitePath, ""), webResource);
                            }
                        }

                        zipFile.Save(zipPathname);
                        // The saved zip is embedded like the DLLs, under its own
                        // MTWResource<ticks>.zip name.
                        cpars.EmbeddedResources.Add(zipPathname);

                    }
                }

                SimpleLogger.Log("Finished embedding the MET/TEAM website.");
                // A null settings list embeds no settings file; an empty list embeds an empty one.
                if (settings != null)
                {
                    SimpleLogger.Log("Generating the embedded settings.");
                    string sSettings = "";
                    foreach (MetMobileSetting ms in settings)
                    {
                        SimpleLogger.Log("Adding the following K/V pair [" + ms.ToString() +"]");
                        // Each setting's ToString becomes one line ending in '\n', in list order.
                        sSettings += ms.ToString() + '\n';
                    }

                    string settingsFN = temporaryDirectory + "\\Settings" + DateTime.Now.Ticks + ".txt";
                    SimpleLogger.Log("Settings path determined to be: " + settingsFN);
                    // The tick-based name is refused rather than overwritten if it already exists,
                    // so a clash aborts the build with an exception.
                    if (File.Exists(settingsFN))
                    {
                        SimpleLogger.Log("Collision of MET/TEAM mobile settings file. Please try again.");
                        throw Logger.LogAndThrow("Collision of MET/TEAM Mobile settings generation. Please try again.");
                    }

                    SimpleLogger.Log("Serializing the settings.");
                    File.WriteAllText(settingsFN, sSettings);

                    SimpleLogger.Log("Embedding the resource.");
                    cpars.EmbeddedResources.Add(settingsFN);

                    SimpleLogger.Log("Adding the file to be later deleted.");
                    // Tracked with keep set to true, so only the explicit cleanup loop below
                    // removes it.
                    tmpF.AddFile(settingsFN, true);
                }

                cpars.TempFiles = tmpF;

                byte[] compiledMTW;
                try
                {
                    // This sets the current directory for the whole process, not just this
                    // request. The compiler's relative output name, the GUID, resolves inside the
                    // temporary directory.
                    Environment.CurrentDirectory = tmpF.TempDir;
                    CSharpCodeProvider csc = new CSharpCodeProvider();

                    SimpleLogger.Log("Building the shell application.");
                    // The compiler runs out of process and reads all embedded resource files from
                    // disk now, which is why the cleanup must wait until after this call.
                    CompilerResults cr = csc.CompileAssemblyFromSource(cpars, new string[] { BuildShell() });

                    SimpleLogger.Log("-- Start Compiler Output --");
                    foreach (String s in cr.Output)
                    {
                        SimpleLogger.Log(s);
                    }
                    SimpleLogger.Log(String.Format("Return value: {0}", cr.NativeCompilerReturnValue));
                    SimpleLogger.Log("-- End Compiler Output --");

                    SimpleLogger.Log("Errors: " + cr.Errors.Count);
                    // The Errors collection also holds warnings, so a warning alone fails the
                    // build here.
                    if (cr.Errors.Count > 0)
                    {
                        foreach (CompilerError err in cr.Errors)
                        {
                            SimpleLogger.Log(String.Format("  Line {0},{1}\t: {2}\n", err.Line, err.Column, err.ErrorText));
                        }
                        // This throw lands in the catch just below and is rethrown there wrapped
                        // as a shell-creation error.
                        throw Logger.LogAndThrow("Compilation error in MET/TEAM Mobile shell.");
                    }
                    else
                    {
                        SimpleLogger.Log(String.Format("Completed building the file: {0}", cr.PathToAssembly));
                        SimpleLogger.Log("Reading the file into memory...");
                        compiledMTW = File.ReadAllBytes(cr.PathToAssembly);
                        SimpleLogger.Log("Completed with the build of MET/TEAM mobile. FileSize: " + compiledMTW.Length + " bytes.");
                    }

                }
                catch (Exception e)
                {
                    // Every failure inside the compile block, including the compile-error
                    // exception above, leaves as one wrapped exception; the finally still runs
                    // first.
                    throw Logger.LogAndThrow("Error creating MET/TEAM Mobile shell.", e);
                }
                finally
                {
                    SimpleLogger.Log("Removing temporary files...");
                    // Enumerating the collection yields the tracked file paths. A delete that
                    // fails is logged together with the processes FileUtil.WhoIsLocking reports as
                    // holding the file, and the loop moves on.
                    foreach (string tempFileName in tmpF)
                    {
                        if (File.Exists(tempFileName))
                        {
                            try
                            {
                                File.Delete(tempFileName);
                            }
                            catch (Exception ex)
                            {
                                SimpleLogger.Log(ex);
                                List<Process> procs = FileUtil.WhoIsLocking(tempFileName);
                                foreach (Process p in procs)
                                {
                                    SimpleLogger.Log("File is locked by process: " + p.ProcessName);
                                }
                            }
                        }
                    }

                    SimpleLogger.Log("Cleaning up web site archive...");
                    // zipPathname is set before anything can throw in this block; in checkinMode
                    // no zip was written, so File.Exists is false and nothing is deleted.
                    if (File.Exists(zipPathname))
                    {
                        try
                        {
                            File.Delete(zipPathname);
                        }
                        catch (Exception ex)
                        {
                            SimpleLogger.Log(ex);
                        }
                    }
                    SimpleLogger.Log("Cleaning up manifest file...");
                    // The manifest was written with a forward slash and is deleted with a
                    // backslash; Windows treats both as the same separator.
                    if (File.Exists(temporaryDirectory + "\\" + manifestFilename))
                    {
                        try
                        {
                            File.Delete(temporaryDirectory + "\\" + manifestFilename);
                        }
                        catch (Exception ex)
                        {
                            SimpleLogger.Log(ex);
                        }
                    }
                }

                // Reached only when the compile succeeded, because every failure path above
                // throws.
                return compiledMTW;
            }
            finally
            {
                ((IDisposable)tmpF).Dispose();
            }
        }


        /// <summary>
        /// Builds a literal INSERT statement for the model's table. Column names and order come
        /// from the live table definition in the MetTrack_Dev database, and values are read from
        /// the model property with the same name as each column. The statement is returned as text
        /// and executed by CheckInDataSet against the main database.
        /// </summary>
        internal static string generateInsert(MetTrackModel model)
        {
            StringBuilder insert = new StringBuilder();

            StringBuilder ins = new StringBuilder();
            string query_cs = WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;

            /* we need to know what the column names are */
            Dictionary<string, bool> cols = new Dictionary<string, bool>();
            using (SqlConnection conn = new SqlConnection(query_cs))
            {
                conn.Open();
                // ORDER BY column_id keeps the column list and the value list in table-definition
                // order. TYPE_NAME gives the type name used to decide quoting below.
                using (SqlCommand cmd = new SqlCommand("SELECT name, TYPE_NAME(system_type_id) FROM sys.columns WHERE object_id = OBJECT_ID(@tableName) ORDER BY sys.columns.column_id", conn))
                {
                    // A null table name becomes an empty string; OBJECT_ID then returns NULL and
                    // no columns are read.
                    cmd.Parameters.AddWithValue("@tableName", model.TableName ?? string.Empty);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string colName = reader.GetString(0);
                            string colType = reader.GetString(1);

                            // Only these type names mark a column as numeric, so its value is
                            // written unquoted. Any other type name, for example decimal or
                            // bigint, gets quoted through FormatSqlValue.
                            switch (colType)
                            {
                                case "numeric":
                                case "int":
                                case "float":
                                case "double":
                                case "money":
                                    cols.Add(colName, true);
                                    break;
                                default:
                                    cols.Add(colName, false);
                                    break;
                            }
                        }
                    }
                }
            }

            // The table name is wrapped in brackets, but column names are appended bare.
            insert.Append("INSERT INTO [" + model.TableName + "] (");

            /* skip the identity column for now */
            foreach (KeyValuePair<string, bool> col in cols)
            {
                // nSystemCounterUID is skipped for SystemCounters, so the database supplies that
                // column's value.
                if (model.TableName == "SystemCounters" && col.Key == "nSystemCounterUID")
                    continue;

                insert.Append(col.Key + ",");

                // Files.iFile holds binary content, which cannot go through FormatSqlValue, so it
                // is written as a hexadecimal literal instead.
                if (model.TableName == "Files" && col.Key == "iFile")
                {
                    /* special case */
                    var maybeByteArray = ConfigHelper.GetPropertyValueByName(model, col.Key);
                    if (maybeByteArray != null)
                    {
                        byte[] db = (maybeByteArray as System.Data.Linq.Binary).ToArray();
                        // For example, bytes 0A FF give "0A-FF" from BitConverter, and removing
                        // dashes yields the literal 0x0AFF.
                        ins.Append(string.Format("0x{0},", BitConverter.ToString(db).Replace("-", string.Empty)));
                    }
                    else
                    {
                        ins.Append("NULL,");
                    }
                }
                else
                {
                    // Every other column looks up the model property of the same name; a null
                    // value becomes NULL.
                    var propValue = ConfigHelper.GetPropertyValueByName(model, col.Key);
                    ins.Append(FormatSqlValue(propValue, col.Value) + ",");
                }
            }
            // Drops the trailing comma from both lists. If the table has no columns, ins is empty
            // and this Remove throws ArgumentOutOfRangeException.
            insert = insert.Remove(insert.Length - 1, 1);
            ins = ins.Remove(ins.Length - 1, 1);

            insert.Append(") VALUES (" + ins.ToString() + ")");
            return insert.ToString();
        }

        /// <summary>
        /// Turns one value into SQL literal text. Null becomes NULL. A numeric CLR value in a
        /// numeric column becomes an invariant-culture number, for example 12.5m to 12.5. Anything
        /// else becomes an N'...' Unicode string with its ToString in the current culture.
        /// </summary>
        private static string FormatSqlValue(object value, bool numericColumn)
        {
            if (value == null)
                return "NULL";

            /*
             * numeric values in a numeric column are not enclosed in single quotes
             */
            if (numericColumn && (value is decimal || value is int || value is long || value is short ||
                value is byte || value is double || value is float))
                return Convert.ToString(value, CultureInfo.InvariantCulture);

            // Escape single quotes by doubling them
            return "N'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Produces "mobile" followed by the current tick count, a name unique unless two calls
        /// share a tick.
        /// </summary>
        private static string generateDbName()
        {
            string dbName = "mobile";
            dbName += DateTime.Now.Ticks;

            return dbName;
        }

        /// <summary>
        /// Merges a returned mobile backup into the main database and reports the outcome as a
        /// code. -100, -200 and -300 mean the package record, the check-in directory setting or the
        /// backup file is missing, and nothing is changed. 0 means success. 10, 20 and 30 mean an
        /// insert threw while being built, an update failed, or a statement still failed on final
        /// retry; a later failure overwrites the code of an earlier one. Exceptions from creating
        /// or restoring the temporary database propagate and skip the cleanup below.
        /// </summary>
        internal static int CheckInDataSet(string filename, decimal nCheckOutPackageUID, string workstationName)
        {
            /* generate a unique database name for our checkin */
            string newDbName = generateDbName();
            string logPrepend = "[CHECKIN]  ";

            /* retrieve the package history - will use this a lot for inserting */
            PackageHistory ph = PackageHistory.Retrieve(nCheckOutPackageUID);
            if (ph == null)
            {
                SimpleLogger.Log(logPrepend + "Cannot find original package record. Ending update process");
                return -100;
            }

            string checkInDirectory = SystemDefault.GetValue("Mobile - Check In Directory", "");
            if (string.IsNullOrEmpty(checkInDirectory))
            {
                SimpleLogger.Log(logPrepend + "Cannot find the check-in directory. Ending process.");
                return -200;
            }

            // "42" becomes "42.bak", while a name that already ends in .bak is kept; the
            // comparison is case-sensitive.
            if (!filename.EndsWith(".bak"))
            {
                filename += ".bak";
            }

            if (!checkInDirectory.EndsWith("\\"))
            {
                checkInDirectory += "\\";
            }

            SimpleLogger.Log(logPrepend + "Determined the backup file to be " + checkInDirectory + filename);
            if (!File.Exists(checkInDirectory + filename))
            {
                SimpleLogger.Log(logPrepend + "No file found at " + checkInDirectory + filename);
                return -300;
            }

            // Statements that fail even on the final retry are collected here and written to a
            // file next to the backup.
            List<string> failSql = new List<string>();
            int retVal = 0;

            SimpleLogger.Log("Generating connection string...");
            // This connection to the main database stays open for the whole merge; inserts,
            // timestamp fixes and retries all run on it.
            using (SqlConnection connection = new SqlConnection(GetConnectionString().ConnectionString))
            {
                connection.Open();

                SimpleLogger.Log("Creating a new, blank database.");
                // A blank database is created first, and the restore then overwrites it with WITH
                // REPLACE.
                string cmdText = "CREATE DATABASE " + newDbName;
                using (SqlCommand cmd = new SqlCommand(cmdText, connection))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }

                SimpleLogger.Log("Restoring database.");
                cmdText = "RESTORE DATABASE " + newDbName + " FROM DISK = @disk WITH REPLACE";
                using (SqlCommand cmd = new SqlCommand(cmdText, connection))
                {
                    cmd.CommandTimeout = 0;
                    cmd.Parameters.AddWithValue("@disk", checkInDirectory + filename);
                    cmd.ExecuteNonQuery();
                }

                // Data context passed to model.Update for rows that already exist on the server.
                NorbetraWebDataContext dc = new NorbetraWebDataContext();

                /* perform our actions on the database */
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(GetConnectionString().ConnectionString);
                // Same server and credentials, but pointed at the restored mobile copy for
                // reading.
                builder.InitialCatalog = newDbName;

                List<string> sqlToRetry = new List<string>();

                // Only package tables with transfer type 4 take part, processed in ascending
                // nOrder.
                foreach (PackageTable pt in PackageTable.GetList(w => w.nTransferType == 4 /* 4 == Mobile Checkin */).OrderBy(w => w.nOrder))
                {

                    // Get all the records where the mobile time occured after the check out date.
                    string sql = "SELECT * FROM " + pt.cTableName + " WHERE tMobileTime > '" + string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-ddTHH:mm:ss.fff}", ph.tExportDate) + "'";
                    // The export date is written in an invariant yyyy-MM-ddTHH:mm:ss.fff form, so
                    // SQL Server reads it the same way whatever the web server's culture.
                    SimpleLogger.Log(logPrepend + "EXECUTING SQL: " + sql);

                    // An add action of 1 retries failed inserts for this table as soon as its rows
                    // are read; any other value defers them to the final retry after all tables.
                    byte addBehavior = pt.nAddAction;
                    string className = pt.cTableName;
                    // The model class name is the table name made singular: "Facilities" becomes
                    // "Facility" and "Workstations" becomes "Workstation".
                    if (className.EndsWith("ies"))
                        className = pt.cTableName.Substring(0, pt.cTableName.Length - 3) + "y";
                    else if (className.EndsWith("s"))
                        className = pt.cTableName.Substring(0, pt.cTableName.Length - 1);

                    // Type.GetType with no assembly name searches only the calling assembly and
                    // the core library. A table whose class is not found there is skipped without
                    // any log entry.
                    System.Type type = System.Type.GetType("bravator.Models." + className, false);
                    if (type == null)
                        continue;

                    // A second connection is used for reading because the open reader ties up its
                    // connection, and inserts and updates must run on the main connection at the
                    // same time.
                    using (SqlConnection internalConnection = new SqlConnection(builder.ToString()))
                    {
                        internalConnection.Open();

                        using (SqlCommand cmd = new SqlCommand(sql, internalConnection))
                        {
                            cmd.CommandTimeout = 0;
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                List<string> sqlToDoLater = new List<string>();
                                while (reader.Read())
                                {
                                    // Each column is copied into the property of the same name. A
                                    // column with no such property, or a value that fails to set,
                                    // is silently ignored by the empty catch.
                                    MetTrackModel model = Activator.CreateInstance(type) as MetTrackModel;
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        try
                                        {
                                            ConfigHelper.SetPropertyByName(model, reader.GetName(i), reader.GetValue(i));
                                        }
                                        catch { }
                                    }

                                    // The three timestamps are captured before any insert or
                                    // update, so the fix-up statement below can write back the
                                    // values read from the mobile copy.
                                    DateTime modelUpdateTime = model.tUpdateTime;
                                    DateTime modelAddTime = model.tAddTime;
                                    DateTime modelMobileTime = model.tMobileTime;

                                    // we know it is a new record if the addtime is after the checkout
                                    if (model.tAddTime > ph.tExportDate)
                                    {
                                        // The INSERT is generated from the mobile row but executed
                                        // on the main connection, so the new record lands in the
                                        // main database.
                                        try
                                        {
                                            string insertSQL = MetMobile.generateInsert(model);

                                            // Only the first 2048 characters are logged, which
                                            // keeps binary columns such as Files.iFile from
                                            // flooding the log.
                                            if (insertSQL.Length > 2048)
                                            {
                                                SimpleLogger.Log(logPrepend + "Insert SQL: " + insertSQL.Substring(0, 2048) + "...");
                                            }
                                            else
                                            {
                                                SimpleLogger.Log(logPrepend + "Insert SQL: " + insertSQL);
                                            }

                                            using (SqlCommand insertCommand = new SqlCommand(insertSQL, connection))
                                            {
                                                try
                                                {
                                                    insertCommand.CommandTimeout = 0;
                                                    insertCommand.ExecuteNonQuery();
                                                }
                                                catch (Exception ee)
                                                {
                                                    // A failed insert is queued rather than aborting the
                                                    // merge: add action 1 queues it for the table-level
                                                    // retry, and every other value queues it for the
                                                    // final retry.
                                                    if (addBehavior == 1)
                                                    {
                                                        sqlToDoLater.Add(insertSQL);
                                                    }
                                                    else
                                                    {
                                                        sqlToRetry.Add(insertSQL);
                                                    }
                                                    
                                                    SimpleLogger.Log(logPrepend + "Failed to execute sql statement: " + insertSQL);
                                                    SimpleLogger.Log(logPrepend + ee.Message);

                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            SimpleLogger.Log(logPrepend + "The table [" + className + "], Key UID: " + model.PrimaryKey + " - has thrown an exception during the insert.");
                                            SimpleLogger.Log(logPrepend + e);
                                            // Reached when building the INSERT throws; the row is
                                            // skipped and the code becomes 10.
                                            retVal = 10;
                                        }
                                    }
                                    else
                                    {
                                        /* stupid check.  for some reason model.tUpdateTime sometimes mysteriously gets reset */
                                        MetTrackModel checkinModel = NorbetraWebDataContext.Retrieve(className, model.PrimaryKey) as MetTrackModel;
                                        // A row missing from the server, or newer on the server
                                        // than on the mobile copy, is left alone. continue also
                                        // skips the timestamp fix-up below, so the server copy
                                        // keeps its own times.
                                        if (checkinModel == null || checkinModel.tUpdateTime > model.tUpdateTime)
                                            continue;

                                        try
                                        {
                                            SimpleLogger.Log(logPrepend + "Updating parent database record!");
                                            // Existing rows are written through the data context
                                            // rather than literal SQL.
                                            model.Update(dc);
                                        }
                                        catch (Exception ee)
                                        {
                                            SimpleLogger.Log(logPrepend + "The table [" + className + "], PKey UID: " + model.PrimaryKey + " - has thrown an exception during the update.");
                                            SimpleLogger.Log(logPrepend + ee);
                                            retVal = 20;
                                        }
                                    }

                                    // Writes back the three captured timestamps after the insert
                                    // or update. The key is formatted as a numeric column, so a
                                    // key of 42m yields WHERE <key>=42 without quotes.
                                    string sqlFix = "UPDATE " + pt.cTableName + " SET tUpdateTime='" + modelUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "', " +
                                        "tAddTime='" + modelAddTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "', " +
                                        "tMobileTime='" + modelMobileTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "' " +
                                        "WHERE " + model.PrimaryKeyName + "=" + FormatSqlValue(model.PrimaryKey, true);
                                    using (SqlCommand sqlTimeFix = new SqlCommand(sqlFix, connection))
                                    {
                                        try
                                        {
                                            sqlTimeFix.CommandTimeout = 0;
                                            sqlTimeFix.ExecuteNonQuery();
                                        }
                                        catch (Exception ee)
                                        {
                                            // A failed fix-up joins the final retry list; retVal
                                            // is not changed here.
                                            sqlToRetry.Add(sqlFix);
                                            SimpleLogger.Log(logPrepend + "Failed to execute time fixed sql statement " + sqlFix);
                                            SimpleLogger.Log(logPrepend + ee.Message);
                                        }
                                    }
                                }

                                // Table-level retry for add action 1, run after all of this
                                // table's rows are read, so rows that failed because another row
                                // of the same batch was missing can succeed on a later pass.
                                if (addBehavior == 1 && sqlToDoLater.Count > 0)
                                {
                                    int oldSqlCount = sqlToDoLater.Count;
                                    // Repeats full passes while a pass makes progress. For
                                    // example, with 3 queued statements, a first pass might clear
                                    // 2, a second pass clears the last one, the count reaches 0
                                    // and the loop ends. A pass that clears nothing moves the
                                    // remainder to the final retry list.
                                    while (oldSqlCount > 0)
                                    {

                                        SimpleLogger.Log(logPrepend + string.Format("There are {0} SQL statements remaining for local retry", oldSqlCount));
                                        /* we have sql left */
                                        for (var i = sqlToDoLater.Count - 1; i >= 0; i--)
                                        {
                                            // The pass walks from the end of the list toward the
                                            // start, so RemoveAt on a success does not shift
                                            // entries that are still to be visited.
                                            string sql_statement = sqlToDoLater[i];
                                            SimpleLogger.Log(logPrepend + "Local Retry SQL: " + sql_statement);
                                            using (SqlCommand retrySql = new SqlCommand(sql_statement, connection))
                                            {
                                                try
                                                {
                                                    retrySql.CommandTimeout = 0;
                                                    retrySql.ExecuteNonQuery();

                                                    sqlToDoLater.RemoveAt(i);
                                                }
                                                catch (Exception ee)
                                                {
                                                    SimpleLogger.Log(logPrepend + "Local Retry: Failed to execute sql statement: " + sql_statement);
                                                    SimpleLogger.Log(logPrepend + ee.Message);
                                                }
                                            }
                                        }

                                        // Progress is measured against the count before the pass;
                                        // equal counts mean no statement succeeded this time.
                                        if (sqlToDoLater.Count < oldSqlCount)
                                        {
                                            /* we were able to resolve some sql */
                                            oldSqlCount = sqlToDoLater.Count;
                                        }
                                        else
                                        {
                                            /* insert this sql into our retry buffer */
                                            foreach (string s in sqlToDoLater)
                                            {
                                                SimpleLogger.Log(logPrepend + "Adding sql statement to final retry list: " + s);
                                                sqlToRetry.Add(s);
                                            }
                                            sqlToDoLater.Clear();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                SimpleLogger.Log(logPrepend + string.Format("There are {0} SQL statements ready for final retry", sqlToRetry.Count));
                // Single final pass over all deferred statements from every table, in the order
                // they were queued.
                foreach (string query_string in sqlToRetry)
                {
                    using (SqlCommand retrySql = new SqlCommand(query_string, connection))
                    {
                        try
                        {
                            retrySql.CommandTimeout = 0;
                            retrySql.ExecuteNonQuery();
                        }
                        catch (Exception ee)
                        {
                            failSql.Add(query_string);
                            SimpleLogger.Log(logPrepend + "Failed to execute sql statement again: " + query_string);
                            SimpleLogger.Log(logPrepend + ee.Message);
                            // Any statement that still fails sets the code to 30 and is recorded
                            // for the failure file.
                            retVal = 30;
                        }
                    }
                }

                /* we are done updating records.  do our cleanup. */
                SimpleLogger.Log(logPrepend + "Done with the differential!");
                if (failSql.Count > 0)
                {
                    // For a backup named 42.bak the leftover statements go to 42.bak_failed.sql in
                    // the check-in directory, one statement per line.
                    string failPath = checkInDirectory + filename + "_failed.sql";
                    File.WriteAllLines(failPath, failSql.ToArray());
                }

            }

            // ConnectionStringSettings.ToString returns the connection string itself, so this
            // reconnects to the configured database to drop the temporary one.
            using (SqlConnection connection = new SqlConnection(GetConnectionString().ToString()))
            {
                try
                {
                    connection.Open();

                    SimpleLogger.Log(logPrepend + " removing temporary database...");
                    // SINGLE_USER WITH ROLLBACK IMMEDIATE disconnects other sessions and rolls
                    // back their work, so the DROP below is not blocked by open connections.
                    string sql = "ALTER DATABASE " + newDbName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                    using (SqlCommand cmd = new SqlCommand(sql, connection))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }

                    sql = "DROP DATABASE " + newDbName;
                    using (SqlCommand cmd = new SqlCommand(sql, connection))
                    {
                        cmd.CommandTimeout = 0;
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
            SimpleLogger.Log(logPrepend + "Finished removing temporary database!");
            // Clearing the workstation's check-out date marks it as checked back in; an unknown
            // workstation name is skipped.
            Workstation workstation = Workstation.GetList(ws => ws.cWorkstationName == workstationName).FirstOrDefault();
            if (workstation != null)
            {
                workstation.tCheckoutDate = null;
                workstation.Update();
            }

            // The uploaded backup is deleted only after the merge; a failed delete is logged and
            // does not change the return code.
            if (File.Exists(checkInDirectory + filename))
            {
                try
                {
                    File.Delete(checkInDirectory + filename);
                }
                catch (Exception ee)
                {
                    SimpleLogger.Log(logPrepend + "Unable to delete mobile database backup file " + checkInDirectory + filename + ".");
                    SimpleLogger.Log(logPrepend + ee);
                }
            }

            SimpleLogger.Log(logPrepend + "Finished check-in");
            // 0 unless a merge step recorded 10, 20 or 30.
            return retVal;
        }


        /// <summary>
        /// Validates the request, then starts a background task and returns at once; the caller
        /// only sees progress through the package record. nPackageType records failures: 6 for no
        /// facilities, 8 for a missing directory setting, and 9 for directory, shrink, backup or
        /// any other worker failure. On success the worker writes the trimmed backup to the
        /// check-out directory and sets tExportDate on the package.
        /// </summary>
        internal static void GenerateDataset(decimal[] facilities, mobileStateObj stateObj)
        {
            PackageHistory pack = PackageHistory.Retrieve(stateObj.nPackageHistoryUID);
            SimpleLogger.Log("Inside generate dataset.");
     
            // With no facilities selected, nothing is built and the package is marked 6.
            if (facilities.Length <= 0)
            {
                SimpleLogger.Log("There are no facilities. Exiting.");
                pack.nPackageType = 6;
                pack.Update();
                return;
            }

            string checkOutDirectory = SystemDefault.GetValue("Mobile - Check Out Directory", "");

            if (string.IsNullOrEmpty(checkOutDirectory))
            {
                pack.nPackageType = 8;
                pack.Update();
                throw Logger.LogAndThrow("No checkout directory was setup in System Defaults!");
            }

            // A directory that cannot be created marks the package 9 and returns without throwing,
            // unlike the missing-setting case above.
            if (!Directory.Exists(checkOutDirectory))
            {
                try
                {
                    Directory.CreateDirectory(checkOutDirectory);
                    if (!Directory.Exists(checkOutDirectory))
                    {
                        throw Logger.LogAndThrow("The check out directory could not be created. Aborting check out process.");
                    }
                }
                catch (Exception exc)
                {
                    SimpleLogger.Log(exc);
                    pack.nPackageType = 9;
                    pack.Update();
                    return;
                }
            }

            ConnectionStringSettings cstring = GetConnectionString();
            SimpleLogger.Log("Found connection string");
            string selectedFacilities = "";
            // Joins the ids into one comma-separated string for sp_checkout, for example 1, 4 and
            // 7 become "1,4,7".
            foreach (decimal l in facilities)
            {
                selectedFacilities += l + ",";
            }
            selectedFacilities = selectedFacilities.Remove(selectedFacilities.Length - 1, 1);
            SimpleLogger.Log("Selected facilities: " + selectedFacilities);
            /*
             * Alright, this part might seem complicated, but we need to
             * first copy the instance of the database, create a new DB,
             * restore the backup to the newly created db, then perform our
             * queries. If we don't, this will block access to the database
             * while we're performing a select * on every single table we have.
             */
            string historical_wo_string = SystemDefault.GetValue("Mobile - Check Out Work Order History", "");
            int historicalWOCount;
            // A missing or non-numeric setting falls back to 999 work orders of history.
            if (!int.TryParse(historical_wo_string, out historicalWOCount))
            {
                historicalWOCount = 999;
            }
            SimpleLogger.Log(string.Format("Work Order History: {0}", historicalWOCount));

            try
            {
                SimpleLogger.Log("Spawning a worker thread...");
                // The worker stamps the records it writes with this request's user, as the other background jobs do.
                var user = NorbetraUser.CurrentUser;
                // Runs on a thread-pool task. Values it needs, such as the connection string,
                // directory, facility list and package, are read beforehand and captured by the
                // delegate.
                Task.Factory.StartNew(delegate
                {
                    // Thread.CurrentPrincipal is per thread, so the captured user is installed on
                    // the worker thread explicitly.
                    System.Threading.Thread.CurrentPrincipal = new PrincipalWrapper(user);
                    string th_prep = "[Worker Thread]  -  ";
                    string orig_path = "";

                    SimpleLogger.Log(th_prep + "Parsing the database connection string...");
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(cstring.ConnectionString);

                    SimpleLogger.Log(th_prep + "Copying database for Mobile Check Out...");
                    // Works on a copy named Mobile_<package id>, so the statements below never
                    // touch the main database. An empty name means the copy failed, and the throw
                    // is handled by the continuation.
                    string dbName = CopyDatabase(builder.InitialCatalog, stateObj.nPackageHistoryUID, ref orig_path, th_prep);
                    if (dbName == "")
                    {
                        throw Logger.LogAndThrow(th_prep + "Unable to copy the database!");
                    }

                    SimpleLogger.Log(th_prep + "Finished copying database. Updating connection string to reflect the new database.");
                    builder.InitialCatalog = dbName;
                    using (SqlConnection connection = new SqlConnection(builder.ToString()))
                    {

                        SimpleLogger.Log(th_prep + "Opening a connection to the new database.");
                        connection.Open();

                        /* First, perform the T-SQL stored procedure */
                        string cmdText = "EXEC sp_checkout @facilities, @wocount";
                        SimpleLogger.Log(th_prep + "Executing this sql: " + cmdText);
                        List<string> sqlToExecute = new List<string>();
                        StringBuilder sbExceptions = new StringBuilder();


                        // sp_checkout returns SQL text rather than data: each row's first column
                        // is one statement, collected here and executed one by one below against
                        // the copy.
                        using (SqlCommand cmd = new SqlCommand(cmdText, connection))
                        {
                            cmd.Parameters.AddWithValue("facilities", selectedFacilities);
                            cmd.Parameters.AddWithValue("wocount", historicalWOCount);
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string Query = reader.GetString(0);
                                    SimpleLogger.Log(th_prep + "Found this sql: " + Query);
                                    sqlToExecute.Add(Query);
                                }
                            }
                        }

                        /* Next, perform all the inserts we need */
                        SimpleLogger.Log(th_prep + "Executing sql statements...");
                        foreach (string query_string in sqlToExecute)
                        {
                            int attempts = 0;
                            // Before each statement a closed connection is reopened up to 10
                            // times. If it stays closed, the statement is logged as not executed
                            // and is not added to the error file.
                            while (connection.State == ConnectionState.Closed && attempts++ < 10)
                            {
                                SimpleLogger.Log(th_prep + "Connection was closed! Reopening...");
                                try
                                {
                                    connection.Open();
                                }
                                catch (Exception e_conn)
                                {
                                    SimpleLogger.Log(th_prep + e_conn.Message);
                                }
                            }

                            if (connection.State == ConnectionState.Open)
                            {
                                SimpleLogger.Log(th_prep + "Executing: " + query_string);
                                DateTime startExec = DateTime.Now;
                                using (SqlCommand cmd = new SqlCommand(query_string, connection))
                                {
                                    try
                                    {
                                        cmd.CommandTimeout = 0;
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception ee)
                                    {
                                        // Failures are collected rather than thrown, so one bad
                                        // statement does not stop the rest of the trimming.
                                        string ex = th_prep + ee.Message + String.Format(" [command: {0}]", query_string);
                                        SimpleLogger.Log(ex);
                                        sbExceptions.Append(ex);
                                        sbExceptions.Append(Environment.NewLine);
                                    }
                                }
                                SimpleLogger.Log(String.Format(th_prep + "Elapsed seconds: {0:F4}", DateTime.Now.Subtract(startExec).TotalSeconds));
                            }
                            else
                            {
                                SimpleLogger.Log(th_prep + "Failed to execute: " + query_string);
                            }
                        }

                        /* Next, prepare to copy the database to the UNC path */
                        string whole_path = checkOutDirectory.EndsWith("\\") ? checkOutDirectory : checkOutDirectory + "\\";
                        // The backup path is the check-out directory plus the package id with no
                        // extension, for example \\share\out\42.
                        whole_path += stateObj.nPackageHistoryUID;
                        SimpleLogger.Log(th_prep + "UNC Path: " + whole_path);

                        if (sbExceptions.Length > 0)
                        {
                            /* log errors */
                            Logger.Log(Logger.Severity.Informational, Logger.LogType.Database, null, null, sbExceptions.ToString());
                            SimpleLogger.Log(th_prep + "Errors detected - logging SQL errors to log file for the mobile client to read... " + whole_path + "_errors.txt");
                            // The error file sits beside the backup as <id>_errors.txt and
                            // overwrites any earlier file of that name.
                            StreamWriter sw = new StreamWriter(whole_path + "_errors.txt", false);
                            sw.WriteLine(sbExceptions.ToString());
                            sw.Close();
                        }

                        /* Add the license setting so the mobile instance can determine which features it is licensed for */
                        SimpleLogger.Log(th_prep + "Adding license setting for Mobile instance to database...");
                        // The license setting is written into the copy before it is backed up, so
                        // the mobile instance receives it.
                        if ( !NorbetraLicense.GenerateMobileLicenseSetting(builder.ToString()) )
                        {
                            throw Logger.LogAndThrow(th_prep + "Unable to set mobile licensing information!");
                        }

                        /*
                          * Then, copy the database to the unc location. To do this we will
                          * need to create the database (or override it if it already exists),
                          * and then backup the new instance using sql.  This will be significantly faster
                          * than copying the whole bak file across the network.
                          * */
                        SimpleLogger.Log(th_prep + "Copying the trimmed database to the shared UNC path.");

                        int attempts_again = 0;
                        while (connection.State == ConnectionState.Closed && attempts_again++ < 10)
                        {
                            SimpleLogger.Log(th_prep + "Connection was closed! Reopening...");
                            try
                            {
                                connection.Open();
                            }
                            catch (Exception e_conn)
                            {
                                SimpleLogger.Log(th_prep + e_conn.Message);
                            }
                        }

                        /* check if we need to first shrink the database in order to reduce
                         * the size of backup file.  This is necessary since we need to run queries
                         * to clear the database, but since we aren't doing this to the primary
                         * database we need to clean out all the unused pages to savespace
                         */
                        if (connection.State == ConnectionState.Open)
                        {
                            try
                            {
                                SimpleLogger.Log(th_prep + "Attempting to shrink the database...");
                                // Switching to SIMPLE recovery lets DBCC SHRINKFILE (1) release
                                // unused space in file 1 before the backup; recovery is then set
                                // back to FULL. All three statements go to the server as one
                                // batch.
                                string shrinkCmdText = string.Format("ALTER DATABASE {0} SET RECOVERY SIMPLE{1}DBCC SHRINKFILE (1){1}ALTER DATABASE {0} SET RECOVERY FULL", dbName, Environment.NewLine);
                                SimpleLogger.Log(th_prep + shrinkCmdText);
                                using (SqlCommand shrinkCmd = new SqlCommand(shrinkCmdText, connection))
                                {
                                    shrinkCmd.CommandTimeout = 0;
                                    shrinkCmd.ExecuteNonQuery();
                                }
                            }
                            catch (Exception e_backup)
                            {
                                pack.nPackageType = 9;
                                pack.Update();
                                SimpleLogger.Log(e_backup);
                                throw Logger.LogAndThrow("An error occured while attempting to shrink the temporary database.", e_backup);
                            }
                            SimpleLogger.Log(th_prep + "Shrink process completed successfully!");
                        }
                        else
                        {
                            SimpleLogger.Log(th_prep + "Database could not be shrunk because the database connection was closed.");
                        }

                        if (connection.State == ConnectionState.Open)
                        {
                            try
                            {
                                // BACKUP runs on the SQL Server machine, so the check-out path
                                // must be writable by the SQL Server service, not only by the web
                                // process.
                                string cmdText2 = "BACKUP DATABASE " + dbName + " TO DISK = @disk";
                                using (SqlCommand cmd2 = new SqlCommand(cmdText2, connection))
                                {
                                    cmd2.CommandTimeout = 0;
                                    cmd2.Parameters.AddWithValue("@disk", whole_path);
                                    cmd2.ExecuteNonQuery();
                                }
                            }
                            catch (Exception e_backup)
                            {
                                pack.nPackageType = 9;
                                pack.Update();
                                SimpleLogger.Log(e_backup);
                                throw Logger.LogAndThrow("An error occured while performing the database backup operation across the UNC path specified in the system default.", e_backup);
                            }
            
                            /* Finally update the package item, so that the mobile instance
                             * can determine if this specific checkout was valid or not
                             */
                            SimpleLogger.Log(th_prep + "Checking if our database file exists.");
                            // This check runs from the web process, so the path must also be
                            // visible from the web server for the export date to be set.
                            if (File.Exists(whole_path))
                            {
                                SimpleLogger.Log(th_prep + "It appears it was copied to the UNC location properly.");
                                SimpleLogger.Log(th_prep + "Grabbing the PackageHistory item");
                                PackageHistory package = PackageHistory.Retrieve(stateObj.nPackageHistoryUID);
                                // The export date becomes the start time stored in stateObj, which
                                // CheckInDataSet later uses as its cut-off; it is set only when
                                // the backup file is visible.
                                SimpleLogger.Log(th_prep + "Updating the export date");
                                package.tExportDate = stateObj.transactionStart;
                                SimpleLogger.Log(th_prep + "Committing record");
                                package.Update();
                            }
                            else
                            {
                                SimpleLogger.Log(th_prep + "The database WAS NOT copied properly.");
                            }
                        }
                        else
                        {
                            SimpleLogger.Log(th_prep + "Database could not be backed up because the database connection was closed.");
                        }
                    }

                    /* Now clean up and remove the temporary database we were working on */
                    builder.InitialCatalog = "MASTER";
                    // The copy is dropped over a connection to MASTER, because a database cannot
                    // be dropped from a session that is using it. Any throw earlier in the worker
                    // skips this step and RemoveBackup.
                    SimpleLogger.Log(th_prep + "Attempting to remove temporary backup database.");
                    using (SqlConnection connection = new SqlConnection(builder.ToString()))
                    {
                        try
                        {
                            connection.Open();
                            string sql = "ALTER DATABASE " + dbName + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                            using (SqlCommand cmd = new SqlCommand(sql, connection))
                            {
                                cmd.CommandTimeout = 0;
                                cmd.ExecuteNonQuery();
                            }

                            sql = "DROP DATABASE " + dbName;
                            using (SqlCommand cmd = new SqlCommand(sql, connection))
                            {
                                cmd.CommandTimeout = 0;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        finally
                        {
                            connection.Close();
                        }
                    }
                    // Deletes the intermediate backup CopyDatabase made; the returned success flag
                    // is ignored.
                    RemoveBackup(orig_path);
                    SimpleLogger.Log(th_prep + "Completely finished with the worker thread.");
                }).ContinueWith(t =>
                {
                    // Runs only when the worker faulted, including through each LogAndThrow above;
                    // it logs the aggregate exception and marks the package 9.
                    SimpleLogger.Log(t.Exception);
                    pack.nPackageType = 9;
                    pack.Update();
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ee)
            {
                // Catches only failures in starting the task; failures inside the worker reach the
                // continuation above instead.
                SimpleLogger.Log("Exception occurred spawning the worker thread: " + ee.Message);
            }
            finally
            {
                SimpleLogger.Log("Finished generating dataset - worker thread still needs to complete");
            }
        }

        /// <summary>
        /// Throws when the configuration holds no connection strings at all. Otherwise it returns
        /// the MetTrack_Dev entry, which is null if that name is absent.
        /// </summary>
        private static ConnectionStringSettings GetConnectionString()
        {
            if (WebConfigurationManager.ConnectionStrings.Count == 0)
            {
                SimpleLogger.Log("No connection string can be found!");
                throw Logger.LogAndThrow("No connection string can be found!");
            }

            SimpleLogger.Log("Found a connection string [MetTrack_Dev]");
            return WebConfigurationManager.ConnectionStrings["MetTrack_Dev"];
        }


        /// <summary>
        /// Copies the configured database to a new database named Mobile_&lt;package id&gt; by
        /// backing up to a file beside its data file and restoring under the new name. It returns
        /// the new name, or an empty string if create, backup or restore fails. dbPath is set to
        /// the backup file only on success, so the caller can delete that file later.
        /// </summary>
        private static string CopyDatabase(string dbName, decimal packageHistoryUID, ref string dbPath, string prefix = "")
        {
            SimpleLogger.Log(prefix + "Copying database...");
            string connectionString = GetConnectionString().ConnectionString;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            // ConnectTimeout is in seconds, so opening may wait up to 9999 seconds.
            builder.ConnectTimeout = 9999;

            string new_db_name = "Mobile_" + packageHistoryUID;
            SimpleLogger.Log(prefix + "New database name: " + new_db_name);

            using (SqlConnection connection = new SqlConnection(builder.ToString()))
            {
                connection.Open();
                // In sys.master_files, type 0 is a rows data file, and TOP 1 keeps a single path
                // even when the database has several data files.
                string cmd_text = "SELECT TOP 1 physical_name FROM sys.master_files WHERE database_id = (SELECT DB_ID(@dbName)) AND [type] = 0";

                string backup_path = "";
                SimpleLogger.Log(prefix + "Executing this statement: " + cmd_text);
                using (SqlCommand cmd = new SqlCommand(cmd_text, connection))
                {
                    cmd.CommandTimeout = 999999;
                    cmd.Parameters.Add(new SqlParameter("dbName", dbName));
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            backup_path = reader[0].ToString();
                            SimpleLogger.Log(prefix + "Found location: " + backup_path);
                        }

                        cmd.Parameters.Clear();    
                    }
                }

                // we now have the physical path to our database
                string backup_dir = backup_path.Substring(0, backup_path.LastIndexOf('\\') + 1);
                // For D:\Data\Main.mdf the directory is D:\Data\ and the backup becomes
                // D:\Data\Mobile_42.bak. If no row was found, backup_path stays empty and so does
                // the directory.
                string backup_file_path = backup_dir + new_db_name + ".bak";
                SimpleLogger.Log(prefix + "Backup location determined to be: " + backup_file_path);

                // A Mobile_<id> database left behind by an earlier run makes CREATE fail, and the
                // method returns an empty string.
                cmd_text = "CREATE DATABASE " + new_db_name;
                SimpleLogger.Log(prefix + "Creating database...");
                try
                {
                    using (SqlCommand cmd = new SqlCommand(cmd_text, connection))
                    {
                        cmd.CommandTimeout = 999999;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    SimpleLogger.Log(prefix +
                        string.Format("Error creating new database: {0}", e.Message));
                    return "";
                }

                try
                {
                    /* Next, backup the original database to the temp location */
                    SimpleLogger.Log(prefix + "Backing up new database to disk");
                    // Backs up the database named in the connection string, not the dbName
                    // parameter; GenerateDataset passes that same name, so the two agree there.
                    cmd_text = "BACKUP DATABASE " + builder.InitialCatalog + " TO DISK = @disk";
                    using (SqlCommand cmd = new SqlCommand(cmd_text, connection))
                    {
                        cmd.CommandTimeout = 999999;
                        cmd.Parameters.AddWithValue("@disk", backup_file_path);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    SimpleLogger.Log(prefix +
                        string.Format("Error backing up database: {0}", e.Message));
                    return "";
                }


                try
                {
                    /* Finally restore the database to our new name */
                    SimpleLogger.Log(prefix + "Restoring database [" + new_db_name + "] from disk");
                    // WITH REPLACE lets the restore overwrite the empty database just created
                    // under the new name.
                    cmd_text = "RESTORE DATABASE " + new_db_name + " FROM DISK = @disk WITH REPLACE";
                    using (SqlCommand cmd = new SqlCommand(cmd_text, connection))
                    {
                        cmd.CommandTimeout = 999999;
                        cmd.Parameters.AddWithValue("@disk", backup_file_path);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    SimpleLogger.Log(prefix +
                        string.Format("Error restoring database: {0}", e.Message));
                    return "";
                }
                dbPath = backup_file_path;

                // finished copying database
            }
            SimpleLogger.Log(prefix + "Finished copying database.");
            return new_db_name;
        }

        /// <summary>
        /// Deletes a backup file through xp_delete_file on the database server, so the path is
        /// resolved on that machine. The first argument 0 selects backup files, and 'bak' is the
        /// required extension. A failing execution returns false, while a failure to connect
        /// propagates.
        /// </summary>
        private static bool RemoveBackup(string path)
        {
            string sql = "EXECUTE xp_delete_file 0, @file, 'bak'";

            using (SqlConnection connection = new SqlConnection(GetConnectionString().ConnectionString))
            {
                connection.Open();

                using (SqlCommand cmd = new SqlCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@file", path);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch { return false; }
                }
                    
            }

            return true;
        }


        /// <summary>
        /// True as soon as a key named exactly MobileInstance exists in appSettings, whatever its
        /// value; the comparison is case-sensitive.
        /// </summary>
        public static bool IsMobileInstance()
        {
            for (short i = 0; i < WebConfigurationManager.AppSettings.Keys.Count; i++)
            {
                string key = WebConfigurationManager.AppSettings.Keys[i];
                if (key == "MobileInstance")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes &lt;id&gt;.bak from both the check-out and check-in directories if present. An
        /// empty setting yields "\&lt;id&gt;.bak", which is rooted at the current drive. Delete
        /// failures propagate to the caller.
        /// </summary>
        public static void CleanupMobileProcess(decimal packageid)
        {
            string out_dir = SystemDefault.GetValue("Mobile - Check Out Directory", "");
            string in_dir = SystemDefault.GetValue("Mobile - Check In Directory", "");

            if (!out_dir.EndsWith("\\")) { out_dir += "\\"; }
            out_dir += packageid + ".bak";
            if (!in_dir.EndsWith("\\")) { in_dir += "\\"; }
            in_dir += packageid + ".bak";

            if (File.Exists(out_dir))
            {
                File.Delete(out_dir);
            }
            if (File.Exists(in_dir))
            {
                File.Delete(in_dir);
            }
        }

        /// <summary>
        /// Returns the mobileId setting when the key is present, matched case-sensitively, and an
        /// empty string otherwise.
        /// </summary>
        public static string RetrieveMobileID()
        {
            for (short i = 0; i < WebConfigurationManager.AppSettings.Keys.Count; i++)
            {
                string key = WebConfigurationManager.AppSettings.Keys[i];
                if (key == "mobileId")
                    return WebConfigurationManager.AppSettings["mobileId"];
            }
            return "";
        }

        /// <summary>
        /// Derives the next two-digit mobile id such as M07 from the server's MOBILECOUNTER value,
        /// read without advancing it.
        /// </summary>
        public static string GetMobileID()
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                int index = 0;
                /* here we do not want to automatically generate a new ID. */
                string server = Server.Retrieve().nServerNumber.ToString();
                SimpleLogger.Log(string.Format("GetMobileID() - nServerUID = {0}", server));

                string lastCntString = "";
                dc.spl_NextUID("MOBILECOUNTER", server, false, ref lastCntString);
                SimpleLogger.Log(string.Format("GetMobileID() - Last ID = {0}", lastCntString));
                if (!String.IsNullOrEmpty(lastCntString))
                {
                    // The last 9 characters hold the count: "...000000042" parses to 42, and index
                    // becomes 43. A value shorter than 9 characters makes Substring throw, and an
                    // unparsable one leaves index at 0 before the increment.
                    int.TryParse(lastCntString.Substring(lastCntString.Length - 9), out index);
                }
                index++;
                // Past 99 the stored counter is reset to "0", but this call still returns the
                // three-digit M100 or higher. The lookup expects an active, non-deleted counter
                // row for this server.
                if (index > 99)
                {
                    SystemCounter counter = dc.SystemCounters.Where(
                       sc => sc.cLocationID == server && sc.cTableName == "MOBILECOUNTER" && sc.lDeleted == 0 && sc.lActive != 0
                        ).FirstOrDefault();
                    counter.cCurrentCount = "0";
                    counter.Update();
                }

                // Single digits get a leading zero: index 5 gives M05, and 43 gives M43.
                return "M" + (index < 10 ? "0" + index : "" + index);
            }
        }
    }
}
