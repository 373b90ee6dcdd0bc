/*
 * Drives the reference-data controllers the way a browser would. Run builds an HttpContext with an
 * application path and an in-process session holding a signed-in administrator, gives the
 * controller that context and the posted form, and calls a single action. Reply turns the
 * resulting JsonResult into the untyped dictionaries and arrays a script would parse, and At walks
 * them by name and index. Each test chains actions, taking a new record's id from one reply's
 * message or newId and posting it to the next, then checks the database through the model classes;
 * records from other tests can share the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Reference data and settings: types, categories, units, service types, combo and extended data,
    // system defaults, screen configuration, quick notes and validations, through their controllers.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class ReferenceDataTests
    {
        // Runs an action as the signed-in administrator with the form given as name, value pairs, and
        // gives back its JSON as the browser reads it.
        static object Reply<T>(Func<T, FormCollection, ActionResult> action, params object[] form) where T : Controller, new()
        {
            // The action must return a JsonResult; its Data is serialized and parsed back untyped,
            // so objects become string-keyed dictionaries and arrays become object[], the shapes
            // At walks.
            return new JavaScriptSerializer().DeserializeObject(new JavaScriptSerializer().Serialize(((JsonResult)Run(action, form)).Data));
        }

        // A value of a reply, by property names and list indexes.
        static object At(object reply, params object[] path)
        {
            // A string step reads a property and an int step reads an array index, so a step of
            // the wrong kind throws an invalid cast; for example, ("errors", 0, "id") reads
            // reply.errors[0].id.
            foreach (var step in path)
                reply = step is string name ? ((System.Collections.Generic.IDictionary<string, object>)reply)[name] : ((object[])reply)[(int)step];
            return reply;
        }

        /// <summary>
        /// The tests below parse this value as a new record's id or compare it with a message key.
        /// </summary>
        static string Message(object reply) => (string)At(reply, "message");

        /// <summary>
        /// True where any asset, call sheet, procedure standard or type procedure default refers to
        /// the type id; the extended-data test uses it to skip ids that other records already
        /// reference.
        /// </summary>
        static bool PointedAt(decimal type)
        {
            using (var db = new NorbetraWebDataContext())
                return db.Assets.Any(a => a.nTypeUID == type) || db.CallSheets.Any(c => c.nTypeUID == type) || db.ProcedureStandards.Any(p => p.nTypeUID == type)
                    || db.TypeProcedureDefaults.Any(t => t.nTypeUID == type);
        }

        /// <summary>
        /// Also used directly for actions whose result is not JSON, such as a redirect, or whose
        /// work happens inside the lambda.
        /// </summary>
        static ActionResult Run<T>(Func<T, FormCollection, ActionResult> action, params object[] form) where T : Controller, new()
        {
            // A worker request gives the request an application path (the grid helpers build URLs from it).
            var context = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "", "", TextWriter.Null));
            // The session is attached before the user is stored, since Session["user"] is where
            // the signed-in user is kept.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            context.Session["user"] = user;
            HttpContext.Current = context;
            try
            {
                var controller = new T();
                // An empty RouteData is enough here, because the action is called directly rather
                // than routed.
                controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
                var submitted = new FormCollection();
                // The form is given as name, value pairs: each even position is a name and the
                // next one its value, turned to text with Convert.ToString, so ("nCategoryUID",
                // 12m) posts "12"; an odd count throws on the missing value.
                for (int i = 0; i < form.Length; i += 2) submitted[(string)form[i]] = Convert.ToString(form[i + 1]);
                // Actions that bind models from the value provider read the same form that is
                // passed to them as an argument.
                controller.ValueProvider = submitted;
                return action(controller, submitted);
            }
            finally
            {
                // Cleared even when the action throws, so the next call starts without a current
                // context.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void CategorySubCategoryAndTypeAreCreatedListedAndACategoryInUseIsKept()
        {
            // Create replies with the new category's id as its message, which the steps below post
            // as nCategoryUID.
            var category = decimal.Parse(Message(Reply<CategoryController>((c, f) => c.Create(f), "cType", "Type", "cDescription", "Torque tools", "cCode", "TQT")));
            // For the description just stored under Type, IsDuplicate answers success true.
            Assert.True((bool)At(Reply<CategoryController>((c, f) => c.IsDuplicate("Torque tools", "Type")), "success"));
            var sub = decimal.Parse(Message(Reply<SubCategoryController>((c, f) => c.Create(f), "nCategoryUID", category, "cDescription", "Wrenches")));
            // The category's list holds exactly the one sub-category created above.
            Assert.Equal(1, (int)At(Reply<SubCategoryController>((c, f) => c.ListData(category)), "totalRecordCount"));

            var type = Reply<TypeController>((c, f) => c.Create(f), "cModelNumber", "TW-1", "cDescription", "Torque wrench", "nCategoryUID", category,
                "nSubCategoryUID", sub, "ExtendedData", "", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", "");
            // The new type's id comes back as newId, and the stored type keeps the posted
            // sub-category.
            Assert.Equal(sub, bravator.Models.Type.Retrieve(Convert.ToDecimal(At(type, "newId"))).nSubCategoryUID);

            // The sub-category still points at the category.
            Assert.Equal("DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG", (string)At(Reply<CategoryController>((c, f) => c.Delete(category)), "msg"));
        }

        [Fact]
        public void UnitFromPrefixAndBaseUnitIsCreatedOnceAndADeletedOneComesBack()
        {
            // The exponent comes back as text in message: "-3" for the prefix m.
            Assert.Equal("-3", Message(Reply<UnitController>((c, f) => c.GetConversionFactorExponentFromPrefix("m"))));
            // CreateSimple builds the symbol and factor from the prefix and base unit and replies
            // with the new id.
            decimal id = decimal.Parse(Message(Reply<UnitController>((c, f) => c.CreateSimple("m", "Ω"))));
            Unit unit = Unit.Retrieve(id);
            Assert.Equal("mΩ", unit.cUnitSymbol);
            Assert.Equal(-3m, unit.nConversionFactor);
            // The same prefix and base unit a second time is refused by message instead of
            // yielding a second id.
            Assert.Equal("Already Exists.", Message(Reply<UnitController>((c, f) => c.CreateSimple("m", "Ω"))));

            Assert.True((bool)At(Reply<UnitController>((c, f) => c.Delete(id)), "success"));
            // Posting the deleted unit's symbol again gives back its old id and clears lDeleted,
            // so the unit is restored rather than duplicated; nCode is the base unit's character
            // code.
            var again = Reply<UnitController>((c, f) => c.Create(f), "cUnitSymbol", "mΩ", "cBaseUnit", "Ω", "cPrefix", "m", "nCode", (int)'Ω', "nConversionFactor", -3, "nUnitType", 0);
            Assert.Equal(id.ToString(), Message(again));
            Assert.Equal(0, Unit.Retrieve(id).lDeleted);
        }

        [Fact]
        public void TypeProcedureDefaultsAreFoundByTheServiceTypeOfAWorkOrderType()
        {
            // The service names Annual cal and Quick cal are set up under the one service type
            // Calibration.
            Reply<ServiceTypeController>((c, f) => c.Create(f), "cServiceType", "Calibration", "cServiceName", "Annual cal");
            Reply<ServiceTypeController>((c, f) => c.Edit(0, f), "cServiceType", "Calibration", "cServiceName", "Quick cal");
            decimal type = Convert.ToDecimal(At(Reply<TypeController>((c, f) => c.Create(f), "cModelNumber", "PG-2", "ExtendedData", "", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", ""), "newId"));
            // Edit with id 0 posts a new default for the type; its id comes back as the message.
            var first = Reply<TypeProcedureDefaultController>((c, f) => c.Edit(0, f), "nTypeUID", type, "cMaintenanceType", "Annual cal", "nStandardPrice", 10, "nStandardTime", 1);
            var second = Reply<TypeProcedureDefaultController>((c, f) => c.Edit(0, f), "nTypeUID", type, "cMaintenanceType", "Quick cal", "nStandardPrice", 5, "nStandardTime", 1);
            // The type's second default is given nOrder 1.
            Assert.Equal(1, TypeProcedureDefault.Retrieve(decimal.Parse(Message(second))).nOrder);

            // Both service names are of the same service type.
            var found = ((object[])Reply<ServiceTypeController>((c, f) => c.getTypeProcedureDefaultUIDs("Quick cal", type.ToString()))).Select(Convert.ToDecimal);
            // Asking by either name gives the ids of both defaults, compared without regard to
            // order.
            Assert.Equal(new[] { Message(first), Message(second) }.Select(decimal.Parse).OrderBy(x => x), found.OrderBy(x => x));

            // The Type screen's grid shows them in their order; a clone of the type takes the defaults it is handed.
            var rows = (object[])At(Reply<TypeController>((c, f) => c.GetTypeProcedureGridData((long)type)), "records");
            // The grid lists Annual cal before Quick cal.
            Assert.Equal(new object[] { "Annual cal", "Quick cal" }, rows.Select(r => At(r, "cMaintenanceType")));
            // Only the first default is handed to the clone, as full JSON, so the clone ends up
            // with exactly that one.
            string json = TypeProcedureDefault.Retrieve(decimal.Parse(Message(first))).ToFullJSON();
            decimal clone = Convert.ToDecimal(At(Reply<TypeController>((c, f) => c.Clone(f), "cModelNumber", "PG-2 clone", "ExtendedData", "",
                "TypeProcedureDefaultsToClone", json, "TypeFilesToClone", ""), "newId"));
            Assert.Equal("Annual cal", TypeProcedureDefault.GetList(w => w.nTypeUID == clone).Single().cMaintenanceType);

            // A type whose procedure defaults point at it is kept.
            Assert.Equal("RECORD_CANNOT_BE_DELETED_MSG", Message(Reply<TypeController>((c, f) => c.Delete((long)clone))));
        }

        [Fact]
        public void ServiceNameIsEditedToOtherCaseAndAnotherRecordsNameIsRefused()
        {
            decimal id = decimal.Parse(Message(Reply<ServiceTypeController>((c, f) => c.Create(f), "cServiceType", "Calibration", "cServiceName", "Bench cal")));
            Reply<ServiceTypeController>((c, f) => c.Create(f), "cServiceType", "Calibration", "cServiceName", "Field cal");

            // Its own name in other letters is not a duplicate; another record's name is.
            Assert.True((bool)At(Reply<ServiceTypeController>((c, f) => c.Edit(id, f), "nServiceTypeUID", id, "cServiceType", "Calibration", "cServiceName", "Bench Cal"), "success"));
            // The edit stored the new casing of the record's own name.
            Assert.Equal("Bench Cal", ServiceType.Retrieve(id).cServiceName);
            // field cal matches the other record's Field cal apart from case, and the edit is
            // refused.
            Assert.False((bool)At(Reply<ServiceTypeController>((c, f) => c.Edit(id, f), "nServiceTypeUID", id, "cServiceType", "Calibration", "cServiceName", "field cal"), "success"));
        }

        [Fact]
        public void ComboEntriesOfAFieldAreListedInOrderAndATranslatedChoiceIsStoredByItsKey()
        {
            // This Create takes a model object rather than the form and redirects; the new entry's
            // id is in the route values.
            var redirect = (RedirectToRouteResult)Run<AvailableComboDataController>((c, f) => c.Create(new AvailableComboData { cText = "Hours" }));
            decimal hours = Convert.ToDecimal(redirect.RouteValues["id"]);
            // The inserts run inside Run so that they happen with the signed-in session in place;
            // the lambda returns null because no reply is read.
            Run<AvailableComboDataController>((c, f) =>
            {
                // Days gets order 1 and Hours order 2, which is the order the options come back
                // in.
                decimal days = new AvailableComboData { cText = "Days" }.Insert();
                new ComboData { nAvailableComboDataUID = days, cModel = "TypeProcedureDefaults", cField = "cStandardTimeType", nOrder = 1 }.Insert();
                new ComboData { nAvailableComboDataUID = hours, cModel = "TypeProcedureDefaults", cField = "cStandardTimeType", nOrder = 2 }.Insert();
                // An EN translation of Hours; the Create below posts this translated text.
                new Translation { cLocale = "EN", cKey = "Hours", mValue = "Hours of work" }.Insert();
                return null;
            });
            // Entries of cStandardTimeType on TypeProcedureDefaults, listed by nOrder and given as
            // their untranslated text.
            Assert.Equal(new object[] { "Days", "Hours" }, (object[])At(Reply<AvailableComboDataController>((c, f) => c.GetComboData("TypeProcedureDefaults", "cStandardTimeType")), "options"));

            // The screen shows the entry's translation; the record keeps the entry itself.
            decimal type = Convert.ToDecimal(At(Reply<TypeController>((c, f) => c.Create(f), "cModelNumber", "HT-3", "ExtendedData", "", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", ""), "newId"));
            var created = Reply<TypeProcedureDefaultController>((c, f) => c.Create(f), "nTypeUID", type, "cMaintenanceType", "Annual cal", "cStandardTimeType", "Hours of work", "nStandardPrice", 1, "nStandardTime", 1);
            // The record stores the key Hours, not the posted translation.
            Assert.Equal("Hours", TypeProcedureDefault.Retrieve(decimal.Parse(Message(created))).cStandardTimeType);
        }

        [Fact]
        public void ExtendedFieldIsDefinedAndATypeKeepsItsValue()
        {
            // Types is index 4; a date field can't be shown as a number.
            Assert.Equal("EX_DEF_INVALID_DATA_TYPE", Message(Reply<ExtendedDataController>((c, f) => c.UpdateFieldDefinition(-1, 4, "tField2", "Due", true, 1, "Edit"))));
            // A text field cField2 on Types (index 4) with the display name Range is accepted.
            Assert.True((bool)At(Reply<ExtendedDataController>((c, f) => c.UpdateFieldDefinition(-1, 4, "cField2", "Range", true, 2, "Edit")), "success"));
            // Once defined, cField2 is no longer offered among the free fields.
            Assert.DoesNotContain("cField2", (object[])Reply<ExtendedDataController>((c, f) => c.GetAvailableFields(4)));

            // Other tests' records point at types by number: this one is a type nothing points at.
            decimal type;
            // Types are created until one gets an id that nothing references; each is posted with
            // a value for cField2 as extended-data JSON.
            do type = Convert.ToDecimal(At(Reply<TypeController>((c, f) => c.Create(f), "cModelNumber", "EX-4", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", "",
                "ExtendedData", "[{\"Name\":\"cField2\",\"Value\":\"0-1000 V\"}]"), "newId"));
            while (PointedAt(type));
            // GetExtendedData returns a string rather than an ActionResult, so it is called inside
            // Run and its result captured here.
            string json = null;
            Run<ExtendedDataController>((c, f) => { json = c.GetExtendedData("Types", (long)type); return null; });
            Assert.Contains("\"Value\": \"0-1000 V\"", json);
            Assert.Contains("\"DisplayName\": \"Range\"", json);

            // A type without extended values yet shows the fields empty; one with them goes with its extended row.
            decimal plain = Convert.ToDecimal(At(Reply<TypeController>((c, f) => c.Create(f), "cModelNumber", "EX-5", "ExtendedData", "", "TypeProcedureDefaultsToClone", "", "TypeFilesToClone", ""), "newId"));
            Run<ExtendedDataController>((c, f) => { json = c.GetExtendedData("Types", (long)plain); return null; });
            // The field shows up for a type that has no stored values yet.
            Assert.Contains("\"Name\": \"cField2\"", json);
            // Deleting the unreferenced type succeeds and, as the next check shows, removes its
            // extended row.
            Assert.True((bool)At(Reply<TypeController>((c, f) => c.Delete((long)type)), "success"));
            Assert.Null(ExtendedData.GetExtendedData("Types", type));
        }

        [Fact]
        public void SystemDefaultIsSavedAndReadAndFieldConfigurationIsStored()
        {
            // Edit with id 0 creates the default and replies with its id, which the next call
            // edits.
            decimal id = decimal.Parse(Message(Reply<SystemDefaultController>((c, f) => c.Edit(0, f), "cProperty", "Test - Interval", "cValue", "12")));
            Reply<SystemDefaultController>((c, f) => c.Edit(id, f), "nSystemDefaultUID", id, "cProperty", "Test - Interval", "cValue", "24");
            // The value is read back by its property name after the edit, as 24.
            Assert.Equal("24", SystemDefaultHelper.GetValue("Test - Interval", null));
            // Named arguments set only the filter; the prefix Test - Int matches one record.
            Assert.Equal(1, (int)At(Reply<SystemDefaultController>((c, f) => c.ListData(filterColumn: "cProperty", filterValue: "Test - Int")), "totalRecords"));

            // An empty label (the form posts none) is the field's default one.
            Reply<ConfigController>((c, f) => c.UpdateFieldConfig("Units", "cBaseUnit", null, "Base", true, false, "TextBox"));
            Assert.Equal("Base Unit", UCIData.GetFieldProperty("Units", "cBaseUnit", "Label").cValue);
            // The Visible property is stored as the text 0.
            Assert.Equal("0", UCIData.GetFieldProperty("Units", "cBaseUnit", "Visible").cValue);

            // A control of the calibration software's screens shows on its settings screen.
            Reply<ConfigController>((c, f) => c.UpdateFieldConfig("METCALTest", "btnStart", "Start", null, false, false, "TextBox"));
            // GetMETCALNodes replies with a bare array of screen nodes; the METCALTest screen is
            // picked out by its id.
            var screen = ((object[])Reply<ConfigController>((c, f) => c.GetMETCALNodes())).Single(n => (string)At(n, "id") == "METCALTest");
            // The control saved above is the screen's first child.
            Assert.Equal("btnStart", At(screen, "children", 0, "id"));
        }

        [Fact]
        public void QuickNotesForAllFieldsAndTheirOwnAreListedAndANoteNeedsItsText()
        {
            // Without mNote the create replies with errors, whose first entry names mNote.
            Assert.Equal("mNote", (string)At(Reply<QuickNoteController>((c, f) => c.Create(f), "cControl", "ALL", "cNoteName", "Empty"), "errors", 0, "id"));
            Reply<QuickNoteController>((c, f) => c.Create(f), "cControl", "ALL", "cNoteName", "Passed", "mNote", "Passed inspection");
            Reply<QuickNoteController>((c, f) => c.Create(f), "cControl", "cReceivingNotes", "cNoteName", "Damaged", "mNote", "Box damaged");
            Reply<QuickNoteController>((c, f) => c.Create(f), "cControl", "cShippingNotes", "cNoteName", "Courier", "mNote", "Sent by courier");
            // The list for cReceivingNotes holds its own note and the ALL note, but not the note
            // for cShippingNotes.
            var names = ((object[])At(Reply<QuickNoteController>((c, f) => c.ListData("cReceivingNotes")), "items")).Select(n => (string)At(n, "cNoteName"));
            Assert.Equal(new[] { "Damaged", "Passed" }, names.OrderBy(n => n));
        }

        [Fact]
        public void ValidationTakesTheFormNameAsListedAndIsFoundByIt()
        {
            // Created under the form name parts, in lower case.
            Reply<ValidationController>((c, f) => c.Create(f, 0), "cFormName", "parts", "cControlName", "cPartNumber", "cFunctionName", "Required", "cMode", "Save",
                "cCode", "PartNumberRequired", "DataCheckSQLsToClone", "");
            // Looked up as Parts, the check is still found, and its code is the only entry.
            Assert.Equal(new object[] { "PartNumberRequired" }, (object[])Reply<ValidationController>((c, f) => c.GetDataChecks("Parts")));
        }
    }
}
