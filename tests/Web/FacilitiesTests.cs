/*
 * Runs the controllers for facilities, contacts, addresses, facility links, users, security
 * groups, combo lists and user preferences, and the area's grid contexts, against the database.
 * The constructor builds an HttpContext whose in-process session holds admin (user 1) with
 * facility 1 active, and sets it as HttpContext.Current; Dispose clears it again. xUnit makes a
 * new instance for each test, so each test starts with a fresh request and session. Controller<T>
 * binds a controller to that request and to the name/value pairs given, and Post passes the same
 * pairs as the action's FormCollection. Reply and Created read the JsonResult data the way the
 * browser receives it. Names built from Guid fragments keep reruns from running into rows left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Web
{
    // Area 2's jobs through their controllers, signed in as the seeded administrator in facility 1,
    // against the stand-in: facilities, contacts and addresses, the facility links, users, security
    // groups and screen configuration, combo lists and user preferences.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class FacilitiesTests : IDisposable
    {
        public FacilitiesTests()
        {
            // A request with no query string and a response that throws its output away are enough
            // for the controllers used here.
            var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            // Attaches an in-process session that lives for 20 minutes, so the actions can read
            // Session.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // The signed-in user goes into the session under "user", with facility 1 active as its
            // working facility.
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            context.Session["user"] = user;
            HttpContext.Current = context;
        }

        /// <summary>
        /// Clearing the static context keeps this request away from tests in other classes. The
        /// "SqlServer" collection makes xUnit run the tests that share it one after another.
        /// </summary>
        public void Dispose()
        {
            HttpContext.Current = null;
        }

        // A controller of the request, whose posted form is the given fields.
        static T Controller<T>(params string[] fields) where T : Controller, new()
        {
            var controller = new T();
            // The controller is wired to the test's own HttpContext, so Session and Response are
            // the ones the constructor set up.
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), controller);
            // The fields also feed model binding inside the action, so calls that take no form
            // still see the posted values.
            controller.ValueProvider = Form(fields);
            return controller;
        }

        // Posts the fields to an action that also takes them as its form.
        static object Post<T>(Func<T, FormCollection, object> action, params string[] fields) where T : Controller, new()
        {
            // The same pairs go in twice, as the value provider and as the form argument, because
            // actions read either one.
            return action(Controller<T>(fields), Form(fields));
        }

        static FormCollection Form(params string[] fields)
        {
            var form = new FormCollection();
            // The fields alternate between name and value; an odd count throws at fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2) form.Add(fields[i], fields[i + 1]);
            return form;
        }

        // The reply as the browser reads it.
        static JToken Reply(object result)
        {
            // Throws InvalidCastException if the action returned anything other than a JsonResult.
            return JToken.FromObject(((JsonResult)result).Data);
        }

        static decimal Created(object result)
        {
            // Fails with the whole reply when "success" is false; otherwise the new record's key
            // is parsed from "message".
            var reply = Reply(result);
            Assert.True((bool)reply["success"], reply.ToString());
            return decimal.Parse((string)reply["message"].ToString());
        }

        [Fact]
        public void FacilitiesAreCreatedListedEditedAndShownAsATree()
        {
            // Eight hex characters make the names unique, and they serve as the list filter so
            // only this test's two facilities match.
            string unique = Guid.NewGuid().ToString("N").Substring(0, 8);
            decimal parent = Created(Post<FacilityController>((c, f) => c.Create(f), "cFacilityName", "Lab " + unique));
            // The second facility is posted with the first one as its parent.
            decimal child = Created(Post<FacilityController>((c, f) => c.Create(f), "cFacilityName", "Bench " + unique, "nParentFacilityUID", parent.ToString()));
            // A blank name is refused, and the first error's id names the field.
            var blank = Reply(Post<FacilityController>((c, f) => c.Create(f), "cFacilityName", ""));
            Assert.False((bool)blank["success"]);
            Assert.Equal("cFacilityName", (string)blank["errors"][0]["id"]);

            // With the ascending sort on the name, "Bench …" comes before "Lab …", so the child is
            // in the first row.
            var list = Reply(Controller<FacilityController>().ListData(filterColumn: "cFacilityName", filterValue: unique, sortColumn: "cFacilityName", sortDirection: "ASC"));
            Assert.Equal(2, (int)list["totalRecords"]);
            Assert.Equal("Bench " + unique, (string)list["data"][0]["cFacilityName"]);

            Assert.True((bool)Reply(Post<FacilityController>((c, f) => c.Edit(parent, f), "cFacilityName", "Lab " + unique + " 2"))["success"]);
            Assert.Equal("Lab " + unique + " 2", Facility.Retrieve(parent).cFacilityName);

            // From either end the tree starts at the topmost facility; making the parent a child of
            // its own child would close a circle.
            var tree = JToken.Parse(Controller<FacilityController>().GetRelationshipTree(child));
            // Asked from the child, the tree starts at the parent, and the child is the parent's
            // first child.
            Assert.Equal(parent.ToString(), (string)tree[0]["UID"]);
            Assert.Equal(child.ToString(), (string)tree[0]["children"][0]["UID"]);
            // Putting the parent under its own child would close a circle, so the check answers
            // true; the child with no parent answers false.
            Assert.True((bool)Reply(Controller<FacilityController>().CheckForCircles(parent, child)));
            Assert.False((bool)Reply(Controller<FacilityController>().CheckForCircles(child, null)));
        }

        [Fact]
        public void ContactsAndAddressesAreSavedAndLinkedToAFacilityWithEscalationValues()
        {
            // A fresh address every run, so the uniqueness check passes the first time.
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            // Edit with id 0 creates the contact.
            decimal contact = Created(Post<ContactController>((c, f) => c.Edit(0, f), "cFirstName", "Ann", "cLastName", "Smith", "cEmail2", email));
            // The second e-mail is required and unique; an empty one gets the field's message.
            Assert.Equal("VALIDATION_ERROR_MSG_UNIQUE", Reply(Post<ContactController>((c, f) => c.Edit(0, f), "cFirstName", "Bob", "cEmail2", email))["errors"][0]["msg"].ToString());
            Assert.Equal("VALIDATION_FIELD_REQUIRED", Reply(Post<ContactController>((c, f) => c.Edit(0, f), "cFirstName", "Bob", "cEmail2", ""))["errors"][0]["msg"].ToString());

            // A shipping address for facility 1, which the address string below starts with the
            // facility's name.
            decimal address = Created(Post<AddressController>((c, f) => c.Create(f), "nFacilityUID", "1", "cType", "Shipping", "cAddress1", "1 Main St", "cCity", "Springfield", "cState", "IL"));
            // The facility name, the street, and the city and state come back as lines joined by
            // "\n".
            Assert.Equal("Main Facility\n1 Main St\nSpringfield, IL \n", Reply(Controller<AddressController>().GetAddressString(address))["message"].ToString());

            decimal link = Created(Controller<FacilityContactLinkController>().CreateLink(contact, 1));
            // The values stored are a start offset of 5, an end offset of 10, the group "Lab", and
            // recall enabled (1).
            Assert.True((bool)Reply(Controller<FacilityContactLinkController>().SetEscalationValues(link, 5, 10, "Lab", 1))["success"]);
            var saved = FacilityContactLink.Retrieve(link);
            Assert.Equal(new object[] { 5, 10, "Lab", 1 }, new object[] { saved.nStartOffset, saved.nEndOffset, saved.cGroup, saved.lEnableRecall });
            // The facility's contacts grid (FillGrdFacilityContactLink, as Contact/GetGridData renders it) shows the link's values.
            string sql = GridHelper.GetContextQuery("FillGrdFacilityContactLink", "", null, "1");
            var row = JToken.FromObject(GridHelper.GetJSONResults(sql, 0, 25, null, "FillGrdFacilityContactLink").records).Single(r => (decimal)r["UID"] == link);
            Assert.Equal(new object[] { email, "Lab", 5 }, new object[] { (string)row["cEmail2"], (string)row["cGroup"], (int)row["nStartOffset"] });
            // Deleting the link works once; the second try finds no link left and is refused.
            Assert.True((bool)Reply(Controller<FacilityContactLinkController>().DeleteLink(contact, 1))["success"]);
            Assert.False((bool)Reply(Controller<FacilityContactLinkController>().DeleteLink(contact, 1))["success"]);
        }

        [Fact]
        public void UsersAndJobNumbersAreLinkedToFacilitiesOnce()
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A new user with every required field filled.
            decimal user = Created(Post<UserController>((c, f) => c.Create(f), "cUsername", name, "cPassword", "pw", "cFirstName", "Jo", "cLastName", "Doe", "cInitials", "JD"));
            decimal facility = Created(Post<FacilityController>((c, f) => c.Create(f), "cFacilityName", "Site " + name));

            // Linking the user to facility 1 once succeeds; linking the same user again is refused
            // with YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG.
            decimal first = Created(Controller<FacilityUserLinkController>().CreateLink(1, user));
            Assert.Equal("YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG", Reply(Controller<FacilityUserLinkController>().CreateLink(1, user))["message"].ToString());
            // After the link, HasLabs reports that the user has a facility.
            Assert.True((bool)Reply(Controller<UserController>().HasLabs(user))["success"]);
            // A user keeps at least one facility.
            Assert.Equal("USER_MUST_BE_ASSIGNED_TO_AT_LEAST_ONE_FACILITY_MSG", Reply(Controller<FacilityUserLinkController>().Delete(first))["message"].ToString());

            // The link to job number 7 is posted as the facility's default.
            var job = Reply(Post<FacilityJobLinkController>((c, f) => c.Create(f), "nFacilityUID", facility.ToString(), "nJobNumberUID", "7", "nWorkingFacilityUID", "1", "lDefault", "1"));
            Assert.True((bool)job["success"]);
            // The same facility and job number again is refused as an existing link.
            Assert.Equal("FACILITY_JOB_LINK_ALREADY_EXISTS", Reply(Post<FacilityJobLinkController>((c, f) => c.Create(f), "nFacilityUID", facility.ToString(), "nJobNumberUID", "7", "nWorkingFacilityUID", "1"))["errors"][0]["msg"].ToString());
            var other = Reply(Post<FacilityJobLinkController>((c, f) => c.Create(f), "nFacilityUID", facility.ToString(), "nJobNumberUID", "8", "nWorkingFacilityUID", "1"));
            // Only the job 7 link was posted with lDefault, yet HasDefault asked about the job 8
            // link still answers "True".
            Assert.Equal("True", Reply(Controller<FacilityJobLinkController>().HasDefault((decimal)other["nFacilityJobLinkUID"]))["message"].ToString());
        }

        [Fact]
        public void UsersAreCreatedWithUniqueNamesAndTheirRequiredFieldsNamed()
        {
            string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            decimal user = Created(Post<UserController>((c, f) => c.Create(f), "cUsername", name, "cPassword", "secret", "cFirstName", "Jo", "cLastName", "Doe", "cInitials", "JD"));
            // The stored password is User.HashPassword of the text and the user's new key, not the
            // text itself.
            Assert.Equal(User.HashPassword("secret", user), User.Retrieve(user).cPassword);
            // A username that is already taken is refused with USER_EXISTS_ERROR.
            Assert.Equal("USER_EXISTS_ERROR", Reply(Post<UserController>((c, f) => c.Create(f), "cUsername", name, "cPassword", "x", "cFirstName", "J", "cLastName", "D", "cInitials", "J"))["errors"][0]["msg"].ToString());

            var empty = Reply(Post<UserController>((c, f) => c.Create(f), "cUsername", "", "cPassword", "", "cFirstName", "", "cLastName", "", "cInitials", ""));
            // All five required fields are named in the errors; they are sorted first because
            // their order is not checked.
            Assert.Equal(new[] { "cFirstName", "cInitials", "cLastName", "cPassword", "cUsername" }, empty["errors"].Select(e => (string)e["id"]).OrderBy(i => i));

            // The edit posts the id and username along with the field being changed.
            Assert.True((bool)Reply(Post<UserController>((c, f) => c.Edit(user, f), "id", user.ToString(), "cUsername", name, "cFirstName", "Joe"))["success"]);
            Assert.Equal("Joe", User.Retrieve(user).cFirstName);
        }

        [Fact]
        public void SecurityGroupsTakeMembersAndControlSecurity()
        {
            // A fresh member for the group, so the checked groups below are only the ones assigned
            // here.
            decimal user = Created(Post<UserController>((c, f) => c.Create(f), "cUsername", "g" + Guid.NewGuid().ToString("N").Substring(0, 8), "cPassword", "pw", "cFirstName", "G", "cLastName", "M", "cInitials", "GM"));
            var group = Reply(Post<SecurityGroupController>((c, f) => c.Create(f), "cGroupName", "Technicians"));
            // The new group's key comes back under "recordid".
            decimal id = (decimal)group["recordid"];
            // Groups below 100 are the defaults, which stay as they are.
            Assert.True(id >= 100);
            // Group 1 is one of the defaults, so editing it is refused.
            Assert.Equal("SECURITY_GROUP_NO_CHANGE_DEFAULTS", Reply(Controller<SecurityGroupController>().Edit(1, null))["message"].ToString());

            // The groups go in as one comma-separated list of keys: the new group and group 2.
            Controller<SecurityGroupController>().AssignMemberRoles(user, id + ",2");
            var groups = Reply(Controller<SecurityGroupController>().ListSecurityGroups(user));
            // Exactly the two assigned groups are checked, and group 2 lists as Configuration.
            Assert.Equal(new[] { "Configuration", "Technicians" }, groups["records"].Where(g => (int)g["checked"] == 1).Select(g => (string)g["cGroupName"]).OrderBy(g => g));
            Assert.True((bool)Reply(Controller<UserController>().HasGroups(user))["success"]);

            // A fresh control name, so the security rows read back are only the ones saved here.
            string control = "c" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Saves the setting "-1" for the new group on that control of the Facility screen.
            Controller<SecurityGroupController>().SaveControlSecurity("Facility", control, id.ToString(), "-1");
            var config = Reply(Controller<SecurityGroupController>().GetFieldSecurityConfig("Facility", control));
            var technicians = config["records"].Single(g => (decimal)g["nSecurityGroupUID"] == id);
            // Read back, that setting shows the control enabled but not visible.
            Assert.True((bool)technicians["lEnabled"]);
            Assert.False((bool)technicians["lVisible"]);
        }

        [Fact]
        public void ComboListsAreOrderedLinkedAndListedAfterADelete()
        {
            // One controller is used throughout, since each call gets its value provider from the
            // shared request.
            var uci = Controller<UCIController>();
            string field = "c" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Each added entry answers with its key, and the field-name fragment keeps the entries
            // apart from other runs.
            decimal east = uci.AddNewAvailableComboData("East " + field), west = uci.AddNewAvailableComboData("West " + field);
            // The list handed in sets the order: West first, then East.
            uci.SubmitComboDataChanges("Facilities", field, new List<decimal> { west, east }, null);
            // GetComboData gives the entries back in that saved order.
            Assert.Equal(new[] { "West " + field, "East " + field }, Reply(uci.GetComboData("Facilities", field))["data"].Select(i => (string)i["cText"]));

            // A linked field lists its parent's entries.
            Assert.Equal("", uci.AddComboLink("Addresses", "cType", "Facilities", field));
            // The linked Addresses.cType field lists the parent field's two entries.
            Assert.Equal(2, Reply(uci.GetComboData("Addresses", "cType"))["data"].Count());
            // Unlinking puts Addresses.cType back as it was for other tests.
            uci.RemoveComboLink("Addresses", "cType");

            // An entry in a list stays; one in none goes, and the cached list follows.
            decimal north = uci.AddNewAvailableComboData("North " + field);
            Assert.Contains("North " + field, uci.GetAvailableComboData());
            // One result per key comes back, in the order the keys were given.
            Assert.Equal("1,0", uci.DeleteAvailableComboData(new[] { west, north }));
            // The available list is read again afterwards and no longer holds North.
            Assert.DoesNotContain("North " + field, uci.GetAvailableComboData());
        }

        // The lists and find screens of the area read these grid contexts: each query runs and gives its columns.
        [Fact]
        public void AreaGridContextsRunAndGiveTheirColumns()
        {
            // Each context's query is run as page 0 of 25 rows.
            foreach (var context in new[] { "FindFacilities", "FindContacts", "FindAddress", "FindFacilityJobLink", "FindUsers", "FindFacilityContactLink", "FindFacilityUserLink" })
            {
                var fields = GridHelper.GetColumns(context).Select(c => c.DataIndex).ToList();
                var page = GridHelper.GetJSONResults(GridHelper.GetContextQuery(context), 0, 25, null, context);
                // Each context defines more than two columns.
                Assert.True(fields.Count > 2, context);
                // Every key of every row is one of the context's column data indexes.
                Assert.All(page.records.Cast<IDictionary<string, object>>(), r => Assert.Subset(new HashSet<string>(fields), new HashSet<string>(r.Keys)));
            }
            // FindUsers lists the seeded admin.
            Assert.Contains(GridHelper.GetJSONResults(GridHelper.GetContextQuery("FindUsers"), 0, 25, null, "FindUsers").records.Cast<IDictionary<string, object>>(), r => (string)r["cUsername"] == "admin");
        }

        [Fact]
        public void WindowSizeIsSavedAndReadBack()
        {
            // Size and position are saved separately, and both saves run before the read.
            Controller<UserPreferencesController>().SaveWindowSize("wndFacility", 640, 480);
            Controller<UserPreferencesController>().SaveWindowPosition("wndFacility", 10, 20);
            // GetWindowSize answers with the size alone, 640 by 480, as the script text shown.
            Assert.Equal("[{ x: 640, y: 480 }]", (string)Reply(Controller<UserPreferencesController>().GetWindowSize("wndFacility")));
        }
    }
}
