using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;
using bravator.Helpers;
using System.Web.Mvc;
using System.Configuration;
namespace bravator
{
    /// <summary>
    /// NOTE: This class buffers log entries in memory and writes them to the Logs directory under the ROOT of the web site.  The directory is resolved from the site's virtual root.
    /// </summary>
    [ValidateInput(false)]
    public class Logger
    {
        /// <summary>
        /// Guards loggingStream for both appending and flushing, so a flush never copies a
        /// half-written entry.
        /// </summary>
        private static readonly object persistObject = new object();
        /// <summary>
        /// Holds every entry as UTF-8 bytes between flushes; entries are appended here and copied
        /// to disk only by Flush.
        /// </summary>
        private static MemoryStream loggingStream = new MemoryStream();
        /// <summary>
        /// Each entry is wrapped in this tag pair, one key=value per line between them.
        /// </summary>
        private const string START_TAG = "<error>";  
        private const string END_TAG = "</error>";

        public enum Severity
        {
            Critical = 1, //Entire site is broken
            Medium = 2,   //Something has failed
            Low = 3,
            Informational = 4, //"bug" fixing process is documenting behavior of app.  
            Off = 5
        }

        public enum LogType
        {
            Javascript = 1,
            CodeException,
            Conditional,
            Database,
            PageView
        }
        #region Log Overrides
        /// <summary>
        /// Standard logging method for simple message details only.
        /// </summary>
        /// <param name="ex"></param>
        public static void Log(string Message)
        {
            // Carries no request details; use the HttpContext overload when browser and URL should
            // be recorded.
            Dictionary<string, string> Data = new Dictionary<string, string>(){
                { "Message", Message }
            };
            Log(Data);
        }

        /// <summary>
        /// Standard logging method for Exceptions.  Gathers as much information as it can from the current HttpContext and passes to the super Log method.
        /// </summary>
        /// <param name="ex"></param>
        static public void Log(Exception ex)
        {
            // HttpContext.Current is null outside a request; the final overload then skips the
            // browser and URL fields.
            Log(ex, HttpContext.Current, null);
        }

        static public void Log(Exception error, HttpContext context, RouteData routeInfo)
        {
            // An empty extra message adds no "Developer Message" key.
            Log(error, context, routeInfo, "");
        }

        public static void ParseException(Dictionary<string, string> data, Exception error)
        {
            string msg = error.Message;
            string sc = error.Source;
            string st = error.StackTrace;
            if (String.IsNullOrEmpty(msg))
            {
                msg = "N/A";
            }
            if (String.IsNullOrEmpty(sc))
            {
                sc = "N/A";
            }
            if (String.IsNullOrEmpty(st))
            {
                st = "N/A";
            }

            // Add throws ArgumentException if the caller's dictionary already holds "Message",
            // "Source" or "Stack". Null values are accepted here and dropped when the entry is
            // written.
            data.Add("Message", error.Message);
            data.Add("Source", error.Source);
            data.Add("Stack", error.StackTrace);

            // Only one level of inner exception is recorded. The tab prefix indents those keys in
            // the written entry.
            if (error.InnerException != null)
            {
                data.Add("\tInner Message", error.InnerException.Message);
                data.Add("\tInner Source", error.InnerException.Source);
                data.Add("\tInner Stack", error.InnerException.StackTrace);
            }
        }
        /// <summary>
        /// Standard logging method for Exceptions.  Gathers as much information as it can from the current HttpContext and passes to the super Log method.
        /// </summary>
        /// <param name="ex"></param>
        static public void Log(Exception error, HttpContext context, RouteData routeInfo, string extraMessage)
        {
            
            Dictionary<string, string> Data = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(extraMessage)){
                Data.Add("Developer Message", extraMessage);
            }
            ParseException(Data, error);
            Log(Data, context);
        }


