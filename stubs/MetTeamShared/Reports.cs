// Stands in for the shared report library (MetTeamShared): the report document and parameter
// interfaces the web application calls, the locale lookups it hands to a report, and the loader of
// report files. The loader's renderer is Crystal Reports, which these machines lack: see
// StandInReport.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using CrystalDecisions.Shared;

namespace MetTeamShared
{
    /// <summary>Labels and texts in the user's language, for a report's captions.</summary>
    public interface ILocaleEngine
    {
        string LookupLabel(string table, string field);
        string LookupText(string key);
    }

    public interface IReportParameter
    {
        string GetKey();
        string GetPromptText();
        /// <summary>The kind of value the parameter takes.</summary>
        ParameterValueKind GetType();
        bool GetAllowNull();
        List<string> getParameterDefaultValues();
        /// <summary>One entry per attribute set; callers read "IsDCP" (bool) and "FieldID" ("Table.Field").</summary>
        List<Dictionary<string, object>> getParameterAttributes();
    }

    public interface IReportDocument : IDisposable
    {
        string GetReportName();
        List<IReportParameter> GetParameters();
        void SetParameter(string key, object value);
        void SetData(DataSet data);
        /// <summary>One data set per band of a shaped report.</summary>
        void SetDataArray(DataSet[] data);
        void SetConnectionString(string connectionString);
        void SetLocaleEngine(ILocaleEngine engine);
        /// <summary>The rendered report: a PDF, or "Excel" for a spreadsheet.</summary>
        Stream Render(string format = "PDF");
    }

    public static class ReportHelper
    {
        /// <summary>
        /// Opens a report file for rendering in the given culture; the two offsets (minutes) are
        /// the user's time offsets, standard and daylight.
        /// </summary>
        public static IReportDocument LoadCrystalReport(string path, CultureInfo culture, object options, int offsetMins, int dstOffsetMins)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Report file not found", path);
            return new StandInReport(path);
        }
    }
}
