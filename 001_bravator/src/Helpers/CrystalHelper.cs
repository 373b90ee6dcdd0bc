/*
 * Gates MVC actions by application mode and turns report files into PDF or Excel bytes or an HTML
 * table. A report is found by file name under a custom folder and then a system folder. Each
 * folder is read from a system setting chosen by mode, with a fallback under the site root.
 * GetDocument loads the found file with the user's culture, time offsets, a localization engine
 * and the SQL connection string. ReportToBytes and ReportToBytesForExcel apply parameters, render
 * the document and dispose it. RenderToOutputStream writes that output to an HTTP response.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;

namespace bravator.Helpers
{


    
    /// <summary>
    /// Restricts an action to the allowed application modes
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class AllowedModesAttribute : ActionFilterAttribute
    {

        /// <summary>
        /// Get or sets the list of allowed modes
        /// </summary>
        public ModuleType[] AllowedModes { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public AllowedModesAttribute(params ModuleType[] modes)
        {
            // A null or empty mode list becomes an empty array, which OnActionExecuting treats as
            // no restriction at all.
            if (modes == null || modes.Length == 0)
            {
                this.AllowedModes = new ModuleType[0];
                return;
            }
            this.AllowedModes = modes;
        }

        /// <summary>
        /// Executed before the action
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The action is blocked only when the list is non-empty and holds neither the current
            // mode nor ALL; for example [AllowedModes(ModuleType.ALL)] never blocks. Setting
            // Result stops the action from running.
            if (this.AllowedModes.Length > 0 && !this.AllowedModes.Contains(ApplicationMode.Current) && !this.AllowedModes.Contains(ModuleType.ALL))
            {
                // Ajax callers get a JSON error with a localized message instead of a redirect.
                // AllowGet lets that JSON be returned for GET requests too.
                if (filterContext.HttpContext.Request.IsAjaxRequest())
                {
                    filterContext.Result = new JsonResult { Data = new bravator.Json.ExtValidationError { msg = L.__("INVALID_APPLICATION_MODE") }, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                }
                else
                {
                    filterContext.Result = new RedirectResult("~/Error/NotLicensed");
                }
            }
            // The base filter runs whether or not a blocking result was set.
            base.OnActionExecuting(filterContext);                
        }
    }

    /// <summary>
    /// Renderes a report
    /// </summary>
    public class CrystalHelper
    {
        /// <summary>
        /// Gets the report directory
        /// </summary>
        public static string GetSystemFolder()
        {
            bool hasErrors = false;
            string systemDir = "";
            // Customer portal mode reads its own setting; every other mode shares the default one.
            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
            {
                systemDir = SystemDefaultHelper.GetValue("Reports - Customer Portal system directory");
            }
            else
            {
                systemDir = SystemDefaultHelper.GetValue("Reports - Default System directory");
            }
            try
            {
                // The enumeration result is discarded. The call only serves as a probe, and any
                // exception it throws marks the configured path as unusable.
                Directory.EnumerateFiles(systemDir, "*.rpt", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                hasErrors = true;
            }
            // A missing or unusable configured folder falls back to a path under the site root,
            // which needs a current HTTP request.
            if (!Directory.Exists(systemDir) || hasErrors)
            {
                //If directory does not exist, use default (should never really happen)
                systemDir = HttpContext.Current.Request.MapPath("~/Reporting/System");
            }
            return systemDir;
        }

        /// <summary>
        /// Works like GetSystemFolder but with the custom report settings, and its fallback folder
        /// also depends on whether the mode is customer portal.
        /// </summary>
        public static string GetCustomFolder()
        {
            bool hasErrors = false;
            string customDir = "";
            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
            {
                customDir = SystemDefaultHelper.GetValue("Reports - Customer Portal reports directory");
            }
            else
            {
                customDir = SystemDefaultHelper.GetValue("Reports - Default Reports directory");
            }
            try
            {
                Directory.EnumerateFiles(customDir, "*.rpt", SearchOption.AllDirectories);
            }
            catch (Exception)
            {
                hasErrors = true;
            }
            if (!Directory.Exists(customDir) || hasErrors)
            {
                //If directory does not exist, use default (should never really happen)
                customDir = HttpContext.Current.Request.MapPath(ApplicationMode.Current == ModuleType.METTeamCustomerPortal ? "~/Reporting/Customer Portal" : "~/Reporting/Reports");
            }
            return customDir;
        }

        /// <summary>
        /// Returns the full path of the first file in either folder tree whose name matches the
        /// report name, or an empty string. Custom files are listed before system files, so a
        /// custom report shadows a system report with the same name. For example "Invoice" becomes
        /// "Invoice.rpt", and custom\sub\INVOICE.RPT wins over system\Invoice.rpt.
        /// </summary>
        public static string GetReportLocation(string reportName)
        {
            var request = HttpContext.Current.Request;
            // The extension test ignores case and surrounding spaces, so "Invoice.RPT" is left
            // unchanged.
            if (!(reportName.ToLower().Trim().EndsWith(".rpt")))
            {
                reportName += ".rpt";
            }
            string systemDir    = GetSystemFolder();
            string customDir    = GetCustomFolder();
            List<string> files = new List<string>();
            // A trailing backslash is added so each folder is a directory path before it is
            // listed.
            if (!customDir.EndsWith("\\"))         customDir    += "\\";
            if (!systemDir.EndsWith("\\"))         systemDir    += "\\";
            // Every file in every subfolder is listed, not only .rpt files; the name comparison
            // below does the filtering.
            if (Directory.Exists(customDir))        files.AddRange(Directory.GetFiles(customDir, "*.*", SearchOption.AllDirectories));            
            if (Directory.Exists(systemDir))        files.AddRange(Directory.GetFiles(systemDir, "*.*", SearchOption.AllDirectories));            
            // Matching is on the file name only (after the last slash or backslash) and ignores case, so the
            // first match in any subfolder is taken; an empty string means no match.
            string reportfile = files.Where(w => w.Substring(w.LastIndexOfAny(new[] { '\\', '/' }) + 1).ToLower() == reportName.ToLower()).FirstOrDefault() ?? "";
            
            return reportfile;
            
        }

        /// <summary>
        /// Returns silently when either argument is null. "Export" yields an Excel file that is
        /// always sent as an attachment. Any other reportType yields a PDF, which is shown inline
        /// unless asAttachment is true. In both cases the document is disposed during conversion.
        /// </summary>
        public static void RenderToOutputStream(System.Web.HttpResponse response, MetTeamShared.IReportDocument document, String reportType = "Print", Boolean asAttachment = false)
        {
            if (response == null || document == null)
            {
                return;
            }
            
            if (reportType == "Export")
            {
                var output = ReportToBytesForExcel(document);
                response.ContentType = "application/msexcel";                
                response.AddHeader("Content-Disposition", "attachment; filename=\"" + document.GetReportName() + ".xls\"");
                // Content-Length comes from the fully buffered byte array, so the whole report is
                // held in memory before writing.
                response.AddHeader("Content-Length", output.Length.ToString());
                response.BinaryWrite(output);
            }
            else
            {
                var output = ReportToBytes(document);
                response.ContentType = "application/pdf";
                if (asAttachment)
                {
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + document.GetReportName() + ".pdf\"");
                }
                response.AddHeader("Content-Length", output.Length.ToString());
                response.BinaryWrite(output);
            }            
        }

        /// <summary>
        /// Resolves the file with GetReportLocation and throws the logged, localized error when
        /// nothing matches. The caller owns the returned document; passing it to ReportToBytes or
        /// ReportToBytesForExcel disposes it.
        /// </summary>
        public static MetTeamShared.IReportDocument GetDocument(string reportName, Boolean loadConnectionString = true)
        {            
            if (!(reportName.ToLower().Trim().EndsWith(".rpt")))
            {
                reportName += ".rpt";
            }
            string location = GetReportLocation(reportName);
            if (String.IsNullOrEmpty(location))
            {
                throw Logger.LogAndThrow(L.__("COULD_NOT_LOCATE_THE_CRYSTAL_REPORT"));
            }
            var localizeEngine = new LocalizationEngine();
            // The user's base offset in minutes is read twice, the second time with the flag set
            // to true, and both values go to the loader.
            var doc = MetTeamShared.ReportHelper.LoadCrystalReport(location, Localization.LocalizationService.GetUserCulture(), null, Licensing.GetCurrentUserBaseOffsetMins(), Licensing.GetCurrentUserBaseOffsetMins(true));
            doc.SetLocaleEngine(localizeEngine);
            doc.SetConnectionString(bravator.SqlHelper.ConnectionString);
            return doc;
        }

        /// <summary>
        /// Applies optional parameters, renders the document in its default format and returns the
        /// whole output as a byte array. The using block disposes the passed document even when
        /// rendering throws.
        /// </summary>
        public static Byte[] ReportToBytes(MetTeamShared.IReportDocument doc, Dictionary<String, Object> parameters = null)
        {
            using (doc)
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        // String values are URL-decoded with the UTF-7 encoding before they are
                        // set, while other types pass through unchanged. A caller must therefore
                        // supply strings in URL-encoded form.
                        if (p.Value is String)
                        {
                            doc.SetParameter(p.Key, HttpUtility.UrlDecode(p.Value.ToString(), System.Text.Encoding.UTF7));
                        }
                        else
                        {
                            doc.SetParameter(p.Key, p.Value);
                        }
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    using (var stream = doc.Render())
                    {
                        int read = 0;
                        byte[] buffer = new byte[2048];
                        // Copies the render stream in 2048-byte chunks until Read returns 0. For a
                        // 5000-byte stream the reads are 2048, 2048, 904 and 0. Writing zero bytes
                        // on the last pass does nothing.
                        do
                        {
                            read = stream.Read(buffer, 0, buffer.Length);
                            ms.Write(buffer, 0, read);
                        }
                        while (read > 0);
                    }
                    // ToArray copies out only the bytes written, not the stream's spare capacity.
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Identical to ReportToBytes except that it asks the document to render in the "Excel"
        /// format.
        /// </summary>
        public static Byte[] ReportToBytesForExcel(MetTeamShared.IReportDocument doc, Dictionary<String, Object> parameters = null)
        {
            using (doc)
            {
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        if (p.Value is String)
                        {
                            doc.SetParameter(p.Key, HttpUtility.UrlDecode(p.Value.ToString(), System.Text.Encoding.UTF7));
                        }
                        else
                        {
                            doc.SetParameter(p.Key, p.Value);
                        }
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    using (var stream = doc.Render("Excel"))
                    {
                        int read = 0;
                        byte[] buffer = new byte[2048];
                        do
                        {
                            read = stream.Read(buffer, 0, buffer.Length);
                            ms.Write(buffer, 0, read);
                        }
                        while (read > 0);
                    }
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Executes the SQL text as given and builds an HTML table: a header row of column names,
        /// then one row per record. Names and values are HTML-encoded. The connection, command and
        /// reader are disposed when the method returns.
        /// </summary>
        public static HtmlString RenderHTMLReport(string SQL)
        {
            using (SqlConnection cn = new SqlConnection(SqlHelper.ConnectionString))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand(SQL, cn))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {

                        // A result with no rows returns the localized message instead of a table
                        // that holds only a header.
                        if (!rdr.HasRows)
                        {
                            return new HtmlString(L.__("NO_RECORDS_WERE_FOUND"));
                        }

                        var output = new StringBuilder();
                        output.Append("<table class='gridTable'><tr>");
                        int cols=0;
                        // VisibleFieldCount leaves out hidden key columns the provider may add, so
                        // only query columns are shown.
                        for (cols = 0; cols < rdr.VisibleFieldCount; cols++)
                        {
                            output.Append("<td class='header'>");
                            output.Append(HttpUtility.HtmlEncode(rdr.GetName(cols)));
                            output.Append("</td>");
                        }
                        output.Append("</tr>");


                        int col = 0;
                        while (rdr.Read())
                        {
                            output.Append("<tr>");
                            for (col = 0; col < rdr.VisibleFieldCount; col++)
                            {
                                output.Append("<td class='content'>");
                                // Convert.ToString turns DBNull into an empty string, so null
                                // database values render as empty cells.
                                output.Append(HttpUtility.HtmlEncode(Convert.ToString(rdr.GetValue(col))));
                                output.Append("</td>");
                            }
                            output.Append("</tr>");
                        }
                        output.Append("</table>");
                        return new HtmlString(output.ToString());

                    }


                }

            }
        }
    }

    
}
