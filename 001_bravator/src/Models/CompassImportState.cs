/*
 * Progress record for a COMPASS import, returned to the polling client with its message, flags,
 * percentage and elapsed time.
 */
using System;

namespace bravator.Models
{
    public class CompassImportState
    {
        /// <summary>
        /// Set once at construction, so elapsed time counts from when the state was created.
        /// </summary>
        private DateTime start = DateTime.Now;

        public CompassImportState() { }

        public CompassImportState(String message, short percentComplete, bool failed)
            : this()
        {
            this.message = message;
            this.percentage = percentComplete;
            this.failed = failed;
        }

        public string message = "";
        public bool finished = false;
        public bool failed = false;
        public short percentage = 0;

        public string timeElapsed
        {
            get
            {
                TimeSpan ts = DateTime.Now - start;
                // The "G" format gives d:hh:mm:ss.fffffff, and cutting at the last dot drops the
                // fraction. For example, 0:00:01:05.1234567 becomes 0:00:01:05.
                string s = ts.ToString("G");
                if (s.Contains("."))
                {
                    s = s.Substring(0, s.LastIndexOf("."));
                }
                return s;
            }
        }
    }
}
