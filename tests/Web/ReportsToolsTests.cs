/*
 * Runs the reports and tools controllers end to end against the database, each action inside Call,
 * which builds a request, session and principal for user 1 and clears them afterwards. Tests seed
 * rows with raw SQL through Sql and change settings through SetDefault, then read results by
 * unwrapping JsonResult data with Data and reading anonymous properties with Get. What an action
 * writes to its response is flushed into the worker request, and some tests read those bytes
 * instead of the return value. Each Call starts with an empty session, so steps that must share
 * session state run inside one Call. Tests set report and import directories to temporary folders
 * and set them back to empty text at their end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Area 7's jobs through their controllers against the SQL Server stand-in: the report browser and preview, business
    // status, imports, the data tool, data checks' SQL, the audit trail, problem reports with their files, licences.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class ReportsToolsTests
    {
        // One request of the signed-in administrator (what its response sends: SignedInRequest.WorkerRequest.Last): the
        // controller gets its context, with an application as in the server.
        static T Call<TController, T>(Func<TController, T> action) where TController : Controller, new()
        {
            // Built on a worker request, not on an HttpRequest, so that the Flush below pushes
            // what an action wrote into bytes that tests later read from WorkerRequest.Last.Sent.
            var context = new HttpContext(new SignedInRequest.WorkerRequest()) { ApplicationInstance = new HttpApplication() };
            // A new, empty in-process session for every call; values one action stores are gone in
            // the next Call.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Set before the action runs because test lambdas pass HttpContext.Current on, as the
            // data tool steps do.
            HttpContext.Current = context;
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            context.Session["user"] = user;
            // The principal wraps the same user object that the session holds, so both views of
            // the caller agree.
            Thread.CurrentPrincipal = new PrincipalWrapper(user);
            try
            {
                var route = new RouteData();
                // The route's controller value is the type name without its suffix:
                // ReportController gives "Report".
                route.Values["controller"] = typeof(TController).Name.Replace("Controller", "");
                // An empty form collection, so any model binding inside an action finds no posted
                // values unless the action is given its own FormCollection.
                var controller = new TController { ValueProvider = new FormCollection() };
                // The controller context wraps the same HttpContext, so c.Session and c.Response
                // are the session and response built above.
                controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), route, controller);
                // The flush sits in a finally, so output written before an action throws still
                // reaches the worker request.
                try { return action(controller); }
                finally { context.Response.Flush(); }
            }
            finally
            {
                // Cleared in the outer finally, after the flush, so no request or principal
                // carries over into the next test of the serial collection.
                HttpContext.Current = null;
                Thread.CurrentPrincipal = null;
            }
        }

        /// <summary>
        /// Only for actions that return a JsonResult; any other result type throws an invalid cast
        /// here.
        /// </summary>
        static object Data(ActionResult result) { return ((JsonResult)result).Data; }

        /// <summary>
        /// Reads a public property by name, which also works on the anonymous objects the
        /// controllers return; a missing name throws a null reference.
        /// </summary>
        static object Get(object o, string name) { return o.GetType().GetProperty(name).GetValue(o, null); }

        static void Sql(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // A null value becomes DBNull.Value, because a parameter whose Value is null is
                // not sent. The open work orders below pass null for their closed date this way.
                command.Parameters.AddRange(values.Select((v, i) => new SqlParameter("@p" + i, v ?? DBNull.Value)).ToArray());
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static void SetDefault(string property, string value)
        {
            // The controller type only supplies the signed-in context; the lambda returns 0
            // because Call needs a result type.
            Call<LicenseController, int>(c => { SignedInRequest.SetDefault(property, value); return 0; });
        }

        [Fact]
        public void ReportBrowserListsTheFoldersReportsAndPreviewRendersTheChosenOneAsAPdf()
        {
            // A fresh folder per run, named with a dash-free GUID, so concurrent or leftover runs
            // don't share files.
            string folder = Path.Combine(Path.GetTempPath(), "a7-reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Lab", "Bench 1"));
            Directory.CreateDirectory(Path.Combine(folder, "Lab", "Bench 2"));
            // Five report files on three levels: two in the root, one in Lab, and one each in
            // Lab's two bench folders.
            foreach (var name in new[] { "Calibrations Due.rpt", "calendar.rpt", "Lab/Turnaround.rpt", "Lab/Bench 1/Torque.rpt", "Lab/Bench 2/Mass.rpt" }) System.IO.File.WriteAllText(Path.Combine(folder, name), "report");
            // Both directory settings point at the same folder, so reports and system reports are
            // searched in one tree.
            SetDefault("Reports - Default Reports directory", folder);
            SetDefault("Reports - Default System directory", folder);
            try
            {
                // The combo list leaves out the sub-reports; the tree shows the subfolder's reports under it.
                var rows = (IEnumerable<SimpleComboValue>)Get(Data(Call<ReportController, ActionResult>(c => c.GetJsonReportList())), "rows");
                // Of the five files, only one root file is expected: neither calendar.rpt nor any
                // file in a subfolder is in the combo list.
                Assert.Equal(new[] { "Calibrations Due.rpt" }, rows.Select(r => r.value));
                string tree = Call<ReportController, string>(c => c.GetReportList().ToString());
                Assert.Contains("\"text\": \"Lab\"", tree);
                // The match is on exact text, spaces included, so a change in how the tree is
                // written breaks this line.
                Assert.Contains("{ \"leaf\": true, \"text\": \"Turnaround.rpt\"}", tree);
                // The subfolder's own folders are siblings under it, each with its report (the tree is JSON, Ext.decode).
                var lab = Newtonsoft.Json.Linq.JArray.Parse(tree)[0]["children"].Single(n => (string)n["text"] == "Lab");
                // Each child is flattened to its name, plus its children's names after a colon
                // where it has any, then sorted so order in the tree doesn't matter. Bench 1
                // becomes "Bench 1: Torque.rpt", and the leaf Turnaround.rpt stays as it is.
                Assert.Equal(new[] { "Bench 1: Torque.rpt", "Bench 2: Mass.rpt", "Turnaround.rpt" },
                    lab["children"].Select(n => (string)n["text"] + (n["children"] == null ? "" : ": " + string.Join(", ", n["children"].Select(c => (string)c["text"])))).OrderBy(t => t));

                // The report is named without its extension and is found although it sits in the
                // Lab subfolder.
                Assert.True(((SimpleAjaxResult)Data(Call<CrystalController, ActionResult>(c => c.DoesReportExist("Turnaround")))).success);
                Assert.False(((SimpleAjaxResult)Data(Call<CrystalController, ActionResult>(c => c.DoesReportExist("Missing")))).success);
                var typed = new Dictionary<string, object> { { "Lab", "North" } };
                // The typed parameter comes back in the rendered PDF's text as "name = value".
                Assert.Contains("Lab = North", SignedInRequest.PdfText(Call<ReportController, byte[]>(c => c.ReportToPdf("Calibrations Due", typed))));
                // The Excel export is read as UTF-8 text and carries the same parameter line.
                Assert.Contains("Lab = North", System.Text.Encoding.UTF8.GetString(Call<ReportController, byte[]>(c => c.ReportToExportExcel("Calibrations Due", typed))));
                Assert.Equal("PreviewReport", ((ViewResult)Call<ReportController, ActionResult>(c => c.PreviewReport("Calibrations Due.rpt"))).ViewName);
                // Previewed again with a changed and a new value, the preview (from the session) shows them, and the earlier ones left out.
                Assert.Equal("Bench=2, Lab=South, Shift=Day", Call<ReportController, string>(c =>
                {
                    // Both previews run inside one Call because each Call gets a new session. The
                    // first stores Lab=North and Shift=Day.
                    c.PreviewReport("Calibrations Due.rpt", new Dictionary<string, string> { { "Lab", "North" }, { "Shift", "Day" } });
                    // The second preview replaces Lab with South and adds Bench=2; Shift=Day
                    // stays, so the sorted keys read Bench, Lab, Shift.
                    c.PreviewReport("Calibrations Due.rpt", new Dictionary<string, string> { { "Lab", "South" }, { "Bench", "2" } });
                    // The session key is "reportParameters" followed by the report's file name.
                    return string.Join(", ", ((Dictionary<string, string>)c.Session["reportParametersCalibrations Due.rpt"]).OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value));
                }));
            }
            finally
            {
                // Cleanup sits in finally, so the settings are emptied and the folder deleted even
                // when an assertion fails.
                SetDefault("Reports - Default Reports directory", "");
                SetDefault("Reports - Default System directory", "");
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BusinessStatusCountsTheFilteredWorkOrdersOfEachTab()
        {
            // The technician is always 1; @p0 to @p6 are the key, number, type, facility, required
            // date, closed flag and closed date.
            const string insert = "INSERT INTO CallSheets (nCallSheetUID, cCallSheetNumber, cCallSheetType, nWorkingFacilityUID, nTechnicianUID, tRequiredDate, lClosed, tClosedDate) VALUES (@p0, @p1, @p2, @p3, 1, @p4, @p5, @p6)";
            // Three open work orders at facility 7701, two Field and one Repair, and below them
            // one closed with -1 and a closed date.
            Sql(insert, 7001m, "BS-1", "Field", 7701m, new DateTime(2031, 3, 2), 0, null);
            Sql(insert, 7002m, "BS-2", "Field", 7701m, new DateTime(2031, 4, 2), 0, null);
            Sql(insert, 7003m, "BS-3", "Repair", 7701m, new DateTime(2031, 4, 9), 0, null);
            Sql(insert, 7004m, "BS-4", "Field", 7701m, new DateTime(2031, 1, 9), -1, new DateTime(2031, 1, 8));
            // Each tab's data is the GridPageData in a named property of the JSON result, filtered
            // to facility 7701; the index picks the tab.
            Func<int, string, IList> tab = (index, name) => (IList)((GridPageData)Get(Data(Call<BusinessStatusController, ActionResult>(c => c.GenerateGridData(
                new[] { new DataFilter { Column = "cs.nWorkingFacilityUID", Operation = "=", Value = "7701", Quoted = false } }, index))), name)).records.ToList();
            // A record is a column-name dictionary.
            Func<object, string, object> field = (record, key) => ((IDictionary<string, object>)record)[key];

            var types = tab(0, "wipsheettype");
            // Only the three open orders count: Field 2 and Repair 1. Counts go through
            // Convert.ToInt64, so an int or a long column both compare equal.
            Assert.Equal(new object[] { "Field", 2L, "Repair", 1L }, types.Cast<object>().SelectMany(r => new[] { field(r, "cCallSheetType"), Convert.ToInt64(field(r, "nCount")) }));
            // BS-2 and BS-3 share a required month, so the three open orders give two forecast
            // months.
            Assert.Equal(new[] { "2031-03", "2031-04" }, tab(1, "forecastsheetdata").Cast<object>().Select(r => (string)field(r, "cMonth")));
            // BS-4 is the only closed order, so completed and technician productivity each count
            // 1.
            Assert.Equal(1L, Convert.ToInt64(field(tab(2, "completedsheetdata")[0], "nCompleted")));
            Assert.Equal(1L, Convert.ToInt64(field(tab(3, "techproductivity")[0], "nCompleted")));
        }

        [Fact]
        public void BusinessStatusPrintsItsTwoProductivityReportsAsOnePdf()
        {
            // A fresh folder holding one report file that both productivity settings name.
            string folder = Path.Combine(Path.GetTempPath(), "a7-business-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "Productivity.rpt"), "report");
            foreach (var setting in new[] { "Reports - Default Reports directory", "Reports - Default System directory" }) SetDefault(setting, folder);
            foreach (var setting in new[] { "BusinessFacilityProd", "BusinessTechProd" }) SetDefault(setting, "Productivity.rpt");
            // The returned result is ignored; the combined PDF is what the response sends.
            Call<BusinessStatusController, ActionResult>(c => c.PrintCombinedReport(new Dictionary<string, string> { { "Start", "01/01/2031" }, { "End", "12/31/2031" } }, "[]", null, false, null, "", null, 1));
            string page = SignedInRequest.PdfText(SignedInRequest.WorkerRequest.Last.Sent.ToArray());
            // Band0 is the text the rendered report writes for its first table.
            Assert.Contains("Table Productivity-Band0, rows: ", page);
            Assert.Contains("End = 12/31/2031", page);
            // What is sent ends where the PDF ends.
            Assert.EndsWith("%%EOF", System.Text.Encoding.ASCII.GetString(SignedInRequest.WorkerRequest.Last.Sent.ToArray()).TrimEnd());
            foreach (var setting in new[] { "Reports - Default Reports directory", "Reports - Default System directory", "BusinessFacilityProd", "BusinessTechProd" }) SetDefault(setting, "");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FileManagerHandsOutTheFilesItKeeps()
        {
            // The returned id is the key DownloadFile takes.
            long id = FileManager.AddFile("batch.txt", System.Text.Encoding.ASCII.GetBytes("kept for an hour"), "text/plain");
            Call<FileManagerController, ActionResult>(c => c.DownloadFile(id));
            // DownloadFile writes the file into the response; the test reads the bytes that were
            // sent.
            Assert.Equal("kept for an hour", System.Text.Encoding.ASCII.GetString(SignedInRequest.WorkerRequest.Last.Sent.ToArray()));
            // An id 1000 past the kept file names none, so the response status is 404; the status
            // is read inside the same Call, before the context is cleared.
            Assert.Equal(404, Call<FileManagerController, int>(c => { c.DownloadFile(id + 1000); return c.Response.StatusCode; }));
        }

        [Fact]
        public void ImportReadsItsFileThroughSetupAndDefinitionAndRollsBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "a7-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A semicolon-separated file with one header line and two data rows.
            System.IO.File.WriteAllText(Path.Combine(folder, "assets.csv"), "cID;cBarcode\nIMP-7-1;IMPB-7-1\nIMP-7-2;IMPB-7-2\n");
            SetDefault("Import - Data Directory", folder);
            Assert.True(((SimpleAjaxResult)Data(Call<ImportController, ActionResult>(c => c.VerifyImportDataDirectorySet()))).success);

            // The tables' columns come from the database's catalog (sys.tables, sys.columns).
            var models = Call<ImportController, object>(c => c.GetModelList().Data);
            // The Assets entry's value is a numeric id in text, parsed for GetFieldList.
            string assetsId = ((IEnumerable)Get(models, "data")).Cast<object>().Select(f => new { name = (string)Get(f, "name"), value = (string)Get(f, "value") }).Single(f => f.name == "Assets").value;
            var fields = ((IEnumerable)Get(Call<ImportController, object>(c => c.GetFieldList(int.Parse(assetsId)).Data), "data")).Cast<object>().Select(f => (string)Get(f, "name")).ToList();
            Assert.Contains("cBarcode", fields);
            Assert.DoesNotContain("lActive", fields);

            // Id 0 creates a new definition; its key comes back as the result's message.
            var definition = (SimpleAjaxResult)Data(Call<ImportController, ActionResult>(c => c.EditImportDefinition(0, new FormCollection { { "cDescription", "Assets by barcode" } })));
            decimal definitionId = decimal.Parse(definition.message);
            // Positions 0 and 1 map the file's first and second columns to Assets.cID and
            // Assets.cBarcode.
            Call<ImportController, ActionResult>(c => c.CreateDefinitionField(definitionId, 0, "Assets", "cID"));
            Call<ImportController, ActionResult>(c => c.CreateDefinitionField(definitionId, 1, "Assets", "cBarcode"));
            Assert.True(((SimpleAjaxResult)Data(Call<ImportController, ActionResult>(c => c.ValidateDefinition(definitionId)))).success);
            var setup = (SimpleAjaxResult)Data(Call<ImportController, ActionResult>(c => c.EditImportSetup(0, new FormCollection {
                { "cDescription", "Semicolons" }, { "nImportDefinitionUID", definitionId.ToString() }, { "cSeparator", ";" }, { "cDateFormat1", "MM/dd/yyyy" },
                { "lConvertToCaps", "0" }, { "lUseTab", "0" }, { "lUseInCalStandardsOnly", "0" }, { "nDefaultFacilityUID", "1" } })));
            // The setup's message is the failure text on error and the new setup's key on success.
            Assert.True(setup.success, setup.message);
            // A setup that reads tab-separated files is saved with no separator typed: the tab is its separator.
            var tabbed = Data(Call<ImportController, ActionResult>(c => c.EditImportSetup(0, new FormCollection {
                { "cDescription", "Tabs" }, { "nImportDefinitionUID", definitionId.ToString() }, { "cSeparator", "" }, { "cDateFormat1", "MM/dd/yyyy" },
                { "lConvertToCaps", "0" }, { "lUseTab", "1" }, { "lUseInCalStandardsOnly", "0" }, { "nDefaultFacilityUID", "1" } }))) as SimpleAjaxResult;
            Assert.True(tabbed != null && tabbed.success);
            // Trailing spaces are trimmed, so a padded stored value still compares to the single
            // tab.
            Assert.Equal("\t", Call<ImportController, string>(c => ImportSetup.Retrieve(decimal.Parse(tabbed.message)).cSeparator.TrimEnd(' ')));

            // nSkipHeaderRows 1 skips the cID;cBarcode line, leaving two rows to import.
            string run = Call<ImportController, string>(c => c.RunImport(false, 0, new FormCollection { { "nImportSetupUID", setup.message }, { "cFileName", "assets.csv" }, { "nSkipHeaderRows", "1" } }));
            decimal importId = decimal.Parse((string)Newtonsoft.Json.Linq.JObject.Parse(run)["message"]);
            ImportLog log = null;
            // Polls up to 100 times, sleeping 100 ms after each miss, roughly ten seconds; if no
            // log turns up, log stays null and the next line throws.
            for (int i = 0; i < 100 && log == null; i++, Thread.Sleep(100))
                log = Call<ImportController, ImportLog>(c => (ImportLog)((ViewResult)c.ViewImportLog(importId)).Model);
            Assert.Contains("2 added, 0 updated, 0 failed", log.cLog);
            var imported = Asset.GetList(a => a.nImportUID == importId).ToList();
            Assert.Equal(new[] { "IMPB-7-1", "IMPB-7-2" }, imported.Select(a => a.cBarcode).OrderBy(b => b));
            // Facility 1 is the setup's default facility.
            Assert.All(imported, a => Assert.Equal(1m, a.nFacilityUID));

            // Rolling back deletes the records of the tables a check-in carries (PackageTables of transfer type 4).
            Call<ImportController, int>(c =>
            {
                // Inserted only when missing, so reruns don't add a second PackageTable row.
                if (!PackageTable.GetList(p => p.nTransferType == 4 && p.cTableName == "Assets").Any()) new PackageTable { nTransferType = 4, cTableName = "Assets", cAuthority = "" }.Insert();
                return 0;
            });
            var rolledBack = (SimpleAjaxResult)Data(Call<ImportController, ActionResult>(c => c.RollBack(importId)));
            Assert.True(rolledBack.success);
            Assert.Empty(Asset.GetList(a => a.nImportUID == importId));
            // Rolling back keeps the import record but sets its lActive to 0.
            Assert.Equal(0, Import.Retrieve(importId).lActive);
            SetDefault("Import - Data Directory", "");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DataToolMergesADuplicateGroupIntoItsChosenWinner()
        {
            Call<DataToolController, ActionResult>(c => c.AddConfigurationField(70001)); // Assets.cID
            Assert.Contains("cID", Call<DataToolController, string>(c => c.GetTableFields("Assets").Data.ToJSON()));
            decimal first = Call<DataToolController, decimal>(c => new Asset { cID = "DT-7-DUP", cBarcode = "DTB-7-1", nFacilityUID = 1 }.Insert());
            // The second cID differs from the first only in case and a trailing space, yet the two
            // are expected to form one group.
            decimal second = Call<DataToolController, decimal>(c => new Asset { cID = "dt-7-dup ", cBarcode = "DTB-7-2", nFacilityUID = 1 }.Insert());

            Call<DataToolController, int>(c => { c.Refresh("dup", DateTime.Today, DateTime.Today); return 0; });
            // The view is loaded into memory before Single; the group is identified by its
            // upper-case first column.
            var group = Call<DataToolController, vw_DataToolDupsWIP>(c => { using (var db = new NorbetraWebDataContext()) return db.vw_DataToolDupsWIP.ToList().Single(d => d.Col1 == "DT-7-DUP"); });
            Assert.Equal(2, group.nCount);
            Assert.True((bool)Get(Data(Call<DataToolController, ActionResult>(c => c.UpdateSelectContext("Assets", group.MD5))), "success"));
            // After UpdateSelectContext, the selection band lists both records of the group.
            Assert.Equal(2, Call<DataToolController, int>(c => GridHelper.GetFieldListCount("DupsSelection-Band1")));
            // Only one of the group's records can win.
            Assert.False((bool)Get(Data(Call<DataToolController, ActionResult>(c => c.SelectWinner("Assets", group.MD5, first + second))), "success"));
            Assert.True((bool)Get(Data(Call<DataToolController, ActionResult>(c => c.SelectWinner("Assets", group.MD5, second))), "success"));

            // The message returned through msg is not checked; the outcome is read from the
            // records and the log.
            Call<DataToolController, int>(c => { string msg; DataToolHelper.ProcessDuplicates(out msg, HttpContext.Current); return 0; });
            Assert.Equal(1, Call<DataToolController, Asset>(c => Asset.Retrieve(first)).lDeleted);
            Assert.Equal(0, Call<DataToolController, Asset>(c => Asset.Retrieve(second)).lDeleted);
            // The log entry reads "loser -> winner", with the deleted key first.
            Assert.Contains(first + " -> " + second, Call<DataToolController, string>(c => DataToolLog.GetList().ToList().Last().cLog));

            // The merged record is then among the deleted ones, which are removed for good.
            Call<DataToolController, int>(c => { c.Refresh("del", DateTime.Now.AddMinutes(1), DateTime.Today); return 0; });
            Call<DataToolController, int>(c => { string msg; DataToolHelper.ProcessDeleted(out msg, HttpContext.Current); return 0; });
            // Once the deleted pass runs, the merged record can no longer be retrieved.
            Assert.Null(Call<DataToolController, Asset>(c => Asset.Retrieve(first)));
        }

        [Fact]
        public void DataCheckSqlIsSavedAndRunWithTheRecordsKeyAndCheckCodeIsValidated()
        {
            // strUID in the SQL is where the record's key goes, as the two runs below show: key 1
            // counts one user and -7 counts none.
            var saved = (SimpleAjaxResult)Data(Call<DataCheckSQLController, ActionResult>(c => c.Edit(0, new FormCollection {
                { "cFunctionName", "UserOfRecord7" }, { "mSQL", "SELECT COUNT(*) AS n FROM Users WHERE nUserUID = strUID" } })));
            Assert.True(saved.success);
            Assert.Contains("\"n\": 1", Call<DataCheckController, string>(c => c.ExecuteSQL("UserOfRecord7", 1)));
            Assert.Contains("\"n\": 0", Call<DataCheckController, string>(c => c.ExecuteSQL("UserOfRecord7", -7)));
            // A required field left empty is the form's error.
            var refused = (ExtValidationError)Data(Call<DataCheckSQLController, ActionResult>(c => c.Edit(0, new FormCollection { { "cFunctionName", "" }, { "mSQL", "" } })));
            // The error names the empty required field by its form id.
            Assert.Contains(refused.errors, e => e.id == "cFunctionName");
            // Deleting one that isn't there says so.
            Assert.Equal("RECORD_NOT_LOCATED_MSG", ((SimpleAjaxResult)Data(Call<DataCheckSQLController, ActionResult>(c => c.Delete(-7)))).message);

            // Check code is valid when it runs and reports an outcome.
            Assert.True((bool)Data(Call<DataCheckController, ActionResult>(c => c.ValidateCode("if (SafeNull(null) === '') pass(); else fail();", "Asset"))));
            // Code that doesn't parse is not valid.
            Assert.False((bool)Data(Call<DataCheckController, ActionResult>(c => c.ValidateCode("pass(", "Asset"))));

        }

        [Fact]
        public void AuditTrailOfARecordListsItsChangesWithTheReasonGiven()
        {
            decimal unit = Call<AuditingController, decimal>(c => new Unit { cUnitSymbol = "a7u", cBaseUnit = "ohm", nCode = 7, nConversionFactor = 1 }.Insert());
            // The row key takes the form "nUnitUID=" followed by the unit's key.
            var model = (AuditModel)((ViewResult)Call<AuditingController, ActionResult>(c => c.ViewLog("Units", unit))).Model;
            Assert.Equal("nUnitUID=" + unit, model.RowKey);
            // With no audit rows for the table yet, auditing reads as off; after the inserts below
            // it reads as on.
            Assert.False(((SimpleAjaxResult)Data(Call<AuditingController, ActionResult>(c => c.AuditingEnabled()))).success);

            // What the database's audit triggers log for a change of the unit's symbol.
            Sql("INSERT INTO AuditTables (TableID, TableName) VALUES (7001, 'Units')");
            Sql("INSERT INTO AuditColumns (ColumnID, TableID, ColumnName) VALUES (7001, 7001, 'cUnitSymbol')");
            Sql("INSERT INTO AuditLog (TableID, nUpdateUserUID) VALUES (7001, 1)");
            // MAX(AuditLogID) ties the detail row to the log row just inserted; the row key goes
            // in as @p0.
            Sql("INSERT INTO AuditLogDetail (AuditLogID, RowKey, ColumnID, OldValue, NewValue) SELECT MAX(AuditLogID), @p0, 7001, 'a7u', 'a7v' FROM AuditLog", model.RowKey);
            Assert.True(((SimpleAjaxResult)Data(Call<AuditingController, ActionResult>(c => c.AuditingEnabled()))).success);
            Assert.True(((SimpleAjaxResult)Data(Call<AuditingController, ActionResult>(c => c.DoUpdateReason("Typo", "Units")))).success);

            // The history grid's query is filtered to the Units table and this row key.
            var history = Call<AuditingController, GridPageData>(c => GridHelper.GetJSONResults(GridHelper.GetContextQuery("AuditHistory-Band0", "", null, "Units", model.RowKey), 0, 25, "AuditHistory-Band0"));
            var change = (IDictionary<string, object>)history.records.Single();
            // Single means exactly one change is listed, and its reason is the one given to
            // DoUpdateReason.
            Assert.Equal(new object[] { "cUnitSymbol", "a7u", "a7v", "Typo" }, new[] { change["ColumnName"], change["OldValue"], change["NewValue"], change["Reason"] });
            // The screen reads a change's values by log entry and row key.
            var resolved = (IEnumerable)Data(Call<AuditingController, ActionResult>(c => c.ResolveUIDS(new List<string> { Convert.ToString(change["AuditLogID"]) },
                new List<string> { model.RowKey }, "Units", unit)));
            // Resolving the log id and row key gives one entry holding the new value.
            Assert.Equal("a7v", Get(resolved.Cast<object>().Single(), "NewValue"));
        }

        // The audit's password confirmation checks the signed-in user's password (sent as the sign-in page sends it), not
        // the password of a user whose id is posted with it.
        [Fact]
        public void PasswordConfirmationIsOfTheSignedInUser()
        {
            decimal other = Call<AuditingController, decimal>(c => new User { cUsername = "a7-other", cPassword = "x", lActive = -1 }.Insert());
            // The hash takes the user's key, so the user is inserted first and its password set
            // afterwards.
            Call<AuditingController, int>(c => { var u = User.Retrieve(other); u.cPassword = User.HashPassword("other7", other); u.Update(); return 0; });
            Func<string, decimal?, bool> confirmed = (password, user) => ((SimpleAjaxResult)Data(Call<AuditingController, ActionResult>(c =>
                c.ValidatePassword(SignedInRequest.AsTheSignInPageSends(password), user)))).success;
            Assert.True(confirmed("admin", null));
            // The other user's own password, posted with its id, is not confirmed.
            Assert.False(confirmed("other7", other));
        }

        [Fact]
        public void ProblemReportFilesAreAttachedMadePrivateOpenedAndRemoved()
        {
            var created = Data(Call<ProblemReportController, ActionResult>(c => c.Create(new FormCollection { { "cProblemNumber", "PR-7" }, { "mProblem", "Reads high" } })));
            decimal report = (decimal)Get(created, "data");
            decimal file = Call<FileController, decimal>(c => new bravator.Models.File { cFileName = "a7.txt", cFileType = "Document", iFile = System.Text.Encoding.UTF8.GetBytes("a7 content") }.Insert());
            // The link key, not the file key, is what the marking, opening and removal calls take.
            decimal link = (decimal)Get(Data(Call<ProblemReportController, ActionResult>(c => c.AttachFile(report, file))), "data");
            // Attaching the same file again gives the same link.
            Assert.Equal(link, (decimal)Get(Data(Call<ProblemReportController, ActionResult>(c => c.AttachFile(report, file))), "data"));
            // A file key that names no file gives no link.
            Assert.False(((SimpleAjaxResult)Data(Call<ProblemReportController, ActionResult>(c => c.AttachFile(report, -7)))).success);

            Call<ProblemReportController, ActionResult>(c => c.MarkFilePrivate(link));
            // Marked private is stored as -1.
            Assert.Equal(-1, Call<ProblemReportController, ProblemReportFile>(c => ProblemReportFile.Retrieve(link)).lPrivate);
            var opened = (FileContentResult)Call<ProblemReportController, ActionResult>(c => c.OpenFile(link));
            Assert.Equal("a7 content", System.Text.Encoding.UTF8.GetString(opened.FileContents));
            Assert.Equal("a7.txt", opened.FileDownloadName);

            Assert.True(((SimpleAjaxResult)Data(Call<ProblemReportController, ActionResult>(c => c.RemoveProblemReportFile(link)))).success);
            // Removing a file link sets its lDeleted to 1.
            Assert.Equal(1, Call<ProblemReportController, ProblemReportFile>(c => ProblemReportFile.Retrieve(link)).lDeleted);
            Assert.False(((SimpleAjaxResult)Data(Call<ProblemReportController, ActionResult>(c => c.OpenFile(-7)))).success);
        }

        [Fact]
        public void LicenceRequestKeepsTheCompanyAndAnImportedLicenceMustVerify()
        {
            // The request is kept in the session for the screen that shows it.
            string text = Call<LicenseController, string>(c =>
            {
                // Generating and showing run in one Call, since the request is read back from the
                // session by its id.
                var request = Data(c.GenerateRequest("Acme Seven", "1 Road", "1000", "NL", "Jo", "555", ""));
                return (string)((ViewResult)c.ShowGeneratedRequest((string)Get(request, "id"))).ViewData["request"];
            });
            Assert.StartsWith("--- Begin License Request ---", text);
            // Generating a request stores the company name on the Server record.
            Assert.Equal("Acme Seven", Call<LicenseController, Server>(c => Server.Retrieve()).cCompanyName);

            Assert.False(((SimpleAjaxResult)Data(Call<LicenseController, ActionResult>(c => c.Import("garbage")))).success);
            // A licence of this version whose signature does not verify is not installed: no licence is listed.
            var forged = new NorbetraLicense { Module = ModuleType.METTeam, MaxUsers = -1, Expiration = DateTime.Today.AddYears(1), LicenseAdded = DateTime.Today,
                METTEAMVersion = typeof(MvcApplication).Assembly.GetName().Version.ToString(), Signature = new byte[256] };
            var xml = new MemoryStream();
            new System.Xml.Serialization.XmlSerializer(typeof(NorbetraLicense)).Serialize(xml, forged);
            // The serialized licence goes in as base64 between the begin and end markers, on lines
            // ended by CRLF.
            Call<LicenseController, ActionResult>(c => c.Import("--- Begin License Data ---\r\n" + Convert.ToBase64String(xml.ToArray()) + "\r\n--- End License Data ---"));
            string listed = Call<LicenseController, string>(c => ((ContentResult)c.ListData()).Content);
            // The list's JSON holds an empty licenses array, so the forged licence was not
            // installed.
            Assert.Contains("\"licenses\":[]", listed);
        }
    }
}
