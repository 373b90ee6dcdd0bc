/*
 * Keeps one process-wide in-memory log of timestamped messages and rewrites all of it to a temp
 * file after every entry. Log(Exception) turns the exception's details into one message for
 * Log(string). Log(string) appends the ASCII bytes to the shared MemoryStream and calls Serialize.
 * Serialize copies the whole stream into a file whose name holds a session number, and it ignores
 * any failure.
 */
using System;
using System.IO;
using System.Text;

namespace bravator
{
    public class DebugLogger
    {
        private static readonly object objLock = new object();
        private static MemoryStream stream = new MemoryStream();
        /// <summary>
        /// Taken once, when the type is first initialized, so every entry in one process run goes
        /// to the same file name.
        /// </summary>
        private static long sessionId = DateTime.UtcNow.Ticks;

        private DebugLogger()
        {
        }

        private static byte[] GetBytes(string message)
        {
            // Encoding.ASCII replaces each non-ASCII character with '?', both here and when
            // GetString reads the text back.
            return Encoding.ASCII.GetBytes(message);
        }

        public static void Log(Exception error)
        {
            var message = "Exception occured*************" +
                Environment.NewLine + error.Message +
                Environment.NewLine + error.StackTrace +
                Environment.NewLine + error.TargetSite +
                Environment.NewLine + error.Source +
                Environment.NewLine + error.Data +
                Environment.NewLine;
            Log(message);
        }

        public static void Log(string message)
        {
            byte[] logMessage = GetBytes(DateTime.Now.ToString() + " - " + DateTime.Now.Ticks + ":   " + message + Environment.NewLine);

            stream.Write(logMessage, 0, logMessage.Length);

            Serialize();
        }

        public static string GetString()
        {
            return Encoding.ASCII.GetString(stream.ToArray());
        }

        public static void Serialize()
        {
            string t = Path.GetTempPath();
            string filePath = t + @"\metteam_debug_log_" + sessionId + ".txt";
            try
            {
                lock (objLock)
                {
                    string aa = GetString();
                    // WriteAllText replaces the file, so after each call the file holds the whole
                    // log written so far, not only the newest entry.
                    File.WriteAllText(filePath, aa);
                }
            }
            catch { }

        }
    }
}
