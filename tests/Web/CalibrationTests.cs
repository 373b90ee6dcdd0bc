/*
 * Drives procedures, point readings, tag maps, the pressure-results import, grid queries, manual
 * template readings and wizard limits by calling controllers and helpers directly, without a web
 * server. xUnit builds a new instance for each test, so the constructor signs in afresh for every
 * test: it puts user 1 with facility 1 in a hand-built in-process session and sets
 * HttpContext.Current. Dispose clears HttpContext.Current again. Controller<T> ties every
 * controller to that same context, so a test that swaps context.Session["user"] affects the
 * controllers it builds afterwards. Form, Reply and Member turn form text into posted values and
 * unwrap the JSON replies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Area 5's jobs (procedures, points and their readings, tag maps, the pressure-results import)
    // through their controllers against the SQL Server stand-in, signed in as the seeded admin.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// The one HttpContext behind both HttpContext.Current and every controller's
        /// ControllerContext, so code reading either one sees the same session.
        /// </summary>
        readonly HttpContext context;

        public CalibrationTests()
        {
            // A request to the site root whose response output is thrown away into
            // TextWriter.Null.
            context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            // Session id "s", 20-minute timeout, marked new, cookie mode, InProc and writable, so
            // controllers can both read and change it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Code under test finds the signed-in user under the session key "user", as the test
            // that swaps in user 2 relies on.
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            context.Session["user"] = user;
            // Set only after the session is attached, so code reaching HttpContext.Current.Session
            // finds the user.
            HttpContext.Current = context;
        }

        public void Dispose()
        {
            // Clears the static context so a later test or class does not run against this test's
            // session.
            HttpContext.Current = null;
        }

        /// <summary>
        /// Builds the controller with empty RouteData around the shared context; actions that read
        /// route values get none.
        /// </summary>
        T Controller<T>() where T : Controller, new()
        {
            var controller = new T();
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// Splits on '&amp;', dropping empty pieces, then on '='; keys stay as written and values
        /// are URL-decoded. For example, "cProcedureName=Torque check&amp;lActive=1" gives two
        /// entries, and "ExtendedData=" gives an empty string. A repeated key keeps its last value.
        /// </summary>
        static FormCollection Form(string form)
        {
            var values = new FormCollection();
            foreach (var pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                values[pair.Split('=')[0]] = HttpUtility.UrlDecode(pair.Split('=')[1]);
            return values;
        }

        /// <summary>
        /// Reads a public property by reflection, since JsonResult.Data is often an anonymous type
        /// the test cannot name.
        /// </summary>
        static object Member(object data, string name)
        {
            return data.GetType().GetProperty(name).GetValue(data, null);
        }

        /// <summary>
        /// Casts to JsonResult, so an action that answers with any other result throws
        /// InvalidCastException here.
        /// </summary>
        static object Reply(ActionResult result)
        {
            return ((JsonResult)result).Data;
        }

        /// <summary>
        /// Appended to Create forms so that the three clone fields and ExtendedData are present,
        /// each with an empty value.
        /// </summary>
        const string NoClones = "&TypeProcedureDefaultsToClone=&ProcedureStandardsToClone=&ProcedurePartDefaultsToClone=&ExtendedData=";

        [Fact]
        public void ProcedureIsCreatedListedEditedAndDeleted()
        {
            // Create's SimpleAjaxResult carries the new procedure's key as decimal text in
            // message.
            var created = (bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Create(Form("cProcedureName=Torque check&cProcedureNumber=TQ-1&lActive=1" + NoClones)));
            Assert.True(created.success);
            decimal id = decimal.Parse(created.message);

            // Filters the list on the exact name, so totalCount counts only rows with this name.
            var list = Reply(Controller<ProcedureController>().ListData(filterColumn: "cProcedureName", filterValue: "Torque check"));
            Assert.Equal(1, Member(list, "totalCount"));

            // The edit form posts only the name and the revision; the assert then checks that the
            // revision was stored.
            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Edit(id, Form("cProcedureName=Torque check&cRevision=B")))).success);
            Assert.Equal("B", Procedure.Retrieve(id).cRevision);

            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Delete(id))).success);
            Assert.Equal(0, Member(Reply(Controller<ProcedureController>().ListData(filterColumn: "cProcedureName", filterValue: "Torque check")), "totalCount"));
        }

        [Fact]
        public void ProcedureDeletedByAnotherUserIsRecordedAsDeletedByThem()
        {
            var created = (bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Create(Form("cProcedureName=Flow check&cProcedureNumber=FL-1&lActive=1" + NoClones)));
            decimal id = decimal.Parse(created.message);

            // Swaps in user 2 without an active facility; only controllers built after this line
            // see the new user.
            context.Session["user"] = new NorbetraUser(new User { nUserUID = 2, cUsername = "tech" });
            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Delete(id))).success);
            // Single finds the row after the delete, so the delete keeps the row and stamps
            // nUpdateUserUID with the deleting user, 2.
            using (var db = new NorbetraWebDataContext())
                Assert.Equal(2m, db.Procedures.Single(p => p.nProcedureUID == id).nUpdateUserUID);
        }

        [Fact]
        public void ProcedureWithoutANameGetsTheModelsMessage()
        {
            // An empty name comes back as ExtValidationError with exactly one error, whose id is
            // the field name.
            var reply = (bravator.Json.ExtValidationError)Reply(Controller<ProcedureController>().Create(Form("cProcedureName=" + NoClones)));
            Assert.False(reply.success);
            Assert.Equal("cProcedureName", reply.errors.Single().id);
        }

        [Fact]
        public void PointReadingsAreEditedClonedAndDeletedThroughTheGridsColumnMap()
        {
            // Starts with one point, its statistics row and two readings at ordinals 1 and 2.
            decimal point = new Point { nCallSheetResultUID = 1, nPointOrdinal = 1, cPointDescription = "10 V DC", lActive = 1 }.Insert();
            new PointStatistic { nPointUID = point }.Insert();
            decimal first = new PointReading { nPointUID = point, nReadingOrdinal = 1, nReading = 10.01, lActive = 1 }.Insert();
            new PointReading { nPointUID = point, nReadingOrdinal = 2, nReading = 10.02, lActive = 1 }.Insert();
            // ordinals lists the point's reading ordinals in order, treating a null ordinal as 0;
            // samples reads the statistics row's UUT sample count.
            Func<int[]> ordinals = () => PointReading.GetList(r => r.nPointUID == point).OrderBy(r => r.nReadingOrdinal).Select(r => r.nReadingOrdinal ?? 0).ToArray();
            Func<int?> samples = () => PointStatistic.GetList(s => s.nPointUID == point).Single().nNumberOfSamplesUUT;

            // The description comes back JSON-encoded, with its quotes included.
            Assert.Equal("\"10 V DC\"", Controller<PointController>().GetPointDescription(point));
            // The value column of the readings grid edits PointReadings.nReading.
            var map = Newtonsoft.Json.Linq.JArray.Parse(Controller<PointController>().GetSqlMap("GetPointReadings", null));
            // The map is a JSON array of key/value entries, and the key "nreading" gives the grid
            // column name that edits nReading. That name is what validate and update take.
            string column = (string)map.Single(e => (string)e["key"] == "nreading")["value"];
            // "ten" is not a number, so validation answers INVALID_VALUE.
            Assert.Equal("INVALID_VALUE", ((bravator.Json.SimpleAjaxResult)Reply(Controller<PointController>().ValidatePointReadingData(column, "ten"))).message);
            // Updates reading first of this point in the mapped column, so first now holds 12.5
            // and the other reading still holds 10.02.
            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<PointController>().UpdatePointReadingData(point, column, "12.5", first))).success);
            Assert.Equal(12.5, PointReading.Retrieve(first).nReading);

            // A copy put in first moves the others down; the sample count follows the readings.
            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<PointController>().ClonePointReading(point, first, 1))).success);
            // Cloning first into ordinal 1 gives three readings numbered 1, 2 and 3, two of them
            // 12.5 (the copy and the moved original), and the sample count becomes 3.
            Assert.Equal(new[] { 1, 2, 3 }, ordinals());
            Assert.Equal(3, samples());
            Assert.Equal(2, PointReading.GetList(r => r.nPointUID == point && r.nReading == 12.5).Count());

            // Deleting one reading renumbers the remaining two as 1 and 2 and brings the sample
            // count back to 2.
            Assert.True(((bravator.Json.SimpleAjaxResult)Reply(Controller<PointController>().DeletePointReading(first))).success);
            Assert.Equal(new[] { 1, 2 }, ordinals());
            Assert.Equal(2, samples());
        }

        [Fact]
        public void TagMapsOfAWorkOrderShowWhichProceduresHaveMissingPortions()
        {
            // Key 900 is only used as a link here; no CallSheet row is inserted for it.
            decimal workOrder = 900;
            // attach stores a TagMap file named after the procedure, with tag 1 complete and tag 2
            // complete as given, and links it to the work order.
            Action<string, string> attach = (procedure, complete) => new CallSheetFile
            {
                nCallSheetUID = workOrder,
                nFileUID = new bravator.Models.File { cFileType = "TagMap", cFileName = procedure, lActive = 1, iFile = System.Text.Encoding.UTF8.GetBytes("<TagMap><Tag name=\"1\" complete=\"true\"/><Tag name=\"2\" complete=\"" + complete + "\"/></TagMap>") }.Insert()
            }.Insert();
            attach("VOLTS", "false");
            attach("AMPS", "true");

            // TagMaps is keyed by file name, so it holds both attached procedures.
            var model = (TagMapModel)((ViewResult)Controller<TagMapController>().ShowPartialProcedure(workOrder)).Model;
            Assert.Equal(new[] { "AMPS", "VOLTS" }, model.TagMaps.Keys.OrderBy(k => k));
            // success true means missing portions: VOLTS has tag 2 marked incomplete, while all of
            // AMPS is complete.
            Assert.True(((bravator.Json.SimpleAjaxResult)Controller<TagMapController>().HasMissingPortions(workOrder, "VOLTS").Data).success);
            Assert.False(((bravator.Json.SimpleAjaxResult)Controller<TagMapController>().HasMissingPortions(workOrder, "AMPS").Data).success);
            // A work order without a sectioned procedure has no tag map to show.
            Assert.ThrowsAny<Exception>(() => Controller<TagMapController>().ShowPartialProcedure(workOrder + 1));
        }

        [Fact]
        public void PressureResultsImportIsRefusedAndReportsItsFailure()
        {
            // A name containing "../" is refused by the name check; a plain name passes that
            // check, yet verification still answers with success false.
            Assert.Equal("INVALID_FILE_NAME_DETECTED", ((bravator.Json.SimpleAjaxResult)Controller<CompassController>().VerifyCompassImportFile("../results.txt", 900).Data).message);
            Assert.False(((bravator.Json.SimpleAjaxResult)Controller<CompassController>().VerifyCompassImportFile("results.txt", 900).Data).success);

            // CompassImport at once answers confirmation true; the outcome is read afterwards
            // through GetCurrentImportState.
            Assert.Equal(true, Member(Controller<CompassController>().CompassImport(Form("cFileName=results.txt&nCallSheetUID=900&utcOffsetInHours=0")).Data, "confirmation"));
            CompassImportState state = null;
            // Polls up to 50 times, sleeping 100 ms after each try, so about 5 seconds; ?. allows
            // a null reply while no state exists yet. If state is still null after that, the next
            // line throws and the test fails.
            for (int i = 0; i < 50 && state == null; i++, System.Threading.Thread.Sleep(100))
                state = (CompassImportState)Controller<CompassController>().GetCurrentImportState(900)?.Data;
            Assert.True(state.failed && state.finished);
        }

        [Fact]
        public void ProcedureIsClonedWithItsStandardsAndPartDefaults()
        {
            // The source procedure gets one standard of type 41 and one part default of part 42
            // with quantity 3.
            decimal source = decimal.Parse(((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Create(Form("cProcedureName=Source&lActive=1" + NoClones)))).message);
            new ProcedureStandard { nProcedureUID = source, nTypeUID = 41, lAlternate = 0 }.Insert();
            new ProcedurePartDefault { nProcedureUID = source, nPartUID = 42, nQuantity = 3 }.Insert();

            // The clone screen gets the copy's fields and its linked records packed in mNotes, and posts them back.
            var copy = (Procedure)((ViewResult)Controller<ProcedureController>().Clone(source, 0)).Model;
            Assert.Equal(-1, copy.nProcedureUID);
            var packed = copy.mNotes.Split(new[] { ")::(" }, StringSplitOptions.None);
            Assert.Contains("\"cProcedureName\":\"Source\"", packed[0]);
            // The pieces are URL-encoded because Form splits on '&' and '=' and then decodes each
            // value.
            var form = Form("cProcedureName=Copy&lActive=1&ExtendedData=&TypeProcedureDefaultsToClone=" + HttpUtility.UrlEncode(packed[2]) +
                "&ProcedureStandardsToClone=" + HttpUtility.UrlEncode(packed[3]) + "&ProcedurePartDefaultsToClone=" + HttpUtility.UrlEncode(packed[4]));
            decimal clone = decimal.Parse(((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().Clone(form))).message);

            // The clone has the source's standard type 41, reports that it has standard types, and
            // has the part default with quantity 3.
            Assert.Equal(new decimal?[] { 41 }, ((decimal?[])Reply(Controller<ProcedureController>().GetProcedureStandardTypes(clone))));
            Assert.Equal("true", ((bravator.Json.SimpleAjaxResult)Reply(Controller<ProcedureController>().HasProcedureStandardTypes(clone))).message);
            Assert.Equal(3, ProcedurePartDefault.GetList().Single(p => p.nProcedureUID == clone).nQuantity);
        }

        /// <summary>
        /// Reads the first page (start 0, 25 rows, ascending) of a named grid query for the token
        /// and returns one column as strings, with null read as "". The parameter context hides the
        /// field of the same name.
        /// </summary>
        static List<string> Rows(string context, string token, string column)
        {
            var page = GridHelper.GetJSONResults(GridHelper.GetContextQuery(context, "", null, token), 0, 25, null, context, null, null, false, "ASC");
            return page.records.Cast<Dictionary<string, object>>().Select(r => Convert.ToString(r[column])).ToList();
        }

        [Fact]
        public void CalibrationSoftwareSignsInAsARemoteSessionAndFindsATypesProceduresAndAnAssetsWorkOrders()
        {
            // Signing in from the calibration software redirects to Authentication/LogOn and marks
            // the current user as a remote instance.
            var signIn = (RedirectToRouteResult)Controller<MetCalController>().SignIn(null);
            Assert.Equal("LogOn", signIn.RouteValues["action"]);
            Assert.Equal("Authentication", signIn.RouteValues["controller"]);
            Assert.True(NorbetraUser.CurrentUser.IsRemoteInstance());

            decimal used = new Procedure { cProcedureName = "Type 61 procedure", lActive = 1 }.Insert();
            new Procedure { cProcedureName = "Other procedure", lActive = 1 }.Insert();
            new TypeProcedureDefault { nTypeUID = 61, nProcedureUID = used }.Insert();
            new CallSheet { cCallSheetNumber = "WO-62", nAssetUID = 62, nTypeUID = 61, nFacilityUID = 1, nProcedureUID = used }.Insert();
            // Token "61" lists only the procedure linked to type 61 through TypeProcedureDefault,
            // not "Other procedure"; token "62" lists the work orders of asset 62.
            Assert.Equal(new[] { "Type 61 procedure" }, Rows("GetTypeProcedures", "61", "cProcedureName"));
            Assert.Equal(new[] { "WO-62" }, Rows("GetAssetCallSheets", "62", "cCallSheetNumber"));
        }

        [Fact]
        public void ManualTemplateRowsAreListedInTheirOrder()
        {
            decimal template = new ManualTemplate { cTemplateName = "Caliper", lActive = 1 }.Insert();
            // The rows are inserted with ordinal 2 first, so the expected order shows that the
            // grid sorts them by ordinal.
            new ManualTemplateRow { nManualTemplateUID = template, nOrdinal = 2, cLabel = "150 mm", lActive = 1 }.Insert();
            new ManualTemplateRow { nManualTemplateUID = template, nOrdinal = 1, cLabel = "25 mm", lActive = 1 }.Insert();
            Assert.Contains("Caliper", Rows("FindManualTemplate", "", "cTemplateName"));
            Assert.Equal(new[] { "25 mm", "150 mm" }, Rows("GetManualTemplateRows", template.ToString(), "cLabel"));
        }

        // A reading saved on a less-than (greater-than) limit row measured from a reference passes at or below (at or
        // above) the row's upper (lower) limit.
        [Fact]
        public void ReadingOnALimitRowWithAReferenceIsCheckedAgainstItsLimit()
        {
            // The work order is made on a new asset so its results belong to this test alone.
            decimal workOrder = new CallSheet { cCallSheetNumber = "WO-MT", nFacilityUID = 1, nAssetUID = new Asset { cID = "MT-1", nFacilityUID = 1 }.Insert() }.Insert();
            // Both rows have nominal 10, reference nominal 10 and resolution 1, and differ only in
            // row type.
            decimal below = new ManualTemplateRow { nRowType = (int)t_RowType.LessThanLimitRef, nOrdinal = 1, nResolution = 1, cNominal = "10", cRefNominal = "10", lActive = 1 }.Insert();
            decimal above = new ManualTemplateRow { nRowType = (int)t_RowType.GreaterThanLimitRef, nOrdinal = 2, nResolution = 1, cNominal = "10", cRefNominal = "10", lActive = 1 }.Insert();
            string error;
            using (var db = new NorbetraWebDataContext())
            {
                // A null last argument makes a new result, whose key is returned; the reading 10.2
                // lies at or below the upper limit 10.5.
                decimal result = ManualTemplateHelper.SetReading(db, below, workOrder, 0, "10.2", 10, 10, 9999, 10.5, 0, null, out error);
                Assert.Equal("Pass", ManualTemplateHelper.GetPassFailStatus(db, below, result));
                // Passing result saves this reading into the same result; 10.2 lies at or above
                // the lower limit 9.5.
                result = ManualTemplateHelper.SetReading(db, above, workOrder, 0, "10.2", 10, 10, 9.5, -9999, 0, result, out error);
                Assert.Equal("Pass", ManualTemplateHelper.GetPassFailStatus(db, above, result));
            }
        }

        // A checkbox row's reading reads back as saved: 0 unchecked, 1 checked.
        [Fact]
        public void CheckboxReadingReadsBackAsSaved()
        {
            decimal workOrder = new CallSheet { cCallSheetNumber = "WO-CB", nFacilityUID = 1, nAssetUID = new Asset { cID = "CB-1", nFacilityUID = 1 }.Insert() }.Insert();
            decimal row = new ManualTemplateRow { nRowType = (int)t_RowType.Checkbox, nOrdinal = 1, lActive = 1 }.Insert();
            string error;
            decimal? reference, nominal;
            using (var db = new NorbetraWebDataContext())
            {
                // The first save makes a new result; the second passes result, so "1" replaces "0"
                // in that same result.
                decimal result = ManualTemplateHelper.SetReading(db, row, workOrder, 0, "0", null, null, 9999, -9999, 0, null, out error);
                Assert.Equal("0", ManualTemplateHelper.GetReading(db, row, result, out reference, out nominal));
                ManualTemplateHelper.SetReading(db, row, workOrder, 0, "1", null, null, 9999, -9999, 0, result, out error);
                Assert.Equal("1", ManualTemplateHelper.GetReading(db, row, result, out reference, out nominal));
            }
        }

        // The step wizard gives the same limits on a server whose culture writes decimals with a comma.
        [Fact]
        public void WizardStepLimitsAreTheSameUnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // German formats decimals with a comma, so any parsing that depends on the culture
            // would read the limits differently.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Exactly one step is expected, and the ',' passed in sets the separator the
                // helper is given.
                var step = ManualTemplateHelper.GenerateWizardSteps(10, 10, 1, 1, 2, 1, false, null, false, false, null, false, 0, ',').Single();
                Assert.Equal(9.9, step.nLowerLimit);
                Assert.Equal(10.1, step.nUpperLimit);
            }
            finally
            {
                // Restored in finally so later tests on this thread keep the culture they started
                // with.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
