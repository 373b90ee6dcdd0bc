// Stands in for Crystal Reports' renderer, which these machines lack. It keeps a report's parameters and
// data as they are handed to it, and renders a one-page PDF (or text for Excel) saying that the report was
// not rendered on this host, followed by each parameter with its value and each data table with its name
// and row count.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace MetTeamShared
{
    public class StandInReport : IReportDocument
    {
        private readonly string path;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private List<DataTable> tables = new List<DataTable>();

        public StandInReport(string path)
        {
            this.path = path;
        }

        public string GetReportName()
        {
            // The callers build report paths with '\\' also under Mono.
            return Path.GetFileNameWithoutExtension(path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1));
        }

        /// <summary>Reading a report file's parameters needs Crystal Reports: none are listed.</summary>
        public List<IReportParameter> GetParameters()
        {
            return new List<IReportParameter>();
        }

        public void SetParameter(string key, object value)
        {
            parameters[key] = value;
        }

        public void SetData(DataSet data)
        {
            tables = data.Tables.Cast<DataTable>().ToList();
        }

        public void SetDataArray(DataSet[] data)
        {
            tables = data.SelectMany(d => d.Tables.Cast<DataTable>()).ToList();
        }

        public void SetConnectionString(string connectionString) { }
        public void SetLocaleEngine(ILocaleEngine engine) { }

        public Stream Render(string format = "PDF")
        {
            var lines = new List<string> { "Report \"" + GetReportName() + "\" was not rendered: Crystal Reports is not installed on this host." };
            lines.AddRange(parameters.Select(p => p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            lines.AddRange(tables.Select(t => "Table " + t.TableName + ", rows: " + t.Rows.Count));
            if (format == "Excel")
                return new MemoryStream(Encoding.UTF8.GetBytes(string.Join("\n", lines)));
            var output = new MemoryStream();
            var document = new Document();
            PdfWriter.GetInstance(document, output);
            document.Open();
            foreach (var line in lines)
                document.Add(new Paragraph(line));
            document.Close();
            return new MemoryStream(output.ToArray());
        }

        public void Dispose() { }
    }
}