        //Beging Context Appends ----------------------------
        /// <summary>
        /// Standard logging method for URL calls that fail from anywhere in code.  Call this from Global.asax or any Request Failure check.
        /// </summary>
        /// <param name="ex"></param>
        static public void Log(Severity severity, LogType type, HttpContext context, RouteData routeInfo, String message)
        {
            Log(message);
        }
        /// <summary>
        /// Used to log all other info that does not fit in the categories above.  Should be used sparingly
        /// </summary>
        /// <param name="severity"></param>
        /// <param name="type"></param>
        /// <param name="context"></param>
        /// <param name="routeInfo"></param>
        /// <param name="errorInfo"></param>
        static public void Log(Severity severity, LogType type, HttpContext context,  RouteData routeInfo, NameValueCollection errorInfo)
        {
            Dictionary<string, string> Data = new Dictionary<string, string>();
            for (int c = 0; c < errorInfo.Keys.Count; c++)
            {
                // errorInfo must not be null. A key with several values gives its comma-joined
                // string, and a null key makes Dictionary.Add throw.
                Data.Add(errorInfo.Keys[c], errorInfo[c]);
            }
            Log(Data, context);
        }
        //End Context Appends---------------------------

        //Final Level call-in Log method
        static public void Log(Dictionary<string, string> data, HttpContext context)
        {
            // A null dictionary is ignored, so no entry is written.
            if (data == null) return;

            // Context is optional. Without a request, only the caller's data plus the Time and
            // Software Version stamps are logged.
            if (context != null && context.Request != null)
            {
                if (context.Request.Browser != null)
                {

                    HttpBrowserCapabilities reqBrowser = context.Request.Browser;
                    string browser = reqBrowser.Browser;
                    string version = reqBrowser.Version;
                    string platform = reqBrowser.Platform;

                    // Only non-empty capability values are added. Add throws if the caller already
                    // supplied any of these keys.
                    if (!String.IsNullOrEmpty(browser))
                    {
                        data.Add("User Agent", browser);
                    }
                    if (!String.IsNullOrEmpty(version))
                    {
                        data.Add("User Agent Version", version);
                    }
                    if (!String.IsNullOrEmpty(platform))
                    {
                        data.Add("User Platform", platform);
                    }
                }
                // RawUrl includes the query string.
                if (!String.IsNullOrEmpty(context.Request.RawUrl))
                {
                    data.Add("Relative Path", context.Request.RawUrl);
                }
            }

            Log(data);
        }

        #endregion

        static public void Log(Dictionary<string, string> keyValPair)
        {
            if (keyValPair == null)
                return;

            StringBuilder logMessage = new StringBuilder();
            logMessage.Append(START_TAG);
            logMessage.Append(Environment.NewLine);

            // A caller-supplied Time is kept, which lets replayed or client-side errors carry
            // their own timestamp.
            if (!keyValPair.ContainsKey("Time"))
                keyValPair.Add("Time", DateTime.Now.ToEnString());

            // A failed version lookup must not lose the entry, so it only leaves out the version
            // key.
            try
            {
                string version = System.Reflection.Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString();
                if (!keyValPair.ContainsKey("Software Version"))
                    keyValPair.Add("Software Version", version);
            }
            catch { }
			
            foreach (var item in keyValPair)
            {
                // Skipping empty values drops fields such as StackTrace, which is null for an
                // exception that was never thrown.
                if (string.IsNullOrEmpty(item.Value) || string.IsNullOrEmpty(item.Key))
                    continue;

                logMessage.Append(item.Key);
                logMessage.Append("=");
                // Escaping "\n" keeps each value on the same line as its key, so an entry is
                // exactly one line per field.
                logMessage.Append(item.Value.Replace("\n", "\\n")); 
                logMessage.Append(Environment.NewLine);
            }
            logMessage.Append(END_TAG);
            logMessage.Append(Environment.NewLine);
            // The blank line separates consecutive entries.
            logMessage.Append(Environment.NewLine);
            
            writeToLogStream(logMessage);
        }

