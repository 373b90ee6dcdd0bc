/*
 * Keeps every log line in one static in-memory ASCII buffer. After each write, it rewrites the
 * whole buffer to a file in TEMP named with a tick count taken when the class initializes, so the
 * file always holds the full session so far. Logging never throws; any failure, including the file
 * write, is swallowed.
 */
using System;
using System.Linq;
using System.Text;
using System.Timers;
using System.IO;

namespace MetTeam_Mobile
{
    public class SimpleLogger
    {
        static MemoryStream stream = new MemoryStream();

        static long sessionId = System.DateTime.UtcNow.Ticks;

        private SimpleLogger()
        {
        }

        static byte[] GetBytes(string message)
        {
            // ASCII encoding turns any non-ASCII character into a question mark.
            return Encoding.ASCII.GetBytes(message);
        }

        /// <summary>
        /// Expands an exception into its message, stack trace, target site, source and data, plus
        /// the inner exception's message one level deep.
        /// </summary>
        public static void Log(Exception error)
        {
            string msg = "Exception occured*************" + Environment.NewLine + error.Message
                         + Environment.NewLine + error.StackTrace + Environment.NewLine
                         + error.TargetSite + Environment.NewLine + error.Source + Environment.NewLine
                         + error.Data + Environment.NewLine;
            if (error.InnerException != null)
            {
                msg += Environment.NewLine + "Inner exception: " + error.InnerException.Message;
            }
            Log(msg);
        }

        public static void Log(string message)
        {
            try
            {
                byte[] bits = GetBytes(DateTime.Now.ToString() + " - " + DateTime.Now.Ticks.ToString() + ":   " + message + Environment.NewLine);
                stream.Write(bits, 0, bits.Length);

                Serialize();
            }
            catch { }
        }

        public static string GetString()
        {
            return Encoding.ASCII.GetString(stream.ToArray());
        }

        public static void Serialize()
        {
            string newPath = Environment.GetEnvironmentVariable("TEMP");

            Directory.CreateDirectory(newPath);
            string file = newPath + "\\METMOBILE_Install_Log_" + SimpleLogger.sessionId + ".txt";
            string data = GetString();
            File.WriteAllText(file, data);
        }
    }
}
