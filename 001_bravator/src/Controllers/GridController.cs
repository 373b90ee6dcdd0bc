/*
 * Serves grid data and exports for client-side grid panels. For each context, GridHelper builds a
 * query, which is run and returned as JSON, as a rendered grid panel or as tab-delimited text. The
 * export takes two requests: GenerateCSVFile builds the text, stores its Unicode bytes with
 * AddFile and returns a URL carrying the file id, and the client then calls RetrieveFile with that
 * id to stream the bytes back as an attachment. GenerateCSVFile and GenerateGrid share getColumns
 * to pick and order columns from a requested field list. Unless showInactive is set, both also add
 * a filter that keeps out rows whose active column is "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System.Data.SqlClient;
using System.Data;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.ALL)]
    public class GridController : ControllerBase
    {
        /// <summary>
        /// Returns one page of rows for a context, by default 25 rows from offset 0 in ascending
        /// order. The split Tokens go with Filter and the customer into GetContextQuery, and paging
        /// and sort settings go to GetJSONResults.
        /// </summary>
        public ActionResult LoadData(string Context, string Filter = null, string Tokens = null, int start = 0, int limit = 25, string sort = "", string dir = "ASC", decimal? nCustomerUID = null)
        {
            //Delimit the Tokens with a pipe char unless the Context is AuditHistory-Band0 because with the Tokens "displayvalueOld, displayvalueNew" when the gridcol.click event splits by comma then it's sending "?Tokens=displayvalueOld" and "?Tokens='' displayvalueNew'"
            string[] FilterTokens;
            if (Context != "AuditHistory-Band0")
                FilterTokens = (Tokens == null ? new string[] { } : Tokens.Split(','));
            else
                FilterTokens = (Tokens == null ? new string[] { } : Tokens.Split('|'));

            string sQuery = bravator.Helpers.GridHelper.GetContextQuery(Context, Filter, nCustomerUID,FilterTokens);
            
            GridPageData gdResult = GridHelper.GetJSONResults(sQuery, start, limit, null, Context, null, sort, true, dir);
            string strResult = Newtonsoft.Json.JsonConvert.SerializeObject(gdResult, new ExtJsonDateConverter());
            // The body sent is gdResult's own ToString output, labelled as JSON.
            return Content(gdResult.ToString(), "application/json");

        }

        public HtmlString GetGridData(string GridContext, int? start, int? limit)
        {
            // When the caller gives no start or limit, they default to 0 and 500.
            start = start ?? 0;
            limit = limit ?? 500;

            return null;
        }

        public JsonResult GetResultSet(string context, string where = null, string[] strReplace=null, bool rotateGrid = false, decimal? nCustomerUID = null)
        {

            // The full grid is rendered, but only the data of its store is sent back as JSON. Json
            // without JsonRequestBehavior.AllowGet rejects GET requests, so callers must POST.
            var htmlString = HtmlGridHelper.RenderGrid(context, where, null, strReplace, rotateGrid, nCustomerUID);
            object jsonGridData = htmlString.Store.Data;
            return Json(jsonGridData);

        }

        public string RetrieveFile(int fileId)
        {
            // A null from TakeFile ends the action with no headers or body written.
            byte[] file = TakeFile(fileId);
            if (file == null)
            {
                return null;
            }

            Response.ContentType = "text/csv";
            Response.AddHeader("Content-Disposition", "attachment; filename=\"" + "PrintReport.csv" + "\"");
            Response.ContentEncoding = Encoding.Unicode;
            Response.AddHeader("Content-Length", file.Length.ToString());
            // The UTF-16 byte order mark goes out before the data so readers can detect the
            // encoding, which matches the Encoding.Unicode bytes built in GenerateCSVFile.
            Response.BinaryWrite(Encoding.Unicode.GetPreamble());
            Response.BinaryWrite(file);
            Response.End();

            return null;
        }

        [HttpPost]
        public JsonResult GenerateCSVFile(string context, List<DataFilter> filters, List<string> fieldList, string timeZoneId, bool showInactive=false, decimal? nCustomerUID = null)
        {
            if (filters == null)
            {
                filters = new List<DataFilter>();
            }
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                ISingleResult<spl_GetActiveContextElementsForContextResult> ctxElemList = dc.spl_GetActiveContextElementsForContext(context);
                // Columns follow the order of fieldList. When nothing in it matches, every column
                // of the context is exported instead.
                List<ExtGridColumn> cols = getColumns(context, filters, fieldList, nCustomerUID);

                if (cols.Count() == 0)
                {
                    cols = GridHelper.GetColumns(context, nCustomerUID);
                }

                if (!showInactive)
                {
                    // The context may name its own active column through an element whose property
                    // is "active". Otherwise "lActive" is used, and rows where that column equals
                    // "0" are filtered out.
                    spl_GetActiveContextElementsForContextResult elem = ctxElemList.Where(w => w.cProperty.ToLower() == "active").FirstOrDefault();
                    string col="lActive";
                    if (elem != null)
                    {
                        col = elem.cValue;
                    }
                    filters.Add(new DataFilter { Column = col, Value = "0", Operation = "<>" });
                }

                // filterString stays null only when showInactive is true and no non-null filters
                // remain.
                string filterString = null;
                if (filters.Count > 0)
                {
                    filterString = JsonConvert.SerializeObject(filters, Formatting.Indented,
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });

                }
                string query = bravator.Helpers.GridHelper.GetContextQuery(context, filterString, nCustomerUID);
                // Any strReplace1 placeholder in the context query is blanked out, because this
                // export supplies no replacement values.
                if (query.Contains("strReplace1"))
                {
                    query = query.Replace("strReplace1", "");
                }

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, query, new SqlParameter[] { });
                
                StringBuilder sb = new StringBuilder(1024);
                foreach (ExtGridColumn item in cols)
                {

                    // The header row holds localized column headers. Despite the .csv name and
                    // text/csv type, fields are tab-separated.
                    sb.Append(L.__(item.Header));
                    sb.Append("\t");
                }

                // Removes the trailing tab of the header row; the length check skips this when
                // there are no columns.
                if (sb.Length > 1) sb = sb.Remove(sb.Length - 1, 1);

                sb.Append(Environment.NewLine);
                // UTC is used when timeZoneId is null or unknown, since FindSystemTimeZoneById
                // then throws; the error is only logged.
                var tz = TimeZoneInfo.Utc;
                try
                {
                    tz = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);

                }
                catch (Exception ex)
                { //BackCompat if a client has gotten here before the upgrade has been run then it will error
                    LogError(ex, "");
                }

                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    foreach (ExtGridColumn col in cols)
                    {
                        if (col.RenderStyle == (int)GridMethods.RenderStyle.DATE || col.RenderStyle == (int)GridMethods.RenderStyle.DATETIME)
                        {
                            StringBuilder s = new StringBuilder();
                            // Cells are looked up by the column's Header text, so the query's
                            // result columns must be named exactly as the headers.
                            s.Append(item[col.Header]);
                            DateTime d;
                            // A DBNull cell becomes an empty string, fails TryParse and is written
                            // as-is. A value that parses is shifted by the negated offset; for
                            // example, a returned 300 gives -300 minutes, so 14:00 becomes 09:00.
                            // The daylight flag comes from the selected zone.
                            if (DateTime.TryParse(s.ToString(), out d))
                            {
                                int userOffsetMin = Licensing.GetCurrentUserBaseOffsetMins(tz.IsDaylightSavingTime(d)) * -1;
                                d = d.AddMinutes(userOffsetMin);
                                sb.Append(d.ToString(LocaleHelper.getUserLocale()));
                            }
                            else
                            {
                                sb.Append(item[col.Header]);
                            }
                        }
                        else
                        {
                            sb.Append(item[col.Header]);
                        }

                        sb.Append("\t");
                    }
                    // Drops the row's last tab before the line break.
                    sb = sb.Remove(sb.Length - 1, 1);
                    sb.Append(Environment.NewLine);
                }

                // The text is stored as UTF-16 bytes, and the returned id is what RetrieveFile
                // expects in its fileId query value.
                int fileId = AddFile(Encoding.Unicode.GetBytes(sb.ToString()));

                return Json(new SimpleAjaxResult(true, "/Grid/RetrieveFile?fileId=" + fileId));
            }
        }

        [AllowedModes(ModuleType.ALL)]
        public string GetSystemTimeZoneIds()
        {
            // Lists the system zones whose base offset equals the negated user offset, as XML
            // ordered by id. For example, an offset of -60 becomes 60 and selects the zones at
            // UTC+01:00. Ids are HTML-encoded before they go into the XML.
            var baseOffset = Licensing.GetCurrentUserBaseOffsetMins(false) * -1;
            var xml = new StringBuilder();
            xml.Append("<TimeZones>");

            var timeZones = TimeZoneInfo.GetSystemTimeZones().Where(x => x.BaseUtcOffset.TotalMinutes == baseOffset).OrderBy(x => x.Id).Select(x => x.Id).ToList();
            if (timeZones != null)
            {
                foreach (var timeZone in timeZones)
                {
                    xml.Append("<TimeZone>");

                    xml.Append("<Id>");
                    xml.Append(HttpUtility.HtmlEncode(timeZone));
                    xml.Append("</Id>");

                    xml.Append("</TimeZone>");
                }
            }
            xml.Append("</TimeZones>");

            return xml.ToString();
        }

        public PartialViewResult AjaxContextGrid(string context, List<DataFilter> filters, List<string> fieldList, bool showInactive = false, decimal? nCustomerUID = null)
        {
            // The panel's string form is passed to the partial view as its model.
            ExtGridPanel extGridPanel = GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);
            
            return PartialView("~/Views/Grid/AjaxContextGrid.ascx", extGridPanel.ToString());
        }

        public PartialViewResult RenderGridPlugin(string Context, string PluginID, string Listener, string ParentLinkID, string ChildLinkID,string DataFilter="")
        {
            // The plugin view reads each of these values from ViewData; DataFilter defaults to an
            // empty string.
            ViewData["NestedGridContext"] = Context;
            ViewData["PluginName"] = PluginID;
            ViewData["NestedGridListener"] = Listener;
            ViewData["ParentLinkID"] = ParentLinkID;
            ViewData["ChildLinkID"] = ChildLinkID;
            ViewData["DataFilter"] = DataFilter;

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }

        string getColumnName(FindGridSearchCriteria criteriaItem, ExtGridColumn it)
        {
            // Picks a column name in order of precedence: the criterion's SQLValue, then the grid
            // column's DataIndex, then the cValue of the context element. It returns null when
            // none of these is available.
            if (!string.IsNullOrEmpty(criteriaItem.SQLValue)) // if the column name is specified in detail table
                return criteriaItem.SQLValue;
            if (it != null)
                return it.DataIndex;
            ContextElement cElem = ContextElement.Retrieve(criteriaItem.ContextElementUID);
            if(cElem!=null)
                return cElem.cValue;
            return null;
        }

        private static List<ExtGridColumn> getColumns(string context, List<DataFilter> filters, List<string> fieldList = null, decimal? nCustomerUID = null)
        {
            List<ExtGridColumn> cols = GridHelper.GetColumns(context, nCustomerUID);
            // When the caller passes null, this fresh list is local, so the filter pruning below
            // has no effect outside this method.
            if (filters == null)
            {
                filters = new List<DataFilter>();
            }
            List<ExtGridColumn> sortedCols = new List<ExtGridColumn>();
            
            // Removes null-valued filters from the caller's list in place, so they never reach the
            // serialized filter string. The i-- keeps the index on the element that slides into
            // the removed slot.
            for (int i = 0; i < filters.Count(); i++)
            {
                if (filters[i].Value == null)
                {
                    filters.RemoveAt(i--);
                }
            }

            if (fieldList != null)
            {
                for (int i = 0; i < fieldList.Count; i++)
                {
                    string field = fieldList[i];
                    // A qualified field keeps only the part after its first dot, so "t.cName"
                    // matches DataIndex "cName". A leading dot gives IndexOf 0, and such a field
                    // is left unchanged.
                    if(field.IndexOf('.') >0)
                    {
                        field = field.Substring(field.IndexOf('.') + 1);
                    }                    
                    // Fields with no matching column are skipped, and a repeated field adds its
                    // column again. With a null fieldList the result is empty.
                    ExtGridColumn extCol = cols.Where(w => w.DataIndex == field).FirstOrDefault();
                    if (extCol != null)
                        sortedCols.Add(extCol);

                }
            }
            return sortedCols;
        }

        public static ExtGridPanel GenerateGrid(string context, List<DataFilter> filters, List<string> fieldList, bool showInactive=false, decimal? nCustomerUID = null)
        {
            if (filters == null)
            {
                filters = new List<DataFilter>();
            }
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                ISingleResult<spl_GetActiveContextElementsForContextResult> ctxElemList = dc.spl_GetActiveContextElementsForContext(context);
                var cols = GridHelper.GetColumns(context, nCustomerUID);
                List<ExtGridColumn> sortedCols = getColumns(context, filters, fieldList, nCustomerUID);

                if (!showInactive)
                {
                    spl_GetActiveContextElementsForContextResult elem = ctxElemList.Where(w => w.cProperty.ToLower() == "active").FirstOrDefault();
                    string col="lActive";
                    if (elem != null)
                    {
                        col = elem.cValue;
                    }
                    filters.Add(new DataFilter { Column = col, Value = "0", Operation = "<>" });
                }

                // Unlike GenerateCSVFile, an empty filter set is passed to RenderGrid as an empty
                // string, not null.
                string filterString = "";
                if (filters.Count > 0)
                {
                    filterString = JsonConvert.SerializeObject(filters, Formatting.Indented,
                        new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });

                }
                string sortColumn = null;
                // The grid is sorted by the header of the first requested column. With no matched
                // fields, sortColumn stays null and the column model passed below is empty.
                if (sortedCols.Count > 0) sortColumn = sortedCols[0].Header;

                ExtGridPanel extGridPanel = HtmlGridHelper.RenderGrid(context, filterString, new { panelHeight = 200, jsListener = "jsListener", columns = new ExtColumnModel(sortedCols), plugin = "contextGrid" }, null, false, null, sortColumn);
            
                return extGridPanel;
            }
        }


    }
}
