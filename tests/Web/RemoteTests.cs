/*
 * Exercises the remote controller end to end against a SQL Server database: its generic record
 * API, the mobile licence seat being reserved and given back, and a check-in that merges a
 * laptop's database backup. Each action runs through Call, which builds a fresh HttpContext with
 * an in-process session, can sign in user 1 at facility 1, and sets HttpContext.Current only for
 * that call. Sql runs one parameterised scalar statement on a chosen database, to seed rows, take
 * and restore backups and check results. Check-in finishes on a worker, so Wait polls its state
 * until it turns nonzero.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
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
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // Area 8's jobs through their controllers against the SQL Server stand-in: the remote API the calibration software
    // and the mobile tool call, handing out the tool under the mobile licence, a check-out's abort, and a check-in.
    // (Building the tool's shell needs the web host's ~/bin: that is run in the browser, and the tool under Xvfb.)
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class RemoteTests
    {
        // One request of the signed-in administrator (or, for /Remote/, of the anonymous tool) with the posted form.
        static T Call<TController, T>(Func<TController, T> action, string form = "", bool signedIn = true) where TController : Controller, new()
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/" + typeof(TController).Name.Replace("Controller", ""), ""), new HttpResponse(TextWriter.Null));
            // A 20-minute in-process session is attached even for anonymous calls, so code reading
            // Session finds a store.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Controller and helper code that reads HttpContext.Current sees this request only
            // while the action runs; finally clears it so a later test cannot pick it up.
            HttpContext.Current = context;
            if (signedIn)
            {
                // The session user is built from just an id of 1 and a username, not loaded from
                // the database.
                var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
                user.SetActiveFacility(1);
                context.Session["user"] = user;
            }
            try
            {
                // The same parsed form becomes the value provider, so any binding the action does
                // from it reads these fields; the FormCollection some actions take as an argument
                // is built separately by Form.
                var controller = new TController { ValueProvider = new FormCollection(HttpUtility.ParseQueryString(form)) };
                controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
                return action(controller);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>
        /// Parses "a=1&amp;b=2" into the FormCollection passed to actions as their explicit form
        /// argument.
        /// </summary>
        static FormCollection Form(string form) { return new FormCollection(HttpUtility.ParseQueryString(form)); }

        static string Connection(string database = "MetTrack")
        {
            // Only the initial catalog changes, so MetTrack and the temporary A8Laptop database
            // are reached on the same server with the same credentials.
            return new SqlConnectionStringBuilder(System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString) { InitialCatalog = database }.ToString();
        }

        static object Sql(string sql, string database = "MetTrack", params object[] values)
        {
            using (var connection = new SqlConnection(Connection(database)))
            using (var command = new SqlCommand(sql, connection))
            {
                // Values bind positionally as @p0, @p1, and so on, and a null becomes DBNull.
                // Because database precedes params, callers that pass values must name the
                // database first.
                command.Parameters.AddRange(values.Select((v, i) => new SqlParameter("@p" + i, v ?? DBNull.Value)).ToArray());
                connection.Open();
                // Returns the first column of the first row, or null when the statement yields no
                // rows, as INSERT, BACKUP and DROP do here.
                return command.ExecuteScalar();
            }
        }

        static void SetDefault(string property, string value)
        {
            // The lambda returns 0 only because Call needs a result; the work is
            // SignedInRequest.SetDefault run inside a signed-in request.
            Call<RemoteController, int>(c => { SignedInRequest.SetDefault(property, value); return 0; });
        }

        /// <summary>
        /// Asks whether a MET/TEAM Mobile seat is free for user 1; the tests expect Available or
        /// AlreadyReserved.
        /// </summary>
        static CheckLicenseResult Seat() { return Call<RemoteController, CheckLicenseResult>(c => Licensing.CheckLicenseAvailability(ModuleType.METTeamMobile, 1)); }

        /// <summary>
        /// Unlike Call's session user, this loads user 1 from the database; its token is what the
        /// anonymous remote calls pass to act as that user.
        /// </summary>
        static string AdminToken() { return Call<RemoteController, string>(c => new NorbetraUser(User.Retrieve(1)).GetAccessToken()); }

        [Fact]
        public void RemoteApiAnswersFromTheData()
        {
            Assert.Equal(Remote.GetApiVersion(), Call<RemoteController, string>(c => c.GetApiVersion(), signedIn: false));
            // Mobile IDs count on per server.
            int first = int.Parse(Call<RemoteController, string>(c => c.GetMobileID(), signedIn: false).Substring(1));
            // IDs are "M" plus at least two digits; two calls in a row differ by one, e.g. M07
            // then M08.
            Assert.Equal("M" + (first + 1).ToString("00"), Call<RemoteController, string>(c => c.GetMobileID(), signedIn: false));

            const string unit = "cUnitSymbol=rmt&cBaseUnit=rmt&nCode=8&nConversionFactor=0";
            // The form goes in twice, as the action's argument and as the value provider; Reply
            // reads the result as JSON.
            var inserted = Reply(Call<RemoteController, ActionResult>(c => c.Insert("Unit", Form(unit)), unit));
            // The new key comes back as a JSON number read as decimal, the type Update and
            // Retrieve take.
            decimal uid = (decimal)inserted["uid"];
            string edit = unit.Replace("cBaseUnit=rmt", "cBaseUnit=remote") + "&nUnitUID=" + uid;
            Assert.True((bool)Reply(Call<RemoteController, ActionResult>(c => c.Update("Unit", uid, Form(edit)), edit))["lSuccess"]);
            Assert.Equal("remote", (string)Reply(Call<RemoteController, ActionResult>(c => c.Retrieve("Unit", uid)))["data"]["cBaseUnit"]);
            var list = Reply(Call<RemoteController, ActionResult>(c => c.List("Unit", pageSize: 1000)));
            Assert.Contains(list["records"], r => (decimal)r["nUnitUID"] == uid);
            // totalRecords must equal the count of active, undeleted Units rows; a page size of
            // 1000 keeps the new unit on the page checked above.
            Assert.Equal((int)list["totalRecords"], Convert.ToInt32(Sql("SELECT COUNT(*) FROM Units WHERE lActive <> 0 AND lDeleted = 0")));
            // No unit has uid -5, so Retrieve answers lSuccess false instead of throwing.
            Assert.False((bool)Reply(Call<RemoteController, ActionResult>(c => c.Retrieve("Unit", -5)))["lSuccess"]);
            Assert.Equal("Invalid Type", (string)Reply(Call<RemoteController, ActionResult>(c => c.Insert("NoSuchModel", Form(""))))["msg"]);
            // An empty required field gets the model's required message.
            var refused = Reply(Call<RemoteController, ActionResult>(c => c.Insert("Unit", Form("nCode=9&nConversionFactor=0")), "nCode=9&nConversionFactor=0"));
            Assert.False((bool)refused["lSuccess"]);
            Assert.Contains("cUnitSymbol is required.", refused["errors"].Values<string>());

            Assert.Equal(SystemDefault.IsActive("Work Order - Allow MET/CAL from Desktop").ToString(), Call<RemoteController, string>(c => c.AllowMCFromDesktop()));
            // Package -1 does not exist, so there is no failure message and the answer is an empty
            // string.
            Assert.Equal("", Call<RemoteController, string>(c => c.GetCheckInFailureMessage(-1)));
        }

        [Fact]
        public void AMobileSeatIsHeldOnceAndAnAbortedCheckOutGivesItBack()
        {
            // Fetched first because the following /Remote/ calls run without a session and carry
            // only this token.
            string token = AdminToken();
            // The tool reserves the seat (Remote/ReserveLicense); the user can't ask for a second check-out tool then.
            Assert.True(Call<RemoteController, bool>(c => c.ReserveLicense(1, token, "M77"), signedIn: false));
            Assert.Equal(CheckLicenseResult.AlreadyReserved, Seat());
            // While the seat is held, asking for another check-out tool is refused with this
            // message.
            var refused = (SimpleAjaxResult)((JsonResult)Call<MetMobileController, JsonResult>(c => c.RequestExe(false, new[] { 1m }))).Data;
            Assert.False(refused.success);
            Assert.Equal("You have already reserved a MET/TEAM Mobile license.", refused.message);

            // The tool's rollback aborts the check-out package the hand-out made, under the user's token.
            decimal package = Call<RemoteController, decimal>(c => new PackageHistory { nServerUID = Server.Retrieve().nServerUID, nPackageType = 3 }.Insert());
            // An abort with a token that is not the user's leaves the seat reserved, as the next
            // check shows.
            Call<RemoteController, int>(c => { c.AbortCheckOut(package, "not-the-token"); return 0; }, signedIn: false);
            Assert.Equal(CheckLicenseResult.AlreadyReserved, Seat());
            Call<RemoteController, int>(c => { c.AbortCheckOut(package, token); return 0; }, signedIn: false);
            // Only the abort under the user's own token returns the seat.
            Assert.Equal(CheckLicenseResult.Available, Seat());
        }

        [Fact]
        public void CheckInMergesTheLaptopsNewRecordsAndABadOneGetsItsFailureMessage()
        {
            // A unique folder per run keeps backups of earlier runs out of the way.
            string folder = Path.Combine(Path.GetTempPath(), "a8-checkin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Check-in reads laptop backups from this directory; finally sets it back to empty.
            SetDefault("Mobile - Check In Directory", folder);
            try
            {
                // This package's uid names the backup file the check-in is given, "<uid>.bak".
                decimal outPackage = Call<RemoteController, decimal>(c => new PackageHistory { nServerUID = Server.Retrieve().nServerUID, nPackageType = 3, tExportDate = DateTime.UtcNow }.Insert());
                // Workstation 8890 counts as checked out an hour ago; a successful check-in clears
                // tCheckoutDate.
                Sql("INSERT INTO Workstations (nWorkstationUID, cWorkstationName, tCheckoutDate) VALUES (@p0, 'A8-LAPTOP', @p1)", "MetTrack", 8890m, DateTime.UtcNow.AddHours(-1));
                // The laptop's database: a copy of the server's as exported, with an asset added since, backed up to the share.
                string copy = Path.Combine(folder, "server.bak");
                Sql("BACKUP DATABASE MetTrack TO DISK = @p0", "MetTrack", copy);
                Sql("CREATE DATABASE A8Laptop");
                Sql("RESTORE DATABASE A8Laptop FROM DISK = @p0 WITH REPLACE", "MetTrack", copy);
                // The asset's times are a minute in the future, so they fall after the package's
                // export date.
                Sql("INSERT INTO Assets (nAssetUID, cBarcode, nFacilityUID, tAddTime, tUpdateTime, tMobileTime) VALUES (8891, 'A8-LAPTOP-1', 1, @p0, @p0, @p0)", "A8Laptop", DateTime.UtcNow.AddMinutes(1));
                // Written to the share under the package's name so the check-in below can find it.
                Sql("BACKUP DATABASE A8Laptop TO DISK = @p0", "MetTrack", folder + "\\" + outPackage + ".bak");
                Sql("DROP DATABASE A8Laptop");

                string token = AdminToken();
                // A workstation the server has no record of gets the reason, not a server error.
                Assert.Equal("Could not locate workstation record.", Call<RemoteController, string>(c => c.CheckIn(outPackage + ".bak", "A8-NO-SUCH-LAPTOP", token, outPackageUid: outPackage), signedIn: false));
                // The new check-in package uid comes back as text while the merge goes on, so Wait
                // polls it.
                string taken = Call<RemoteController, string>(c => c.CheckIn(outPackage + ".bak", "A8-LAPTOP", token, outPackageUid: outPackage), signedIn: false);
                decimal inPackage = decimal.Parse(taken);
                // State 1 means the merge succeeded; asset 8891 is then on the server.
                Assert.Equal(1, Wait(inPackage, "A8-LAPTOP"));
                Assert.Equal("A8-LAPTOP-1", Sql("SELECT cBarcode FROM Assets WHERE nAssetUID = 8891"));
                // The as-cast turns the DBNull that a cleared date returns into null.
                Assert.Null(Sql("SELECT tCheckoutDate FROM Workstations WHERE nWorkstationUID = 8890") as DateTime?);
                // A merged backup is removed from the share.
                Assert.False(System.IO.File.Exists(folder + "\\" + outPackage + ".bak"));

                // A name whose backup (name.bak) is not on the share: taken, then failed with its reason.
                Sql("UPDATE Workstations SET tCheckoutDate = @p0 WHERE nWorkstationUID = 8890", "MetTrack", DateTime.UtcNow);
                // A file named just "<uid>" without .bak sits on the share, while the check-in
                // below is given that name and looks for "<uid>.bak".
                System.IO.File.WriteAllText(folder + "\\" + outPackage, "not a backup");
                decimal failed = decimal.Parse(Call<RemoteController, string>(c => c.CheckIn(outPackage.ToString(), "A8-LAPTOP", token, outPackageUid: outPackage), signedIn: false));
                // State -4 marks a failed check-in, whose reason GetCheckInFailureMessage then
                // gives.
                Assert.Equal(-4, Wait(failed, "A8-LAPTOP"));
                Assert.Equal("Mobile database backup file not found.", Call<RemoteController, string>(c => c.GetCheckInFailureMessage(failed), signedIn: false));
                // With no original package (uid -1), the reason comes back at once instead of a
                // package uid.
                Assert.Equal("Could not locate original package history record.", Call<RemoteController, string>(c => c.CheckIn("x.bak", "A8-LAPTOP", "", outPackageUid: -1), signedIn: false));
            }
            finally
            {
                // Reset before the folder goes, so the setting does not point at a deleted
                // directory.
                SetDefault("Mobile - Check In Directory", "");
                Directory.Delete(folder, true);
            }
        }

        // What the tool polls (Remote/IsCheckInComplete) once the check-in's worker has ended.
        static int Wait(decimal package, string workstation)
        {
            // 300 polls 100 ms apart wait about 30 seconds; a check-in still unfinished returns 0,
            // which the callers' asserts reject.
            for (int i = 0; i < 300; i++)
            {
                int state = Call<RemoteController, int>(c => c.IsCheckInComplete(workstation, package), signedIn: false);
                if (state != 0) return state;
                Thread.Sleep(100);
            }
            return 0;
        }
    }
}
