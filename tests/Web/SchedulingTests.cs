/*
 * Drives the scheduling controllers from inside a signed-in request, through the SignedInRequest
 * helpers (Post for form posts, Posting for a ready controller, Reply to read a JSON reply).
 * Records are made either by posting to a controller or by inserting a model directly. Results are
 * read back from the grid context queries through Grid, from JSON replies, or by retrieving the
 * model. Tests that change system defaults restore them in a finally block, since later tests read
 * the same defaults. One test listens as a minimal SMTP server on a loopback port to capture the
 * mail the escalation sends.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // The scheduling half of the work-order area through its controllers against the stand-in: technician assignment,
    // my work, job numbers, tool assignments, the calendar and system events, recall escalation, alerts and the
    // recall list. Work orders are made with their model here (their screens are the other half's). The actions that
    // build an Ext grid (HtmlGridHelper.RenderGrid) need the web host's application path: their grids are read here
    // through the grid context's own query with the filter and tokens the action gives it (and walked in the browser).
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class SchedulingTests
    {
        /// <summary>
        /// Passes "TechAssign" to SignedInRequest.SignedIn for every test here. The body and its
        /// assertions run inside that call, so a failed assertion surfaces from it.
        /// </summary>
        static void SignedIn(Action test) { SignedInRequest.SignedIn(test, "TechAssign"); }

        // The rows of a grid context, with the filter (DataFilters) and tokens its action gives it.
        static List<Dictionary<string, object>> Grid(string context, DataFilter[] filter, params string[] tokens)
        {
            // A null filter becomes an empty string rather than the JSON "null". Ignoring nulls
            // leaves DataFilter members that were never set out of the JSON: a filter with only
            // Column, Operation and Value serializes without Group or Conjunction.
            string sql = GridHelper.GetContextQuery(context, filter == null ? "" : JsonConvert.SerializeObject(filter, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), null, tokens);
            // Reads at most the first 1000 rows, so a context that returns more is cut short here.
            return GridHelper.GetJSONResults(sql, 0, 1000, null, context).records.Cast<Dictionary<string, object>>().ToList();
        }

        static decimal NewAsset(string barcode, string more = "")
        {
            // `more` is written right after "AssetServicesToClone=", so it can carry further
            // fields. For example, "&cPhysicalLocation=Shelf A" leaves AssetServicesToClone empty
            // and adds a location. The barcode is not URL-encoded, so it must be form-safe.
            string form = "cBarcode=" + barcode + "&nFacilityUID=1&nTypeUID=1&AssetServicesToClone=" + more;
            return (decimal)Reply(Post<AssetController>(form, (c, f) => c.Create(f)))["mainkey"];
        }

        static decimal NewWorkOrder(string number)
        {
            // Each work order gets its own new asset, barcoded "WO-" plus its number ("TA-1" gets
            // "WO-TA-1"). Flags use -1 for true and 0 for false, as they do throughout these
            // tests.
            return new CallSheet { cCallSheetNumber = number, nAssetUID = NewAsset("WO-" + number), nFacilityUID = 1, nTypeUID = 1, lClosed = 0, lActive = -1 }.Insert();
        }

        [Fact]
        public void WorkOrdersAreAssignedToATechnicianAndUnassigned()
        {
            SignedIn(() =>
            {
                // A new technician is used so that the assigned count checked below starts from
                // zero.
                decimal tech = new User { cUsername = "tech-ta", cPassword = "x", cFirstName = "Tess", cLastName = "Tech", lActive = -1 }.Insert();
                decimal first = NewWorkOrder("TA-1"), second = NewWorkOrder("TA-2");
                Posting<TechAssignController>().AssignWorkOrder(first, tech);
                Posting<TechAssignController>().AssignWorkOrder(second, tech);

                // The tokens are the technician's UID, then an empty second token.
                var assigned = Grid("FillTechCallsheets", null, tech.ToString(), "");
                // The numbers are sorted so the check does not depend on the order the grid
                // returns.
                Assert.Equal(new[] { "TA-1", "TA-2" }, assigned.Select(r => (string)r["cCallSheetNumber"]).OrderBy(n => n));
                // FillgrdTechs counts each technician's assigned work orders in nAssigned: both
                // assignments above give 2.
                Assert.Contains(Grid("FillgrdTechs", null, ""), r => Convert.ToDecimal(r["UID"]) == tech && Convert.ToInt32(r["nAssigned"]) == 2);

                // Keeping only the first gives the second back to no one.
                Posting<TechAssignController>().AssignCallSheets(new[] { first }, tech);
                // AssignCallSheets replaces the technician's whole set rather than adding to it,
                // so only "TA-1" is left.
                Assert.Single(Grid("FillTechCallsheets", null, tech.ToString(), ""));
                Assert.Null(CallSheet.Retrieve(second).nAssignedTechUID);
                Assert.Contains(Grid("UnassignedCallSheets", null), r => "TA-2".Equals(r["cCallSheetNumber"]));
            });
        }

        [Fact]
        public void MyWorkShowsMyWorkOrdersAndTheLaborOfTheDatesChosen()
        {
            SignedIn(() =>
            {
                decimal tech = new User { cUsername = "tech-mw", cPassword = "x", lActive = -1 }.Insert();
                decimal order = NewWorkOrder("MW-1");
                Posting<TechAssignController>().AssignWorkOrder(order, tech);
                // Two labor entries, one in March and one in May. Only the March one falls in the
                // range filtered below.
                new Labor { nUserUID = tech, nCallSheetUID = order, tStartTime = new DateTime(2026, 3, 10, 9, 0, 0), nDuration = 2, lActive = -1 }.Insert();
                new Labor { nUserUID = tech, nCallSheetUID = order, tStartTime = new DateTime(2026, 5, 10, 9, 0, 0), nDuration = 3, lActive = -1 }.Insert();

                Assert.Equal("MW-1", (string)Grid("FillTechCallsheets", null, tech.ToString(), "").Single()["cCallSheetNumber"]);
                // The labor grid is filtered as RetrieveWorkGrid does it: dates written in the default (m/d/y) culture.
                var culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                // Both bounds are strict and written in en-US form, e.g. "3/1/2026 12:00:00 AM".
                // The 10 March entry (2 hours) is inside them; the 10 May entry (3 hours) is not.
                // Here the technician is the second token, unlike FillTechCallsheets.
                var march = Grid("FillgrdLabor", new[] { new DataFilter { Column = "tStartTime", Operation = ">", Value = new DateTime(2026, 3, 1).ToString(culture) },
                    new DataFilter { Column = "tStartTime", Operation = "<", Value = new DateTime(2026, 3, 31).ToString(culture) } }, "", tech.ToString());
                Assert.Equal(2m, Convert.ToDecimal(march.Single()["nDuration"]));

                // An end before the start is refused.
                var wrong = JObject.Parse(Posting<MyWorkController>().RetrieveWorkGrid(tech, new DateTime(2026, 3, 31), new DateTime(2026, 3, 1)));
                // An end date of 1 March after a start of 31 March comes back as a failed reply
                // rather than an empty grid.
                Assert.False((bool)wrong["success"]);
            });
        }

        [Fact]
        public void JobNumbersAreCreatedEditedListedAndDeletedAndNeedTheirNumber()
        {
            SignedIn(() =>
            {
                // Id -1 creates a new record, and the reply carries its key in "id". Passing that
                // key to Edit updates the record instead.
                var made = Reply(Post<JobNumberController>("cJobOrderNumber=JN-1&nFundingAuthorityUID=1&lActive=-1", (c, f) => c.Edit(-1, f)));
                decimal id = (decimal)made["id"];
                Post<JobNumberController>("cJobOrderNumber=JN-2&nFundingAuthorityUID=1&lActive=-1", (c, f) => c.Edit(-1, f));
                Assert.True((bool)Reply(Post<JobNumberController>("cJobOrderNumber=JN-1b&nFundingAuthorityUID=1&lActive=-1", (c, f) => c.Edit(id, f)))["success"]);
                Assert.Equal("JN-1b", JobNumber.Retrieve(id).cJobOrderNumber);

                // Sorted descending by number, "JN-2" comes before "JN-1b" because '2' sorts after
                // '1'.
                var listed = Reply(Posting<JobNumberController>().ListData(filterColumn: "cJobOrderNumber", filterValue: "JN-", sortColumn: "cJobOrderNumber", sortDirection: "desc"));
                Assert.Equal(new[] { "JN-2", "JN-1b" }, listed["Rows"].Select(r => (string)r["cJobOrderNumber"]));
                Assert.True((bool)Reply(Posting<JobNumberController>().Delete(id))["success"]);

                // An empty number is answered with a validation error that names the
                // cJobOrderNumber field.
                var empty = Reply(Post<JobNumberController>("cJobOrderNumber=&nFundingAuthorityUID=1&lActive=-1", (c, f) => c.Edit(-1, f)));
                Assert.Contains(empty["errors"], e => (string)e["id"] == "cJobOrderNumber");
            });
        }

        [Fact]
        public void ToolsAreLentTakenBackAndALentToolIsNotLentAgain()
        {
            SignedIn(() =>
            {
                decimal asset = NewAsset("TOOL-1");
                // The assignment is inserted with no return date, so the tool counts as out on
                // loan.
                decimal lent = new ToolAssignment { nAssetUID = asset, nContactUID = 1, cAssignmentNumber = "TL-1", cAssignedLocation = "Bench", tLoanDate = DateTime.UtcNow, lActive = -1 }.Insert();
                // ValidateAsset refuses an asset whose assignment has not been returned.
                Assert.False((bool)Reply(Posting<ToolAssignmentController>().ValidateAsset(asset))["success"]);
                // RetrieveRange takes assignment keys and fills ToolAssignmentGrid with the
                // asset's barcode joined in.
                var range = JObject.Parse(Posting<ToolAssignmentController>().RetrieveRange(new[] { lent }.ToList()));
                Assert.Equal("TOOL-1", (string)range["ToolAssignmentGrid"][0]["cBarcode"]);

                var back = ToolAssignment.Retrieve(lent);
                back.tReturnDate = DateTime.Now;
                // Saving the assignment with a return date takes the tool back. After that it can
                // be lent again, and the asset's cAssignedGroup is cleared to "".
                Assert.True((bool)Reply(Posting<ToolAssignmentController>().Edit(new[] { back }.ToList(), true, new FormCollection()))["success"]);
                Assert.NotNull(ToolAssignment.Retrieve(lent).tReturnDate);
                Assert.True((bool)Reply(Posting<ToolAssignmentController>().ValidateAsset(asset))["success"]);
                Assert.Equal("", Asset.Retrieve(asset).cAssignedGroup);

                Assert.True((bool)Reply(Posting<ToolAssignmentController>().Delete(lent))["success"]);
            });
        }

        [Fact]
        public void CalendarTasksOfAMonthAreListedAndDeleted()
        {
            SignedIn(() =>
            {
                // Create replies with the new task's key in "CalendarID". The second task is
                // posted through New and falls in March.
                var made = Reply(Post<CalendarController>("cTaskSubject=Cal audit&tTaskDueDate=2031-02-10&lActive=-1", (c, f) => c.Create(f)));
                Post<CalendarController>("cTaskSubject=Cal review&tTaskDueDate=2031-03-05&lActive=-1", (c, f) => c.New(f));
                decimal id = (decimal)made["CalendarID"];

                // The month's tasks as GetTasks filters them.
                var february = Grid("FillGrdCalendarTasks", new[] { new DataFilter { Column = "tTaskDueDate", Operation = ">=", Value = "2031-02-01" },
                    new DataFilter { Column = "tTaskDueDate", Operation = "<=", Value = "2031-03-01" } }, "1=1");
                // The month runs from 1 February through 1 March inclusive. Only the 10 February
                // task is inside it; the one due on 5 March is not.
                Assert.Equal("Cal audit", (string)february.Single()["cTaskSubject"]);
                Assert.True((bool)Reply(Posting<CalendarController>().Delete(id))["success"]);
            });
        }

        [Fact]
        public void ASystemEventIsShownOnceToEachSession()
        {
            SignedIn(() =>
            {
                // Application state outlives a single test, so an event left by an earlier run
                // would otherwise change the count.
                HttpContext.Current.Application.Remove("systemEvent");
                Posting<EventController>().AddSystemEvent("back at noon");
                // The first read in a session returns the event; a second read in the same session
                // returns none.
                Assert.Equal(1, (int)Reply(Posting<EventController>().GetSystemEvents())["count"]);
                Assert.Equal(0, (int)Reply(Posting<EventController>().GetSystemEvents())["count"]);
            });
        }

        [Fact]
        public void EscalationNeedsTheMailSettingsAndWritesToItsGroupsContacts()
        {
            SignedIn(() =>
            {
                // This needs the mail defaults unset. The summary-mail test below puts them back
                // to empty in its finally block for that reason.
                var missing = Reply(Posting<EscalationController>().CheckSystemDefaults());
                Assert.False((bool)missing["success"]);
                Assert.Contains("Alerts.Smtp.Host", (string)missing["message"]);
                // The message opens with a fixed sentence and then names each missing default.
                Assert.StartsWith("These system defaults are not set", (string)missing["message"]);

                decimal contact = new Contact { cFirstName = "Esc", cLastName = "Alation", cEmail1 = "esc@example.com", cEmail2 = "esc@example.com", lActive = -1 }.Insert();
                // Links the contact to facility 1 under group "ESC", with start and end offsets
                // and recall enabled.
                new FacilityContactLink { nFacilityUID = 1, nContactUID = contact, cGroup = "ESC", nStartOffset = 30, nEndOffset = 10, lEnableRecall = -1, lActive = -1 }.Insert();
                // The contacts Process writes to: those of the group, with their offsets as whole numbers.
                var contacts = GridHelper.GetJSONResults("GetEscalationContacts", JsonConvert.SerializeObject(new[] { new DataFilter { Column = "ec.cGroup", Operation = "=", Value = "ESC" } }), 0, int.MaxValue, null, "");
                // Exactly one contact belongs to the "ESC" group.
                var row = (Dictionary<string, object>)contacts.records.Single();
                Assert.Equal(contact, (decimal)row["nContactUID"]);
                // The offset comes back as an int, so it can be cast without converting.
                Assert.Equal(30, (int)row["nStartOffset"]);
                // A summary names the facility's contacts ([Use]) from the context that "Escalation - Summarize Message" names.
                var uses = GridHelper.GetJSONResults("EscalationSummaryContacts", "", 0, int.MaxValue, null, "1").records;
                // The [Use] column joins the contact's first and last names with a space.
                Assert.Contains(uses, r => (string)((Dictionary<string, object>)r)["Use"] == "Esc Alation");
            });
        }

        // A summary mail (as Send writes it to an SMTP server) gives the facility's past-due and coming-due counts once each.
        [Fact]
        public void EscalationSummaryMailGivesEachCountOnce()
        {
            // Port 0 lets the system pick a free port. The settings below read the chosen port
            // back from LocalEndpoint.
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            var mail = System.Threading.Tasks.Task.Run(() =>
            {
                // Serves only the first connection, so all of the mail must come over one SMTP
                // session.
                using (var client = server.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream()))
                using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    var body = new System.Text.StringBuilder();
                    writer.WriteLine("220 test");
                    // Every command line except DATA and QUIT is answered "250 ok". QUIT, or a
                    // closed stream, ends the loop before any 250, and "221 bye" follows.
                    for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                    {
                        // After DATA, lines are gathered into the body until the lone "." that
                        // ends the message. The "250 ok" that follows then acknowledges the
                        // message.
                        if (line.StartsWith("DATA")) { writer.WriteLine("354 go"); for (string l; (l = reader.ReadLine()) != null && l != ".";) body.AppendLine(l); }
                        writer.WriteLine("250 ok");
                    }
                    writer.WriteLine("221 bye");
                    return body.ToString();
                }
            });
            // These five defaults point the mail at the listener, name EscalationSummaryContacts
            // as the summary context, and set the past-due label.
            var settings = new Dictionary<string, string> { { "Alerts.Smtp.Host", "127.0.0.1" }, { "Alerts.Smtp.Port", ((System.Net.IPEndPoint)server.LocalEndpoint).Port.ToString() },
                { "Alerts.Email.FromAddress", "lab@example.com" }, { "Escalation - Summarize Message", "EscalationSummaryContacts" }, { "Escalation - Summarize, separate past due", "Past due" } };
            SignedIn(() =>
            {
                try
                {
                    foreach (var s in settings) SetDefault(s.Key, s.Value);
                    decimal contact = new Contact { cFirstName = "Esc", cLastName = "Summary", cEmail1 = "sum@example.com", cEmail2 = "sum@example.com", lActive = -1 }.Insert();
                    new FacilityContactLink { nFacilityUID = 1, nContactUID = contact, cGroup = "ESC-SUM", nStartOffset = 30, nEndOffset = 10, lEnableRecall = -1, lActive = -1 }.Insert();
                    // Only a service type flagged as recalled gives the due services that the
                    // escalation reports.
                    decimal recalled = new ServiceType { cServiceName = "Esc recall", cServiceType = "Esc", lRecalled = -1, lActive = -1 }.Insert();
                    // Measured from the run date of 10 March 2037, the 5 March service is past due
                    // and the 15 March one is coming due.
                    new AssetService { nAssetUID = NewAsset("ESC-1"), nServiceTypeUID = recalled, tNextMaintDate = new DateTime(2037, 3, 5), lActive = -1 }.Insert();
                    new AssetService { nAssetUID = NewAsset("ESC-2"), nServiceTypeUID = recalled, tNextMaintDate = new DateTime(2037, 3, 15), lActive = -1 }.Insert();

                    Posting<EscalationController>().Process(new DateTime(2037, 3, 10), "ESC-SUM");
                    // Wait returns false after 10 seconds without mail, which fails the test
                    // rather than hanging it.
                    Assert.True(mail.Wait(10000));
                    // Each count appears once, so the phrase "due between" occurs twice in the
                    // body.
                    Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(mail.Result, "due between").Count);
                }
                finally
                {
                    server.Stop();
                    // The summarize-message default goes back to "(none)"; every other default
                    // goes back to an empty string.
                    foreach (var s in settings) SetDefault(s.Key, s.Key.EndsWith("Message") ? "(none)" : "");
                }
            });
        }

        [Fact]
        public void AlertsKeepOneRecipientPerContactAndTheirSchedules()
        {
            SignedIn(() =>
            {
                // Edit with id 0 creates the alert, and the reply's message is its new key as
                // text.
                var saved = Reply(Post<AlertingController>("cAlertName=Al-1&cReportName=Al.rpt&nAlertParameterSheetUID=1&cEmailSubject=s&cEmailBody=b&lActive=-1", (c, f) => c.Edit(0, f)));
                decimal alert = decimal.Parse((string)saved["message"]);
                decimal contact = new Contact { cFirstName = "Al", cLastName = "Ert", cEmail2 = "al@example.com", lActive = -1 }.Insert();

                // The same contact is sent twice in one call and once more in another call. The
                // check below shows only one recipient that is not deleted.
                Posting<AlertingController>().AddRecipient(alert, new[] { contact, contact });
                Posting<AlertingController>().AddRecipient(alert, new[] { contact });
                Assert.Single(AlertRecipient.GetList(r => r.nAlertUID == alert && r.lDeleted == 0));

                var schedule = Reply(Post<AlertingController>("nAlertUID=" + alert + "&nIntervalType=Daily&tDeliveryTime=2030-01-01 08:00&lActive=-1", (c, f) => c.EditSchedule(0, f)));
                var evt = AlertEvent.Retrieve(decimal.Parse((string)schedule["message"]));
                // The next run time is checked only against the present hour, not against the
                // delivery time that was posted.
                Assert.True(evt.tNextRunTime > DateTime.UtcNow.AddHours(-1));

                Assert.True((bool)Reply(Posting<AlertingController>().Delete(alert))["success"]);
                // Once deleted, the alert is gone from the FindAlerts grid.
                Assert.DoesNotContain(Grid("FindAlerts", null), r => (decimal)r["UID"] == alert);
            });
        }

        // A copy of an alert (Clone, then its form posted back with the "…ToClone" fields) takes over the values its
        // report runs with, one holding a "|" too.
        [Fact]
        public void ClonedAlertTakesOverItsReportValues()
        {
            SignedIn(() =>
            {
                // Sheet 0 makes a new parameter sheet, and every other form field becomes a
                // parameter. The value "Main | Annex" is URL-encoded because it holds spaces and a
                // "|".
                decimal sheet = decimal.Parse((string)Reply(Post<AlertingController>("nAlertParameterSheetUID=0&cDescription=Sheet&Labs=" + HttpUtility.UrlEncode("Main | Annex") + "&Shift=Day", (c, f) => c.GetParameters(0, f)))["message"]);
                var saved = Reply(Post<AlertingController>("cAlertName=Al-C&cReportName=Al.rpt&nAlertParameterSheetUID=" + sheet + "&cEmailSubject=s&cEmailBody=b&lActive=-1", (c, f) => c.Edit(0, f)));
                decimal alert = decimal.Parse((string)saved["message"]);

                // Clone returns a view whose model carries four parts in cEmailBody, separated by
                // ")::(". The first part holds the sheet key; the other three are the events,
                // parameters and recipients that go back as the three …ToClone fields.
                string[] packed = ((Alert)((ViewResult)Posting<AlertingController>().Clone(alert, 0)).Model).cEmailBody.Split(new[] { ")::(" }, StringSplitOptions.None);
                // Takes the digits after "nAlertParameterSheetUID": in the first part.
                string copySheet = System.Text.RegularExpressions.Regex.Match(packed[0], "\"nAlertParameterSheetUID\":\\s*(\\d+)").Groups[1].Value;
                var copy = Reply(Post<AlertingController>("cAlertName=Al-C2&cReportName=Al.rpt&nAlertParameterSheetUID=" + copySheet + "&cEmailSubject=s&cEmailBody=b&lActive=-1" +
                    "&AlertEventsToClone=" + HttpUtility.UrlEncode(packed[1]) + "&AlertParametersToClone=" + HttpUtility.UrlEncode(packed[2]) + "&AlertRecipientsToClone=" + HttpUtility.UrlEncode(packed[3]), (c, f) => c.Clone(f)));
                Assert.True((bool)copy["success"]);
                decimal copied = decimal.Parse((string)copy["message"]);
                // Sorting makes the comparison independent of the order in which the parameters
                // are stored.
                Assert.Equal(new[] { "Labs=Main | Annex", "Shift=Day" }, AlertParameter.GetList(p => p.nAlertUID == copied).Select(p => p.cName + "=" + p.cValue).OrderBy(s => s));
            });
        }

        // A monthly schedule on the 31st runs on the last day of a shorter month.
        [Fact]
        public void AMonthlyScheduleOnThe31stIsSaved()
        {
            SignedIn(() =>
            {
                decimal alert = decimal.Parse((string)Reply(Post<AlertingController>("cAlertName=Al-31&cReportName=Al.rpt&nAlertParameterSheetUID=1&cEmailSubject=s&cEmailBody=b&lActive=-1", (c, f) => c.Edit(0, f)))["message"]);
                // Interval target 31 with a monthly interval is accepted, and a next run time is
                // set.
                var schedule = Reply(Post<AlertingController>("nAlertUID=" + alert + "&nIntervalType=Monthly&nIntervalTarget=31&tDeliveryTime=2030-01-01 08:00&lActive=-1", (c, f) => c.EditSchedule(0, f)));
                Assert.True((bool)schedule["success"]);
                Assert.True(AlertEvent.Retrieve(decimal.Parse((string)schedule["message"])).tNextRunTime > DateTime.UtcNow.AddHours(-1));
            });
        }

        // Deleting one of two alerts that share a parameter sheet leaves the sheet's parameters to the other.
        [Fact]
        public void DeletingAnAlertKeepsTheParametersOfASheetAnotherAlertShares()
        {
            SignedIn(() =>
            {
                decimal sheet = decimal.Parse((string)Reply(Post<AlertingController>("nAlertParameterSheetUID=0&cDescription=Shared&Lab=Main", (c, f) => c.GetParameters(0, f)))["message"]);
                // Both alerts are saved on the same sheet, made with one "Lab" parameter.
                Func<string, decimal> alert = name => decimal.Parse((string)Reply(Post<AlertingController>("cAlertName=" + name + "&cReportName=Al.rpt&nAlertParameterSheetUID=" + sheet + "&cEmailSubject=s&cEmailBody=b&lActive=-1", (c, f) => c.Edit(0, f)))["message"]);
                decimal first = alert("Shared-1");
                alert("Shared-2");

                Assert.True((bool)Reply(Posting<AlertingController>().Delete(first))["success"]);
                // The sheet's "Lab" parameter survives the delete, still holding "Main".
                Assert.Equal("Main", AlertParameter.GetList(p => p.nAlertParameterSheetUID == sheet && p.cName == "Lab").Single().cValue);
            });
        }

        // A report's parameter values go on a new sheet before any alert has them; posting a name again overwrites it.
        [Fact]
        public void ReportParametersAreKeptOnTheirSheetOncePerName()
        {
            SignedIn(() =>
            {
                var made = Reply(Post<AlertingController>("nAlertParameterSheetUID=0&cDescription=Sheet&Lab=Main", (c, f) => c.GetParameters(0, f)));
                decimal sheet = decimal.Parse((string)made["message"]);
                // Posting the same sheet key again with "Lab" changes the existing parameter;
                // Single below shows no second row was added.
                Post<AlertingController>("nAlertParameterSheetUID=" + sheet + "&Lab=Second", (c, f) => c.GetParameters(0, f));
                var lab = AlertParameter.GetList(p => p.nAlertParameterSheetUID == sheet && p.cName == "Lab").Single();
                Assert.Equal("Second", lab.cValue);
                // No alert owns the sheet yet, so the parameter's alert key stays 0.
                Assert.Equal(0m, lab.nAlertUID);
            });
        }

        // The tool room printout (the system report ToolRoom) lists the chosen assignments.
        [Fact]
        public void ToolRoomPrintsTheChosenAssignments()
        {
            SignedIn(() =>
            {
                // Select is lazy: the assets and assignments are created only when ToArray
                // enumerates it below, and only once.
                var lent = new[] { "TOOL-P1", "TOOL-P2" }.Select(b => new ToolAssignment { nAssetUID = NewAsset(b), nContactUID = 1, cAssignmentNumber = b, tLoanDate = DateTime.UtcNow, lActive = -1 }.Insert());
                Posting<ToolAssignmentController>().Print(lent.ToArray());
                // The printed output names the report's table and its row count, 2 for the two
                // chosen assignments.
                Assert.Contains("Table ToolRoom, rows: 2", Printed());
            });
        }

        // The recall printout prints the report its default names (none at first: the code's message), with the lab and order.
        [Fact]
        public void RecallPrintsTheReportItsDefaultNames()
        {
            // Each run gets its own folder, with an empty file standing where the report is looked
            // for.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "recall-" + Guid.NewGuid().ToString("N"))).FullName;
            System.IO.File.WriteAllText(Path.Combine(folder, "Recall list.rpt"), "");
            SignedIn(() =>
            {
                Func<string> print = () => { Posting<RecallController>().Print(new DateTime(2033, 6, 1), new DateTime(2033, 6, 30), null, true, true, null, false, null, "", 0, 0, "", "By due date", "North"); return Printed(); };
                // With no report default set, printing throws with the report-not-found message.
                Assert.Equal("COULD_NOT_LOCATE_THE_CRYSTAL_REPORT", Assert.ThrowsAny<Exception>(() => print()).Message);
                SetDefault("Reports - Default Reports directory", folder);
                SetDefault("Recall - No group", "Recall list.rpt");
                try
                {
                    string page = print();
                    // The lab and sort order passed to Print appear as report parameters.
                    Assert.Contains("Lab = North", page);
                    Assert.Contains("Sort = By due date", page);
                    Assert.Contains("Table Recall list, rows: ", page);
                }
                finally
                {
                    // The defaults are cleared and the folder removed even when an assertion
                    // fails.
                    SetDefault("Reports - Default Reports directory", "");
                    SetDefault("Recall - No group", "");
                    Directory.Delete(folder, true);
                }
            });
        }

        [Fact]
        public void RecallListsTheServicesDueOfAnOwnerAndItsChildren()
        {
            SignedIn(() =>
            {
                // A child facility under facility 1. The second asset is moved into it, so it is
                // reached only through IsRelated.
                decimal child = new Facility { cFacilityName = "Recall child", nParentFacilityUID = 1, lActive = -1 }.Insert();
                decimal recalled = new ServiceType { cServiceName = "Rc recall", cServiceType = "Rc", lRecalled = -1, lActive = -1 }.Insert();
                decimal near = NewAsset("RC-1", "&cPhysicalLocation=Shelf A"), far = NewAsset("RC-2");
                Asset moved = Asset.Retrieve(far);
                moved.nFacilityUID = child;
                moved.Update();
                new AssetService { nAssetUID = near, nServiceTypeUID = recalled, tNextMaintDate = new DateTime(2033, 6, 10), lActive = -1 }.Insert();
                new AssetService { nAssetUID = far, nServiceTypeUID = recalled, tNextMaintDate = new DateTime(2033, 6, 20), lActive = -1 }.Insert();
                // Due in January 2034, outside June, so it is not listed even with the children
                // included.
                new AssetService { nAssetUID = far, nServiceTypeUID = recalled, tNextMaintDate = new DateTime(2034, 1, 1), lActive = -1 }.Insert();

                // As Recall/Filter asks for one owner's services due in June 2033, with or without its children.
                Func<bool, List<Dictionary<string, object>>> due = children => Grid("FillGrdRecallCustomers", new[] {
                    new DataFilter { Column = "tNextMaintDate", Operation = "<=", Value = "2033/06/30 00:00:00" },
                    new DataFilter { Column = "tNextMaintDate", Operation = ">=", Value = "2033/06/01 00:00:00" },
                    children ? new DataFilter { Group = new List<DataFilter> { new DataFilter { Column = "nFacilityUID", Operation = "=", Value = "1" },
                        new DataFilter { Column = "dbo.IsRelated", Operation = "ISRELATED", Conjunction = "OR", Value = "1,nFacilityUID,0" } } }
                    : new DataFilter { Column = "nFacilityUID", Operation = "=", Value = "1" } }, "", " ORDER BY tNextMaintDate, cID");
                // Without the children, only the asset in facility 1 itself has a service due in
                // June.
                Assert.Equal(new[] { "RC-1" }, due(false).Select(r => (string)r["cBarcode"]));
                // The " ORDER BY tNextMaintDate, cID" token puts 10 June (RC-1) before 20 June
                // (RC-2).
                Assert.Equal(new[] { "RC-1", "RC-2" }, due(true).Select(r => (string)r["cBarcode"]));

                // The location posted with RC-1 is offered for facility 1.
                Assert.Contains("Shelf A", Posting<RecallController>().GetLocations(1, null));
            });
        }
    }
}
