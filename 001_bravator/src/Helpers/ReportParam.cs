/*
 * Holds the values that describe one report parameter: its model, data type, friendly name, key
 * and value.
 */
using System;

namespace bravator.Helpers
{
    public class ReportParam
    {
        public decimal? UID { get; set; }
        public String model { get; set; }
        public String dataType { get; set; }
        public String friendlyName { get; set; }
        public String key { get; set; }
        public String value { get; set; }
    }
}
