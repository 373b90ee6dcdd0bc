/*
 * Serves the data clean-up tool: its pages, the table columns it shows in its grids, progress
 * polling, and background processing of deleted and duplicate records. The column endpoints read
 * available columns per table and add or remove configured columns, keeping a display order.
 * Progress is shared through the application-wide "DataToolProcessState" entry, which
 * GetCurrentState reads and clears once it reaches 100 percent. ProcessDeleted and
 * ProcessDuplicates capture the request's user, culture, application state and HttpContext, then
 * hand the work to DataToolHelper on a task. The export walks every duplicate group, builds
 * tab-separated text from each group's grid SQL, stores it with AddFile and returns a RetrieveFile
 * link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using bravator.Models;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "DataTools")]
    [AllowedModes(ModuleType.METTeam)]
    public class DataToolController : ControllerBase
    {
        public ActionResult Edit()
        {
            // Temporary data held by DataToolHelper is cleared each time the edit page is opened,
            // before the view renders.
            DataToolHelper.DeleteTempData();

            return View();
        }

        public ActionResult RecordSelection()
        {
            return View();
        }
        

        public ActionResult Config()
        {
            return View();
        }

        [HttpPost]
        public JsonResult GetConfigData()
        {
            var m = new ConfigModel();
            // The model is initialised before its nodes are read, and only the nodes are sent
            // back.
            m.init();

            return Json(m.nodes);
        }

        [HttpPost]
        public JsonResult GetTableFields(string tableName)
        {
            //lookup the table UID
            var table = ConfigTable.GetList(w => w.cTableName == tableName).FirstOrDefault();
            // When no table matches the name, -1 is used as the UID for the lookup of available
            // columns below.
            var tableUID = table != null ? table.nConfigTableUID : -1;

            using (var db = new NorbetraWebDataContext())
            {
                //available config fields for this table
                var available = AvailableConfigTableColumn.GetList(w => w.nConfigTableUID == tableUID).ToList();

                //the configured fields
                var config = ConfigTableColumn.GetList(false, db);

                //sorted list to sort by display name
                var fields = new SortedList<string, object>();

                
                // Only available columns that also appear in the configured list are returned. The
                // SortedList is keyed by display text, so results come out sorted by that text,
                // and Add throws if two fields share the same display text.
                foreach(var field in available)
                {
                    //if the field is configured to be added to the grid
                    if(config.Any(w => w.nAvailableConfigTableColumnUID == field.nAvailableConfigTableColumnUID))
                    {
                        //if this is a UCI field
                        if (field.nUCIDataUID != null)
                        {
                            var data = UCIData.Retrieve(field.nUCIDataUID.Value);
                            // For UCI fields both the key and the display text come from the
                            // UCIData value instead of the column name.
                            fields.Add(data.cValue, new { Display = data.cValue, Value = field.nAvailableConfigTableColumnUID });    
                        }
                        else
                        {
                            //just use the ColumnName
                            fields.Add(field.cTableColumnName, new { Display = field.cTableColumnName, Value = field.nAvailableConfigTableColumnUID });                             
                        }
                    }
                }

                // Each entry carries the display text and the available-column UID, which
                // AddConfigurationField takes as its argument.
                return Json(new
                {
                    data = fields.Values
                });
            }
        }

        [HttpPost]
        public JsonResult GetCurrentState()
        {
            // Progress lives in application state, not session state, so every caller polls the
            // same entry.
            var appState = System.Web.HttpContext.Current.Application["DataToolProcessState"];
            var state = new DataToolState
            {
                failed = false,
                finished = false,
                percentage = 0
            };
            
            if (appState == null)
            {
                // No entry yet means a default state: not failed, not finished, 0 percent.
                return Json(state);
            }

            var dataToolState = appState as DataToolState;

            if (dataToolState == null)
            {
                // An entry of any other type is treated the same as a missing one.
                return Json(state);
            }

            if (dataToolState.percentage == 100)
            {
                // A finished state is returned once and then removed, so the next poll gets the
                // default 0 percent state again.
                System.Web.HttpContext.Current.Application.Remove("DataToolProcessState");
            }

            return Json(dataToolState);
        }

        [HttpPost]
        public JsonResult AddConfigurationField(decimal nAvailableTableColumnUID)
        {
            using (var db = new NorbetraWebDataContext())
            {
                //check if it is already configured
                if (db.ConfigTableColumns.Any(config => config.nAvailableConfigTableColumnUID ==  nAvailableTableColumnUID
                                                        && config.lActive != 0 && config.lDeleted == 0))
                {
                    return Json(new SimpleAjaxResult(true, ""));
                }


                // If the available column is not found, tableUID stays -1 and the order is
                // computed against that UID.
                decimal tableUID = -1;
                var available = db.AvailableConfigTableColumns.Where(w => w.nAvailableConfigTableColumnUID == nAvailableTableColumnUID);

                if (available.Any())
                {
                    tableUID = available.First().nConfigTableUID;
                }

                int maxOrder = 0;
                // The new column goes after the highest order among the table's active,
                // non-deleted columns: with orders 1, 2 and 5 it gets 6.
                var ordered =
                    db.vw_ConfigTableColumns.Where(existing => existing.nConfigTableUID == tableUID && existing.lDeleted == 0
                                                               && existing.lActive != 0);

                //Max fails when there are no configured columns yet, so 0 is used as the lowest order
                if(ordered.Any())
                    maxOrder = ordered.Max(c => c.nOrder);

                var tableColumn = new ConfigTableColumn
                {
                    nAvailableConfigTableColumnUID = nAvailableTableColumnUID,
                    nOrder = maxOrder + 1
                };
                tableColumn.Insert(db);

                return Json(new SimpleAjaxResult(true, ""));
            }
        }

        [HttpPost]
        public JsonResult RemoveConfigurationField(decimal nConfigTableColumnUID)
        {
            var column = ConfigTableColumn.Retrieve(nConfigTableColumnUID);
            // An unknown UID returns a failure with a localized message instead of throwing.
            if (column == null) return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

            column.Delete();

            return Json(new SimpleAjaxResult(true, ""));
        }

        [HttpPost]
        public PartialViewResult RenderGridPlugin()
        {
            // These ViewData values set up the shared nested grid plugin view; the context name
            // selects the duplicates work-in-progress grid.
            ViewData["NestedGridContext"] = "DupsWIP-Band1";
            ViewData["PluginName"] = "nestedDupsWip";
            ViewData["NestedGridListener"] = "dupesListener";
            ViewData["ParentLinkID"] = "TableName";
            ViewData["ChildLinkID"] = "TableName";

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }

        [HttpPost]
        public PartialViewResult RenderRecordSelectionGridPlugin(string tableName = "", string md5 = "")
        {
            ViewData["NestedGridContext"] = "DupsSelection-Band1";
            ViewData["PluginName"] = "nestedDupsWip";
            ViewData["NestedGridListener"] = "dupesListener";
            ViewData["ParentLinkID"] = "TableName";
            ViewData["ChildLinkID"] = "TableName";
            // Table name and hash are joined with a comma, so the defaults give ",".
            ViewData["strReplace"] = string.Format("{0},{1}", tableName, md5);

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }
        
        [HttpPost]
        public void Refresh(string tab, DateTime tDelEndDate, DateTime tLogStartDate)
        {
            DataToolHelper.Refresh(tab, tDelEndDate, tLogStartDate);
        }

        [HttpPost]
        public JsonResult UpdateContext(string tableName)
        {
            var success = DataToolHelper.UpdateContext(tableName);

            return Json(new {success, msg = string.Empty});
        }

        [HttpPost]
        public JsonResult UpdateSelectContext(string tableName, string md5)
        {
            var success = DataToolHelper.UpdateSelectContext(tableName, md5);

            return Json(new { success, msg = string.Empty });
        }

        [HttpPost]
        public JsonResult ProcessDeleted()
        {
            string msg;
            var httpsession = System.Web.HttpContext.Current;
            var controllercontext = ControllerContext;

            var user = NorbetraUser.CurrentUser;
            var app = System.Web.HttpContext.Current.Application;
            var userCulture = LocalizationService.GetUserCulture();

            // HttpContext.Current is not available on thread-pool threads, so user, culture,
            // application state and context are captured here on the request thread. The principal
            // is set inside the task so the helper runs as the requesting user, and the action
            // returns null while the work continues.
            Task.Factory.StartNew(obj =>
            {
                var importObj = obj as ImportThreadObject;

                Thread.CurrentPrincipal = new PrincipalWrapper(importObj.user, userCulture, app);

                DataToolHelper.ProcessDeleted(out msg, httpsession);

            }, new ImportThreadObject { user = user });

            return null;
        }

        [HttpPost]
        public JsonResult SelectWinner(string tableName, string md5, decimal uid)
        {
            var success = DataToolHelper.SelectWinner(tableName, md5, uid);

            return Json(new { success, msg = string.Empty });
        }

        [HttpPost]
        public JsonResult ProcessDuplicates()
        {
            string msg;
            var httpsession = System.Web.HttpContext.Current;
            var controllercontext = ControllerContext;

            var user = NorbetraUser.CurrentUser;
            var app = System.Web.HttpContext.Current.Application;
            var userCulture = LocalizationService.GetUserCulture();

            // Same pattern as ProcessDeleted, with the duplicates processing run on the task.
            Task.Factory.StartNew(obj =>
            {
                var importObj = obj as ImportThreadObject;

                Thread.CurrentPrincipal = new PrincipalWrapper(importObj.user, userCulture, app);

                DataToolHelper.ProcessDuplicates(out msg, httpsession);

            }, new ImportThreadObject { user = user });

            return null;
        }

        [HttpGet]
        public FileResult ViewLogFile(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // Only an active, non-deleted log is sent; otherwise nothing is written and null
                // is returned.
                var log = db.DataToolLogs.Where(logs => logs.nDataToolLogUID == id && logs.lActive != 0 && logs.lDeleted == 0).FirstOrDefault();

                if (log != null)
                {
                    // The log text is sent as UTF-8 bytes with an explicit length, and
                    // Response.End ends the request right after writing.
                    var buff = Encoding.UTF8.GetBytes(log.cLog);

                    Response.AddHeader("Content-Disposition", "attachment; filename=\"Cleanup-Log.txt\"");
                    Response.AddHeader("Content-Length", buff.Length.ToString());
                    Response.BinaryWrite(buff);
                    Response.End();
                }
            }

            return null;

        }

        [HttpPost]
        public JsonResult ExportRecordSelectionData()
        {
            var filters = new List<DataFilter>();

            var controlId = "DupsSelection-Band1";

            var fac = NorbetraUser.CurrentUser.GetActiveFacility();
            // The facility type goes into the grid SQL function and is null when the user has no
            // active facility.
            var type = fac != null ? fac.cFacilityType : null;
            decimal? defUser = null;
            decimal fileId;

            StringBuilder sb = new StringBuilder(10 * 1024);

            //DupsWipData
            using (var db = new NorbetraWebDataContext())
            {
                // One section is written per duplicate group, ordered by the table's display name.
                var dupes = db.vw_DataToolDupsWIP.OrderBy(t => t.TableNameDisplay);

                foreach (var d in dupes)
                {
                    //create the grid header
                    sb.Append("============================================================");
                    sb.Append(Environment.NewLine);
                    // Each section title is the localized table name and the group count, such as
                    // "Customers (3)", framed by two ruled lines.
                    sb.Append(L.__(d.TableName));
                    sb.Append(" (");
                    sb.Append(d.nCount);
                    sb.Append(")");
                    sb.Append(Environment.NewLine);
                    sb.Append("============================================================");
                    sb.Append(Environment.NewLine);

                    // The select context is set to this group's table and hash before its columns
                    // and grid SQL are fetched.
                    DataToolHelper.UpdateSelectContext(d.TableName, d.MD5);

                    var columnsOrdered = GridHelper.GetColumns(controlId, null);

                    var gSql = db.udf_GetUCIGridByContext(controlId, defUser, NorbetraUser.CurrentUser.ActiveFacility, type, ApplicationMode.Current.ToString());

                    if (!gSql.Any())
                    {
                        // If any group has no grid SQL, the export stops with an error and the
                        // text built so far is dropped.
                        return Json(new SimpleAjaxResult(false, L.__("ERROR")));
                    }

                    var sql = gSql.ToList()[0].cValue;

                    // The grid SQL carries placeholders that are swapped for this group's table
                    // name and hash before it runs.
                    sql = sql.Replace("strReplace2", d.TableName);
                    sql = sql.Replace("strReplace3", d.MD5);

                    var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql);

                    // The header row lists the visible column headers, each followed by a tab.
                    foreach (var column in columnsOrdered)
                    {
                        if(!(column.Hidden ?? false))
                        { 
                            sb.Append(column.Header);
                            sb.Append("\t");
                        }
                    }

                    //remove the final \t:

                    if (sb.Length > 1)
                        sb = sb.Remove(sb.Length - 1, 1);

                    sb.Append(Environment.NewLine);

                    //data
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Every value except the last is followed by a tab, and the last value is
                        // written after the loop with a newline. Hidden columns are skipped only
                        // within this loop: with four values and column 1 hidden, the row is v0,
                        // v2, v3.
                        for (int rColumn = 0; rColumn < dr.ItemArray.Length - 1; rColumn++)
                        {
                            if (columnsOrdered.Count() > rColumn)
                            {
                                if (columnsOrdered[rColumn].Hidden ?? false)
                                {
                                    continue;
                                }
                            }

                            sb.Append(dr[rColumn]);
                            sb.Append("\t");
                        }

                        sb.Append(dr[dr.ItemArray.Length - 1]);
                        sb.Append(Environment.NewLine);
                    } 
                }

                // All sections are stored as one UTF-16 byte array, and the returned link carries
                // the stored file's id.
                fileId = AddFile(Encoding.Unicode.GetBytes(sb.ToString()));

                return Json(new SimpleAjaxResult(true, "/DataTool/RetrieveFile?fileId=" + fileId));
            }
        }

        public string RetrieveFile(int fileId)
        {
            // Each export can be downloaded once only, and only by the user who made it.
            byte[] file = TakeFile(fileId);
            if (file == null)
            {
                return null;
            }

            Response.ContentType = "text/csv";
            Response.AddHeader("Content-Disposition", "attachment; filename=\"PrintReport.csv\"");
            Response.ContentEncoding = Encoding.Unicode;
            Response.AddHeader("Content-Length", file.Length.ToString());
            // The UTF-16 preamble is written before the data so readers can detect the encoding.
            Response.BinaryWrite(Encoding.Unicode.GetPreamble());
            Response.BinaryWrite(file);
            Response.End();

            return null;
        }
    }

    /// <summary>
    /// Passed as the task's state object so the background work gets the requesting user.
    /// </summary>
    class ImportThreadObject
    {
        public NorbetraUser user;
        public ImportHelper helper;
    }
}