        /// <summary>
        /// Logs the specified message and throws the resulting exception, enabling you to log your exceptions using the same pattern you throw them.
        /// </summary>
        /// <param name="message">The message you want to accopmany the exception.</param>
        /// <param name="e">The inner exception that you want to provide details on the error.</param>
        /// <returns>The exception instance that was thrown - this can be put into the "throw" statement for the benefit of the compiler.</returns>
        /// <example>
        /// throw Logger.LogAndThrow("Error happened.");
        /// </example>
        static public Exception LogAndThrow(string message, Exception e = null)
        {
            // Nothing is thrown here; the caller throws the returned exception. Because it has not
            // been thrown yet, its StackTrace is null and no Stack line is written.
            var ex = new Exception(message, e);
            Log(ex);
            return ex;
        }
        public static void Flush(String path)
        {
            lock (persistObject)
            {


                // An empty buffer returns before the file is opened, so no empty log file is
                // created.
                if (loggingStream.Length == 0)
                {
                    return; //nothing to log
                }

                // Any I/O failure is swallowed so that flushing never raises into a request.
                try
                {
                    FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write);
                    using (StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8))
                    {
                        loggingStream.Flush();
                        // WriteTo copies the whole buffer regardless of its current position.
                        loggingStream.WriteTo(streamWriter.BaseStream);
                        streamWriter.Flush();
                    }
                    loggingStream.SetLength(0);
                }
                catch { }
            }
        }
        private static String Escape(string input)
        {
            // Backslashes are doubled first so the later removals cannot create new escape
            // sequences.
            input = input.Replace("\\", "\\\\");
            input = input.Replace("\t", "");
            input = input.Replace(Environment.NewLine, "");
            return input;
        }

        private static String ErrorTypeToString(LogType type)
        {
            switch (type)
            {
                case LogType.Javascript:
                    return "Javascript Exception";
                case LogType.CodeException:
                    return "Code Exception";
                case LogType.Database:
                    return "Database Exception";
                case LogType.Conditional:
                    return "Conditional";
                case LogType.PageView:
                    return "Page View";
                // Values outside the enum, for example a cast integer, map to "Unknown".
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Appends the specified Log message to the in-memory log stream
        /// </summary>
        /// <param name="msg"></param>
        private static void writeToLogStream(StringBuilder msg)
        {
            // Monitor locks are re-entrant, so the Flush call below can take persistObject again
            // on this thread without deadlocking.
            lock (persistObject)
            {
                byte[] buffer;

                buffer = Encoding.UTF8.GetBytes(msg.ToString());
                loggingStream.Write(buffer, 0, buffer.Length);

                // Under a debugger each entry goes to disk immediately, so it can be read while
                // stepping.
                if (Debugger.IsAttached) // write out here too
                {
                    Logger.Flush();
                }

            }
        }
        public static void Flush() {
            // Local time decides which day's file receives the buffer.
            DateTime now = DateTime.Now;
            String path = HostingEnvironment.MapPath("~/Logs/") ;
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch { }
            }

            string[] files = Directory.GetFiles(path);
            // Month, day and year without zero padding; the file name is this prefix plus either
            // ".txt" or "_n.txt".
            string filename = now.Month + "-" + now.Day + "-" + now.Year;
            // Every same-day file is a candidate, and the one that sorts highest is treated as the
            // current file.
            List<String> options = files.Where(w => w.Contains(filename)).OrderByDescending(w => w).ToList();
            string latestOption = options.FirstOrDefault();
            if (latestOption != null)
            {
                FileInfo fi = new FileInfo(latestOption);
                // 10485760 bytes is 10 × 1024 × 1024, a 10 MB rollover limit per file.
                if (fi.Length > 10485760)
                {
                    // The suffix is the count of same-day files. With only the plain ".txt" file
                    // present, the next file gets "_1.txt".
                    filename += ("_" + options.Count.ToString()) + ".txt";
                }
                else
                {
                    // Keeps only the file name after the last Windows path separator, because path
                    // is added back on at the call below.
                    filename =latestOption.Substring(latestOption.LastIndexOf("\\") + 1);
                }
            }
            else{
                filename += ".txt";
            }
            Flush(path +  filename);
        }
        /// <summary>
        /// Gets a value indicating whether the Error Log passes all Http headers on the current request.  This is helpful for debugging but has some overhead so set the AppSetting.LogHttpHeaders to false when not in use.
        /// </summary>
        /// <returns></returns>
        private static bool GetLogHeadersSetting()
        {
            bool shouldLogHeaders = true;

            Boolean.TryParse(ConfigurationManager.AppSettings["LogHttpHeaders"], out shouldLogHeaders);

            return shouldLogHeaders;
        }

        /// <summary>
        /// Gets the Error Log verbosity.  Essentially how much detail to include in the database and XML logs.  This is useful when debugging but adds overhead for log writing.  As much of this is set in the web.config file, the standard level needs to be at least something which is why one exists on this site.  
        /// </summary>
        /// <returns></returns>
        private static int GetLogVerbositySetting()
        {
            int logLevel = (int)Severity.Critical; //default to lower overhead

            int.TryParse(ConfigurationManager.AppSettings["ErrorLogVerbosity"], out logLevel);

            return logLevel;
        }
    }

    /// <summary>
    /// Writes the full accumulated text to a single per-process file on every call, rather than
    /// appending.
    /// </summary>
    public class SimpleLogger 
    {

        public static void Log(System.Exception error)
        {
            var errorMessage = "Exception occured*************" + Environment.NewLine + error.Message + Environment.NewLine + error.StackTrace + Environment.NewLine + error.TargetSite + Environment.NewLine + error.Source + Environment.NewLine + error.Data + Environment.NewLine;
            Log(errorMessage);
        }

        static readonly object objLock = new object();
        static MemoryStream stream = new MemoryStream();
        /// <summary>
        /// Fixed once when the type initializes, so all messages in this app domain go to one
        /// installation_log file.
        /// </summary>
        static long sessionId = DateTime.UtcNow.Ticks;


        private SimpleLogger() { }

        private static byte[] GetBytes(string message)
        {
            // ASCII turns any non-ASCII character into '?'.
            return Encoding.ASCII.GetBytes(message);
        }

        public static void Log(string message)
        {          
            byte[] data = GetBytes(DateTime.Now.ToString()+" - "+ DateTime.Now.Ticks + ":   " + message + Environment.NewLine);
            lock (objLock)
            {
                stream.Write(data, 0, data.Length);
            }
            Serialize();
        }

        public static string GetString()
        {
            return Encoding.ASCII.GetString(stream.ToArray());
        }

        public static void Serialize()
        {
            // Outside a request (the check-in and check-out workers) Mono's MapPath gives null: the folder is then taken from the
            // application's root (outside a web application, the temporary folder).
            var resultsDirectory = System.Web.Hosting.HostingEnvironment.MapPath("~/Mobile") ?? System.IO.Path.Combine(System.Web.HttpRuntime.AppDomainAppPath ?? System.IO.Path.GetTempPath(), "Mobile");
            // CreateDirectory does nothing when the folder exists. It runs outside the try, so a
            // failure here reaches the caller.
            System.IO.Directory.CreateDirectory(resultsDirectory);
            var path = resultsDirectory + "\\installation_log_" + sessionId + ".txt";
            
            try
            {
                // Reading the buffer and writing the file under one lock keeps concurrent
                // Serialize calls from writing overlapping snapshots.
                lock (objLock)
                {
                    var str = SimpleLogger.GetString();
                    // Overwrites the file with everything logged so far, so it always holds the
                    // complete session.
                    System.IO.File.WriteAllText(path, str);
                }
            }
            catch { }
        }
    }
}
