/*
 * Serves the report browser pages, lists Crystal report files as JSON, exports reports to PDF or
 * Excel bytes through CrystalHelper, and describes a report's parameters. The list methods read a
 * configured custom or system folder, or fall back to ~/Reporting/Reports and ~/Reporting/System
 * when the setting is blank. The tree methods build their JSON text by hand, and FileListToJson
 * produces the leaf arrays they nest. PreviewReport merges request parameters with ones kept in
 * session under "reportParameters" plus the report id. When the report still lacks any parameter,
 * it redirects to /Crystal/RenderReport with the merged set.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.Mvc;
using System.Xml.Linq;
using bravator.Helpers;
using MetTeamShared;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using CrystalDecisions.Shared;
using System.IO;

namespace bravator.Controllers
{
    /// <summary>
    /// A simple value to be used in combos
    /// </summary>
    public class SimpleComboValue
    {
        /// <summary>
        /// Holds a full file path until GetJsonReportList trims it to the bare file name.
        /// </summary>
        public string value { get; set; }
    }

    /// <summary>
    /// Every public method here, including those returning bytes or HtmlString, is an MVC action
    /// callable by URL.
    /// </summary>
    public class ReportController : Controller
    {

        /// <summary>
        /// Handles the so-called report browser.
        /// </summary>
        /// <returns>The view named "ReportBrowser"</returns>
        public ActionResult ReportBrowser()
        {
            return View("ReportBrowser") ;
        }

        public ActionResult CustomerReportBrowser()
        {
            return View("CustomerReportBrowser");
        }



        /// <summary>
        /// Converts the report to PDF.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public byte[] ReportToPdf(string id, Dictionary<string, object> parameters = null)
        {
            // Opens the named report and passes it, with the optional parameter map (null by
            // default), to the helper's byte export. The bytes come back unwrapped, with no file
            // result or content type.
            return CrystalHelper.ReportToBytes(CrystalHelper.GetDocument(id, true), parameters);
        }

        /// <summary>
        /// Converts the report to Excel.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public byte[] ReportToExportExcel(string id, Dictionary<string, object> parameters = null)
        {
            // Same flow as ReportToPdf, but through the helper's Excel export.
            return CrystalHelper.ReportToBytesForExcel(CrystalHelper.GetDocument(id, true), parameters);
        }

        /// <summary>
        /// Previews the report, redirecting to the renderer when parameters are still missing
        /// </summary>
        /// <param name="id">Name of the report</param>
        /// <param name="parameters">Parameters for the report if we need some</param>
        /// <returns>A view named "PreviewReport", or a redirect to the renderer</returns>
        public ActionResult PreviewReport(string id, Dictionary<string, string> parameters = null)
        {
            /// Remember session variables
            Dictionary<string, string> session = ((Dictionary<string, string>)Session["reportParameters" + id]) ?? new Dictionary<string, string>();
            // With no incoming parameters, the stored session set is left as it was, and every
            // parameter the report declares counts as missing below.
            if (parameters != null)
            {

                // On a first visit, nothing is stored yet, so the incoming values are copied in as
                // they are.
                if (session.Count == 0) //Session is empty so fill it with new values
                {
                    foreach (KeyValuePair<string, string> kv in parameters)
                    {
                        session.Add(kv.Key, kv.Value);
                    }
                }
                else //Add session values that are missing from the parameters
                    foreach (KeyValuePair<string, string> kv in session)
                    {
                        // Fills gaps from the session, and incoming values win on conflict. For
                        // example, session {A=1, B=2} with request {A=5} gives {A=5, B=2}.
                        if (!parameters.ContainsKey(kv.Key))
                            parameters.Add(kv.Key, kv.Value);
                    }

                // The session gets a copy of the merged map, so later edits to parameters do not
                // reach the stored one.
                session = new Dictionary<string, string>(parameters); //Keep the new values with the earlier ones they leave out
            }

           

            // Set up front so the view and the check below see false when the report declares no
            // parameters.
            ViewBag.NeedsParameters = false;

            // The document is disposed as soon as its parameter keys have been read.
            using (var doc = CrystalHelper.GetDocument(id, true))
            {

                var parms = doc.GetParameters();
                if (parms != null)
                {
                    var needsparms = new List<string>();

                    foreach (var p in parms)
                    {
                        // Keys are matched exactly against the dictionary's default comparer, so a
                        // difference in case counts as a missing parameter.
                        if (parameters == null || !parameters.ContainsKey(p.GetKey()))
                        {
                            needsparms.Add(p.GetKey());
                        }
                    }

                    // ParameterList tells the view which report parameters were not supplied.
                    if (needsparms.Count > 0)
                    {
                        ViewBag.NeedsParameters = true;
                        ViewBag.ParameterList = needsparms;
                    }
                }
            }

            // Stored before the redirect check, so a complete request keeps its values for the
            // next preview.
            Session["reportParameters" + id] = session;

            ViewBag.ReportName = id;

            if (ViewBag.NeedsParameters)
            {
                // Builds indexed Key/Value pairs, the form MVC's default binder reads back into a
                // Dictionary. For example, {From="a b"} gives
                // "?id=R&parameters[0].Key=From&parameters[0].Value=a+b".
                var render_url = "?id=" + id;
                var i = 0;

                if (parameters != null)
                {
                    foreach (var k in session)
                    {
                        // The first i reads the index and the i++ reads the same value before
                        // incrementing, so each Key and Value pair shares one index.
                        render_url += "&parameters[" + i + "].Key=" + HttpUtility.UrlEncode(k.Key) + "&parameters[" + i++ + "].Value=" + HttpUtility.UrlEncode(k.Value);
                    }
                }

                // Cleared before redirecting, so the next preview of this report starts from an
                // empty session set.
                Session["reportParameters" + id] = null;
                return Redirect("/Crystal/RenderReport" + render_url);
            }

            // Reached only when every declared parameter is present in parameters.
            return View("PreviewReport");
        }

        /// <summary>
        /// Returns a JSON array of leaf nodes for one folder's top-level files. A relative path is
        /// resolved with MapPath on the current request, so it needs a live HttpContext.
        /// </summary>
        private string FileListToJson(string path, bool isRelativePath)
        {
            var json = new StringBuilder();
            json.Append("[");

            var files = Directory.GetFiles(isRelativePath ? System.Web.HttpContext.Current.Request.MapPath(path) : path);
            string validsubreport = "";
            foreach (var file in files)
            {
                // Any path containing ".xsd", in any case, marks a name whose matching report is
                // hidden.
                if (file.ToLower().Contains(".xsd"))
                {

                    // Builds a semicolon-joined list of bare .xsd file names, such as
                    // "sales.xsd;".
                    validsubreport += file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1) + ";";
                }
            }
            string tempfilename = "";
            foreach (var file in files)
            {
                tempfilename = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                // Removes every ".rpt" occurrence before a plain substring test. So "sales.rpt" is
                // hidden by "sales.xsd", and also by "monthlysales.xsd", and the .xsd files
                // themselves always match the list and are left out.
                tempfilename = tempfilename.ToLower().Replace(".rpt", "");
                if (!validsubreport.ToLower().Contains(tempfilename))
                {
                    json.Append("{ \"leaf\": true, \"text\": \"");
                    json.Append(file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1));
                    json.Append("\"},");
                }
            }

            // Drops the trailing comma. With no files added, the text is just "[" and stays
            // untouched, so the result is "[]".
            if (json.Length > 1)
                json = json.Remove(json.Length - 1, 1);

            json.Append("]");

            return json.ToString();
        }

        /// <summary>
        /// Returns sorted combo rows of bare report names. A non-empty filterByName narrows the
        /// search pattern, for example "sale" becomes "*sale*.rpt".
        /// </summary>
        public JsonResult GetJsonReportList(bool includeSystemReports = false, string filterByName = "")
        {
            // Names hidden from the combo. The test is a case-insensitive substring check on the
            // full path, so any file whose path contains "averages.rpt", such as
            // "monthlyaverages.rpt", is hidden too.
            string[] validsubreport = new string[] {
               "calendar.rpt","averages.rpt", "turntimeswithbreakdown.rpt","ytyaverages.rpt", "avgsub1.rpt", "avgsub2.rpt", "avgsub3.rpt"
            };

            var customFolder = CrystalHelper.GetCustomFolder();
            var systemFolder = CrystalHelper.GetSystemFolder();
            // A blank or whitespace-only setting means the application's own report folder is used
            // instead.
            var customIsRelativePath = customFolder.Trim().Length == 0;
            var systemIsRelativePath = systemFolder.Trim().Length == 0;
            List<SimpleComboValue> comboItems = new List<SimpleComboValue>();
            // Directory.GetFiles with a pattern searches only the folder's top level, not
            // subfolders.
            var files = Directory.GetFiles(customIsRelativePath ? System.Web.HttpContext.Current.Request.MapPath("~/Reporting/Reports") : customFolder, filterByName.Trim().Length == 0 ? "*.rpt" : "*" + filterByName + "*.rpt");

            for (int i = 0; i < files.Length; i++)
            {
                if (!validsubreport.Any(w => files[i].ToLower().Contains(w.ToLower())))
                    comboItems.Add(new SimpleComboValue { value = files[i] });
            }

            // System reports are appended after the custom ones. A name present in both folders
            // appears twice.
            if (includeSystemReports)
            {
                var systemFiles = Directory.GetFiles(systemIsRelativePath ? System.Web.HttpContext.Current.Request.MapPath("~/Reporting/System") : systemFolder, filterByName.Trim().Length == 0 ? "*.rpt" : "*" + filterByName + "*.rpt");
                for (int i = 0; i < systemFiles.Length; i++)
                {

                    if (!validsubreport.Any(w => systemFiles[i].ToLower().Contains(w.ToLower())))
                        comboItems.Add(new SimpleComboValue { value = systemFiles[i] });
                }
            }

            for (var index = 0; index < comboItems.Count; index++)
            {
                var comboItem = comboItems[index];
                // Keeps the text after the last slash or backslash. With no separator, -1 + 1
                // gives 0, and the whole string is kept.
                comboItem.value = comboItem.value.Substring(comboItem.value.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                comboItems[index] = comboItem;
            }

            // Sorted by name only after both folders are merged, so custom and system reports
            // interleave.
            comboItems = comboItems.OrderBy(w => w.value).ToList();

            // Json without JsonRequestBehavior.AllowGet makes MVC refuse GET requests for this
            // result.
            return Json(new { rows = comboItems });
        }

        /// <summary>
        /// Builds the tree JSON for the report browser: a custom-reports node holding file leaves,
        /// up to two levels of subfolder nodes, and optionally a flat system-reports node. Its
        /// custom part is the same as GetCustomerReportList.
        /// </summary>
        public HtmlString GetReportList(bool includeSystemReports = false)
        {
            var customFolder = CrystalHelper.GetCustomFolder();
            var systemFolder = CrystalHelper.GetSystemFolder();
            var customIsRelativePath = customFolder.Trim().Length == 0;
            var systemIsRelativePath = systemFolder.Trim().Length == 0;

            var json = new StringBuilder();

            json.Append("[{");
            // The node label is the value L.__ returns for "CUSTOM REPORTS".
            json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", L.__("CUSTOM REPORTS")));

            if (customIsRelativePath)
            {
                json.Append(FileListToJson("~/Reporting/Reports", true));
            }
            else
            {
                json.Append(FileListToJson(customFolder, false));
            }

            //SubFolder
            if (!customIsRelativePath && System.IO.Directory.GetDirectories(customFolder).Length > 0)
            {
                int SubFolderLength = 0;
                // Removes the closing "]" of the file leaves, so subfolder nodes join the same
                // children array. For example, "[{leaf}]" becomes "[{leaf}" followed by
                // ",{folder…}".
                json.Remove(json.Length - 1, 1);
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(customFolder);
                System.IO.DirectoryInfo[] directories = root.GetDirectories();
                foreach (System.IO.DirectoryInfo item in directories)
                {
                    string subFolderName = item.Name;
                    json.Append(",{");
                    json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subFolderName));
                    json.Append(FileListToJson(customFolder + "\\" + subFolderName, false));
                    json.Append("}");
                    var SubInFolder = item.GetDirectories();
                    SubFolderLength = SubInFolder.Length;
                    if (SubFolderLength > 0)
                    {
                        // Removes the "]}" that closed this subfolder's children and node, so its
                        // own subfolders are appended inside its children array.
                        json.Remove(json.Length - 2, 2);
                        foreach (var item1 in SubInFolder)
                        {
                            string subInFolderName = item1.Name;
                            json.Append(",{");
                            json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subInFolderName));
                            json.Append(FileListToJson(customFolder + "\\" + subFolderName + "\\" + subInFolderName, false));
                            json.Append("}");
                        }

                    }
                    // Closes the reopened children array and the subfolder node again after its
                    // nested nodes.
                    if (SubFolderLength > 0)
                    {
                        json.Append("]}");
                    }
                }
            }
            // Repeats the folder test to close the root custom node. "]}" also closes the array
            // reopened above, while "}" suffices when FileListToJson already closed it.
            if (!customIsRelativePath && System.IO.Directory.GetDirectories(customFolder).Length > 0)
            {
                json.Append("]}");
            }
            else
            {
                json.Append("}");
            }


            // The system node lists only top-level files, without subfolder nodes.
            if (includeSystemReports)
            {
                json.Append(",{");
                json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expanded\": true, \"expandable\": true, \"children\": ", L.__("SYSTEM_REPORTS")));

                if (systemIsRelativePath)
                {
                    json.Append(FileListToJson("~/Reporting/System", true));
                }
                else
                {
                    json.Append(FileListToJson(systemFolder, false));
                }

                json.Append("}");

            }

            json.Append("]");

            // HtmlString lets a view write the JSON without HTML encoding.
            return new HtmlString(json.ToString());
        }

        /// <summary>
        /// Builds the same custom-reports tree as GetReportList, with no system node, for the
        /// customer browser.
        /// </summary>
        public HtmlString GetCustomerReportList()
        {
            var customFolder = CrystalHelper.GetCustomFolder();
            var customIsRelativePath = customFolder.Trim().Length == 0;

            var json = new StringBuilder();

            json.Append("[{");
            json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", L.__("CUSTOM REPORTS")));

            if (customIsRelativePath)
            {
                json.Append(FileListToJson("~/Reporting/Reports", true));
            }
            else
            {
                json.Append(FileListToJson(customFolder, false));
            }

            //SubFolder
            if (!customIsRelativePath && System.IO.Directory.GetDirectories(customFolder).Length > 0)
            {
                int SubFolderLength = 0;
                json.Remove(json.Length - 1, 1);
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(customFolder);
                System.IO.DirectoryInfo[] directories = root.GetDirectories();
                foreach (System.IO.DirectoryInfo item in directories)
                {
                    string subFolderName = item.Name;
                    json.Append(",{");
                    json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subFolderName));
                    json.Append(FileListToJson(customFolder + "\\" + subFolderName, false));
                    json.Append("}");
                    var SubInFolder = item.GetDirectories();
                    SubFolderLength = SubInFolder.Length;
                    if (SubFolderLength > 0)
                    {
                        json.Remove(json.Length - 2, 2);
                        foreach (var item1 in SubInFolder)
                        {
                            string subInFolderName = item1.Name;
                            json.Append(",{");
                            json.Append(string.Format("\"text\": \"{0}\", \"leaf\": false, \"expandable\": true, \"expanded\": true, \"children\": ", subInFolderName));
                            json.Append(FileListToJson(customFolder + "\\" + subFolderName + "\\" + subInFolderName, false));
                            json.Append("}");
                        }

                    }
                    if (SubFolderLength > 0)
                    {
                        json.Append("]}");
                    }
                }
            }
            if (!customIsRelativePath && System.IO.Directory.GetDirectories(customFolder).Length > 0)
            {
                json.Append("]}");
            }
            else
            {
                json.Append("}");
            }
            json.Append("]");

            return new HtmlString(json.ToString());
        }

        public JsonResult GetReportParameters(string reportName)
        {
            // A using on a null document is allowed and simply skips disposal.
            using (var rdoc = CrystalHelper.GetDocument(reportName, true))
            {


                if (rdoc != null)
                {

                    List<ReportParameterInfo> rpis = new List<ReportParameterInfo>();
                    List<IReportParameter> reportParameters = rdoc.GetParameters();
                    if (reportParameters != null)
                    {
                        foreach (IReportParameter p in reportParameters)
                        {
                            rpis.Add(new ReportParameterInfo(p));
                        }

                        // The total and rows pair gives the count and the parameter descriptions
                        // in one object.
                        return Json(new { total = rpis.Count, rows = rpis });
                    }
                }

                // Reached when the document or its parameter list is null. MVC turns a null result
                // into an empty response rather than a JSON body.
                return null;
            }
        }
    }

    /// <summary>
    /// The parameter information for a report
    /// </summary>
    public class ReportParameterInfo
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        public string Label { get; set; }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [allow null].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow null]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowNull { get; set; }

        /// <summary>
        /// Copies one report parameter's key, prompt text, value kind and null allowance into plain
        /// properties for JSON.
        /// </summary>
        public ReportParameterInfo(IReportParameter field)
        {
            Name = field.GetKey();
            Label = field.GetPromptText();
            // Casts the parameter's kind to Crystal's ParameterValueKind and removes "Parameter"
            // from its name, so StringParameter becomes "String".
            Type = ((ParameterValueKind)field.GetType()).ToString().Replace("Parameter", "");
            AllowNull = field.GetAllowNull();
        }
    }



    /// <summary>
    /// Pairs a file name with its content bytes.
    /// </summary>
    public class ReturnBatchFile
    {
        public string FileName { get; set; }
        public byte[] FileData { get; set; }
    }

}
