/*
 * Holds a report request: report name, callback URL, an optional alert parameter sheet id, and
 * parameter values.
 */
using System;
using System.Collections.Generic;
using bravator.Helpers;

namespace bravator.Models
{
    public class ReportParameterModel
    {
        public string reportName { get; set; }
        public string callbackUrl { get; set; }
        public Nullable<decimal> nAlertParameterSheetUID { get; set; }
        public List<ReportParam> parameters { get; set; }
    }
}
