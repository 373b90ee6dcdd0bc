/*
 * Holds one process-wide UTC offset in a single instance built when the type loads; every reader
 * of Instance sees the same settable Offset.
 */
using System;

namespace bravator.Helpers
{
    public class UtcOffset
    {
        static UtcOffset()
        {
        }

        private UtcOffset()
        {
        }

        internal static UtcOffset Instance
        {
            get
            {
                return instance;
            }
        }

        public Double Offset { get; set; }

        private static readonly UtcOffset instance = new UtcOffset();
    }
}
