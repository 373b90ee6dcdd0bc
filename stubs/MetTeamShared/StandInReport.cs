// Stands in for Crystal Reports' renderer, which these machines lack. It accepts a report's
// parameters, data and settings, and renders a one-page PDF (or a line of text for Excel) saying
// that the report was not rendered on this host.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace MetTeamShared
{
    public class StandInReport : IReportDocument
    {
        private readonly string path;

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

        public void SetParameter(string key, object value) { }
        public void SetData(DataSet data) { }
        public void SetDataArray(DataSet[] data) { }
        public void SetConnectionString(string connectionString) { }
        public void SetLocaleEngine(ILocaleEngine engine) { }

        public Stream Render(string format = "PDF")
        {
            string text = "Report \"" + GetReportName() + "\" was not rendered: Crystal Reports is not installed on this host.";
            if (format == "Excel")
                return new MemoryStream(Encoding.UTF8.GetBytes(text));
            var output = new MemoryStream();
            var document = new Document();
            PdfWriter.GetInstance(document, output);
            document.Open();
            document.Add(new Paragraph(text));
            document.Close();
            return new MemoryStream(output.ToArray());
        }

        public void Dispose() { }
    }
}
