/*
 * Builds ExtJS grid panels on the server for MVC views. A context name selects the column list and
 * the data query. The first page of rows is embedded in the store, and the store points at the
 * Grid/LoadData action with base parameters, so later pages and sorts are fetched from there. The
 * string overloads return the finished grid as text, while the plugin overloads put their settings
 * into ViewData and render a shared partial. Each grid builder returns empty or null when the
 * current user's nUserUID is -1, and build failures are logged and also yield null or an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using bravator.Models;
using System.Web;

namespace bravator.Helpers {
    public static class HtmlGridHelper {
        /// <summary>
        /// The partial reads these settings from ViewData, so the key names must match what
        /// NestedGridPlugin.ascx looks up. ViewData belongs to the calling view, so the entries
        /// stay set after the call returns.
        /// </summary>
        public static void RenderGridPlugin(this HtmlHelper helper, string Context, string PluginID, string Listener, string ParentLinkID, string ChildLinkID, string DataFilter = "") {
            helper.ViewData["NestedGridContext"] = Context;
            helper.ViewData["PluginName"] = PluginID;
            helper.ViewData["NestedGridListener"] = Listener;
            helper.ViewData["ParentLinkID"] = ParentLinkID;
            helper.ViewData["ChildLinkID"] = ChildLinkID;
            helper.ViewData["DataFilter"] = DataFilter;
            helper.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// Same as the overload above, but it also stores ParentLinkID2 and ChildLinkID2 for the
        /// partial.
        /// </summary>
        public static void RenderGridPlugin(this HtmlHelper helper, string Context, string PluginID, string Listener, string ParentLinkID, string ParentLinkID2, string ChildLinkID, string ChildLinkID2, string DataFilter = "") {
            helper.ViewData["NestedGridContext"] = Context;
            helper.ViewData["PluginName"] = PluginID;
            helper.ViewData["NestedGridListener"] = Listener;
            helper.ViewData["ParentLinkID"] = ParentLinkID;
            helper.ViewData["ParentLinkID2"] = ParentLinkID2;
            helper.ViewData["ChildLinkID"] = ChildLinkID;
            helper.ViewData["ChildLinkID2"] = ChildLinkID2;
            helper.ViewData["DataFilter"] = DataFilter;
            helper.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// Turns loose arguments into replacement tokens; for example, arguments (5, "x") become
        /// {"5", "x"}. Each element must be non-null, because ToString is called on it.
        /// </summary>
        public static string RenderGrid(this HtmlHelper helper, string context, object config = null, params object[] parameters) {
            if (parameters == null) { parameters = new string[0]; }
            var _params = new string[parameters.Length];
            for (var i = 0; i < _params.Length; i++) {
                _params[i] = parameters[i].ToString();
            }
            // Forwards with a null filter and rotateResults left false.
            return RenderGrid(helper, context, null, config, _params);
        }
        public static string RenderGrid(this HtmlHelper helper, string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false) {
            // The user check comes first, so no database or query work is done for an nUserUID of
            // -1.
            if (NorbetraUser.CurrentUser.nUserUID == -1) { return ""; }
            var grid = RenderGrid(context, filter, config, strReplace, rotateResults);
            // A null grid, from a failure or the user check, renders as an empty string.
            return grid == null ? "" : grid.ToString();
        }
        public static ExtGridPanel RenderGrid(string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false, decimal? nCustomerUID = null, string sortField = null) {
            if (bravator.Models.NorbetraUser.CurrentUser.nUserUID == -1) { return null; }
            string query = "";
            try {
                // Three empty tokens are the default, so the query builder and the Tokens
                // parameter always receive an array.
                if (strReplace == null) { strReplace = new[] { "", "", "" }; }

                using (var dl = new NorbetraWebDataContext()) {
                    // Both flags are read from config by property name; sorting stays on and data
                    // translation stays on unless config says otherwise.
                    var disableSorting = ConfigHelper.GetPropertyValueByName<bool>(config, "DisableSorting", false);
                    var translateData = ConfigHelper.GetPropertyValueByName<bool>(config, "TranslateData", true);

                    //get the column model ------------------------------------------------------
                    var cols = GridHelper.GetColumns(context, ref sortField, nCustomerUID).Where(w => w.Header != null).ToList();
                    // sortField is passed by ref, so GetColumns may change it, and that value is
                    // later used for the data fetch and the sort parameter. Columns with a null
                    // Header are dropped before this loop.
                    foreach (var col in cols) {
                        if (disableSorting) { col.Sortable = false; }
                        if (col.DataIndex.Contains(".")) {
                            // Drops the table prefix: "a.nTotal" becomes "nTotal". The same trimmed
                            // value feeds the store fields and the column lookup below, so they
                            // stay in step.
                            col.DataIndex = col.DataIndex.Substring(col.DataIndex.IndexOf('.') + 1);
                        }
                    }
                    //----------------------------------------------------------------------------
                    query = GridHelper.GetContextQuery(context, filter, nCustomerUID, strReplace);
                    //get the query for the data store line -------------------------------------
                    var dataFields = new List<string>();
                    // Store fields follow the column order one for one.
                    foreach (var col in cols) {
                        dataFields.Add(col.DataIndex);
                    }
                    //----------------------------------------------------------------------------
                    var gridId = ("grid_" + Guid.NewGuid().ToString()).Replace("-", "");
                    // The paging toolbar finds the store by this ID, so the two must stay in sync:
                    // "grid_" plus 32 hex digits, then "_store".
                    var storeId = gridId + "_store";

                    //----------------------------------------------------------------------------
                    var pageSize = ConfigHelper.GetPropertyValueByName<int>(config, "PageSize", 25);
                    // Only the first page (offset 0, pageSize rows) is loaded now. Normal results
                    // are sorted "ASC" on sortField, while rotated results come from
                    // GetRotatedJSON.
                    var data = !rotateResults ? GridHelper.GetJSONResults(query, 0, pageSize, null, context, nCustomerUID, sortField, translateData, "ASC") : GridHelper.GetRotatedJSON(query, 0, pageSize, null, context, nCustomerUID, translateData);

                    //----------------------------------------------------------------------------
                    var Params = rotateResults ? null : new Dictionary<string, object> { { "Context", context }, { "Filter", filter }, { "sort", sortField }, { "Tokens", strReplace == null ? "" : (context != "AuditHistory-Band0") ? string.Join(",", strReplace) : string.Join("|", strReplace) } };
                    // Resolves the app-relative LoadData path against the current request, so this
                    // needs a live HttpContext.
                    var wrapper = new HttpContextWrapper(HttpContext.Current);
                    var url = UrlHelper.GenerateContentUrl("~/Grid/LoadData", wrapper);
                    //define some of the store fields
                    var fields = new List<object>();
                    foreach (var col in cols) {
                        var f = col.DataIndex;
                        // "TUR" is always a string field, even if its RenderStyle is 2 or 11.
                        if (f == "TUR") {
                            fields.Add(new { name = f, type = "string" });
                        } else {
                            // Float applies for RenderStyle 2 or 11 or for names starting with
                            // "n"; for example, "nTotal" is float but "nWeight_unit" is string
                            // unless its style is 2 or 11.
                            fields.Add(new { name = f, type = col.RenderStyle == 2 || col.RenderStyle == 11 || (f.StartsWith("n") && !f.EndsWith("_unit")) ? "float" : "string" });
                        }
                    }
                    //----------------------------------------------------------------------------
                    var grid =
                        new ExtGridPanel {
                            ID = gridId,

                            Store = new ExtJsonStore {
                                ID = storeId,
                                Fields = !rotateResults ? fields : (new List<object>(new[] { "key", "value" })),
                                Data = data,
                                RootProperty = "records",
                                TotalProperty = "totalCount",

                                Url = url,
                                BaseParameters = Params
                            }
                        };
                    // The toolbar is emitted as raw JavaScript with the store ID and localized
                    // messages inlined.
                    grid.BottomToolbar = "{ xtype: 'paging', store: Ext.StoreMgr.lookup('" + storeId + "'), pageSize: " + pageSize + ", displayInfo: true, displayMsg: '" + L.__("SHOWING_OF") + "', emptyMsg: '" + L.__("NO_RECORDS_TO_DISPLAY") + "' }";

                    // Config is applied after the defaults above are set, so it can replace them;
                    // reversing the order would let the defaults overwrite config values.
                    ConfigHelper.ApplyConfig(grid, config);

                    if (grid.Plugins != null) { grid.IsShaped = true; }
                    // Copied after ApplyConfig so that a RemoteSort set through config reaches the
                    // store.
                    grid.Store.RemoteSort = grid.RemoteSort;

                    // The computed columns are used only when config supplied none of its own.
                    if (grid.ColumnModel.Columns.Count() == 0) {
                        grid.ColumnModel = new ExtColumnModel(cols);
                    }
                    var plugin = ConfigHelper.GetPropertyValueByName(config, "Plugins");
                    if (plugin != null) {
                        JsonLiteral el = new JsonLiteral(plugin.ToString());
                        // The Plugins literal becomes the first column, ahead of the data columns.
                        grid.ColumnModel.AddColumn(el, 0);
                    }
                    // Rotated output replaces the whole column model with key/value columns,
                    // discarding config columns and the plugin column; grdValue expands to fill
                    // the width.
                    if (rotateResults) {
                        var rotCols = new List<ExtGridColumn>();
                        rotCols.Add(new ExtGridColumn { DataIndex = "key", Header = L.__("KEY") });
                        rotCols.Add(new ExtGridColumn { ID = "grdValue", DataIndex = "value", Header = L.__("VALUE") });
                        grid.AutoExpandColumn = "grdValue";
                        grid.ColumnModel = new ExtColumnModel(rotCols);
                    }

                    // Only real grid columns get styled; a JsonLiteral plugin column is skipped.
                    var gridColumns = grid.ColumnModel.Columns.Where(c => c is ExtGridColumn).Cast<ExtGridColumn>().ToList();

                    foreach (var col in gridColumns) {
                        // Matching uses the trimmed DataIndex. Columns from config or rotation
                        // with no match get style 0 and fall through to name-based styling.
                        var colData = cols.Where(w => w.DataIndex == col.DataIndex).FirstOrDefault();
                        var style = colData != null ? colData.RenderStyle : 0;
                        // Examples: "nQty" gives style 2, "tStart" gives 8, "tWeight_unit" stays
                        // 0, and "OldValue" gives 12.
                        if (style == 0) {
                            if (col.DataIndex.StartsWith("n")) {
                                style = 2;
                            } else if (col.DataIndex.StartsWith("t") && !col.DataIndex.EndsWith("_unit") && !col.DataIndex.EndsWith("_value") && !col.DataIndex.EndsWith("_scale")) {
                                style = 8;
                            } else if (col.DataIndex.StartsWith("NewValue") || col.DataIndex.StartsWith("OldValue")) {
                                style = 12;
                            }
                        }
                        var renderFn = "";
                        var xtype = "";
                        // ParseStyle fills the renderer and xtype; an empty result leaves the
                        // column's existing value unchanged.
                        GridMethods.ParseStyle(style, ref renderFn, ref xtype);
                        if (!string.IsNullOrEmpty(renderFn)) {
                            col.Renderer = renderFn;
                        }
                        if (!string.IsNullOrEmpty(xtype)) {
                            col.XType = xtype;
                        }
                        //translate header text
                        col.Header = L.__(col.Header);
                    }
                    return grid;
                }
            } catch (Exception ex) {
                // The query is logged only if the failure came after GetContextQuery; otherwise it
                // is still "".
                var logData = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(context)) {
                    logData.Add("Context", context);
                }
                if (!string.IsNullOrEmpty(query)) {
                    logData.Add("CommandText", query);
                }
                Logger.ParseException(logData, ex);
                Logger.Log(logData, HttpContext.Current);
            }
            // Reached only after an exception has been logged.
            return null;
        }

        /// <summary>
        /// Builds the grid the same way, then, when an editor is given, makes every column editable
        /// with that editor.
        /// </summary>
        public static ExtGridPanel RenderGridEd(string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false, decimal? nCustomerUID = null, string sortField = null, object editor = null) {
            ExtGridPanel grid = RenderGrid(context, filter, config, strReplace, rotateResults, nCustomerUID, sortField);
            if (editor != null) {
                if (grid != null) {
                    // The cast needs Columns to really be a List<ExtGridColumn>; otherwise it
                    // throws InvalidCastException.
                    var columns = (List<ExtGridColumn>)grid.ColumnModel.Columns;
                    foreach (var col in columns) {
                        col.Editable = true;
                        col.Editor = editor;
                    }
                    // The model is rebuilt from the same edited column list.
                    grid.ColumnModel = new ExtColumnModel(columns);
                }
                return grid;
            }
            return grid;
        }
    }
}
