using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // The shared screens' job: the list screen shows a controller's records and its edit screen saves them through the
    // controller; the edit form's fields and the main menu follow the screen configuration; the list's columns come
    // from the table (GetGridColumns).
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class ScreensTests
    {
        // A model with no screen configuration of its own, as the shared edit form meets it.
        public class Gauge
        {
            [Required, StringLength(20)] public string cName { get; set; }
            public int lSealed { get; set; }
        }

        // Each call is one request of the signed-in administrator (the screen configuration is read once per request).
        static T Request<T>(string controller, System.Func<ControllerContext, T> run)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/" + controller + "/List", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
                user.SetActiveFacility(1);
                context.Session["user"] = user;
                var route = new RouteData();
                route.Values["controller"] = controller;
                return run(new ControllerContext(new HttpContextWrapper(context), route, new UnitController()));
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        static object Post(ControllerContext context, decimal id, params string[] form)
        {
            var controller = new UnitController { ControllerContext = context };
            var values = new FormCollection();
            for (int i = 0; i < form.Length; i += 2) values[form[i]] = form[i + 1];
            return ((JsonResult)controller.Edit(id, values)).Data;
        }

        static List<Unit> Listed(ControllerContext context)
        {
            var data = ((JsonResult)new UnitController { ControllerContext = context }.ListData(0, 100)).Data;
            return ((IEnumerable)data.GetType().GetProperty("records").GetValue(data)).Cast<Unit>().ToList();
        }

        [Fact]
        public void UnitsAreCreatedListedAndSavedThroughTheirScreensAndAnInvalidValueIsRefused()
        {
            // The create screen is Edit/0; it posts the form, and the list shows the saved record.
            var created = (SimpleAjaxResult)Request("Unit", c => Post(c, 0, "cUnitSymbol", "scΩ", "cBaseUnit", "ohm", "nCode", "31", "nConversionFactor", "3"));
            Assert.True(created.success, created.message);
            decimal id = decimal.Parse(created.message);
            Assert.Equal("ohm", Request("Unit", c => Listed(c)).Single(u => u.nUnitUID == id).cBaseUnit);

            var saved = (SimpleAjaxResult)Request("Unit", c => Post(c, id, "nUnitUID", id.ToString(), "cUnitSymbol", "scΩ", "cBaseUnit", "ohms", "nCode", "31", "nConversionFactor", "3"));
            Assert.True(saved.success, saved.message);
            Assert.Equal("ohms", Request("Unit", c => Listed(c)).Single(u => u.nUnitUID == id).cBaseUnit);

            // A value the model can't take comes back as the form's validation error on that field.
            var refused = Request("Unit", c => Post(c, id, "nUnitUID", id.ToString(), "cUnitSymbol", "scΩ", "cBaseUnit", "ohms", "nCode", "many", "nConversionFactor", "3"));
            Assert.Contains(((ExtValidationError)refused).errors, e => e.id == "nCode");
            Assert.Equal("ohms", Request("Unit", c => Listed(c)).Single(u => u.nUnitUID == id).cBaseUnit);
        }

        static string Field<TProperty>(ControllerContext context, Gauge model, System.Linq.Expressions.Expression<System.Func<Gauge, TProperty>> field)
        {
            var viewData = new ViewDataDictionary<Gauge>(model);
            var html = new HtmlHelper<Gauge>(new ViewContext(context, new WebFormView(context, "~/Views/Shared/Edit.aspx"), viewData, new TempDataDictionary(), TextWriter.Null), new ViewPage { ViewData = viewData });
            return html.Field(field);
        }

        [Fact]
        public void FieldsAndTheMenuFollowTheScreenConfiguration()
        {
            var gauge = new Gauge { cName = "G1", lSealed = -1 };
            ModelMetadataProviders.Current = new CustomModelMetadataProvider();
            // Without configuration: the label from the name, the control from its type letter, required and length
            // from the model.
            string name = Request("Unit", c => Field(c, gauge, g => g.cName)), sealedFlag = Request("Unit", c => Field(c, gauge, g => g.lSealed));
            Assert.Contains("\"fieldLabel\": \"Name\"", name);
            Assert.Contains("\"xtype\": \"textfield\"", name);
            Assert.Contains("\"allowBlank\": false", name);
            Assert.Contains("\"maxLength\": 20", name);
            Assert.Contains("\"xtype\": \"xcheckbox\"", sealedFlag);
            Assert.Contains("\"boxLabel\": \"Sealed\"", sealedFlag);
            Assert.Contains("\"checked\": true", sealedFlag);

            // UCIData rows of the model's field change its label, its control and whether it shows.
            Request("Unit", c => new[] { UCIData.CreateFieldProperty("Gauge", "cName", "Label", "Gauge name"),
                UCIData.CreateFieldProperty("Gauge", "cName", "ControlType", "Memo"), UCIData.CreateFieldProperty("Gauge", "cName", "Visible", "0") });
            name = Request("Unit", c => Field(c, gauge, g => g.cName));
            Assert.Contains("\"fieldLabel\": \"Gauge name\"", name);
            Assert.Contains("\"xtype\": \"textarea\"", name);
            Assert.Contains("\"hidden\": true", name);

            // A main menu entry takes its label from its MainMenu row, and hides as configured.
            System.Func<string> menu = () => Request("Unit", c => new HtmlHelper<object>(new ViewContext(c, new WebFormView(c, "~/Views/Shared/Site.Master"),
                new ViewDataDictionary(), new TempDataDictionary(), TextWriter.Null), new ViewPage()).Menu("mnuUnit", new { XType = "menuitem", Handler = "Ext.emptyFn" }).ToString());
            Assert.Contains("\"text\": \"Units\"", menu());
            Assert.Contains("\"hidden\": false", menu());
            Request("Unit", c => UCIData.CreateFieldProperty("MainMenu", "mnuUnit", "Visible", "0"));
            Assert.Contains("\"hidden\": true", menu());
        }

        [Fact]
        public void ListColumnsAreTheTablesOwnButKeysFlagsAndRecordKeepingAndTheTenthOnesAreHidden()
        {
            var html = new HtmlHelper(new ViewContext(), new ViewPage());
            string units = html.GetGridColumns("Units"), assets = html.GetGridColumns("Assets");
            Assert.Contains("{ dataIndex: 'cUnitSymbol', header: 'Unit Symbol', width: 100 }", units);
            Assert.Contains("dataIndex: 'nConversionFactor'", units);
            foreach (var hidden in new[] { "nUnitUID", "lActive", "tAddTime", "nAddUserUID" })
                Assert.DoesNotContain("'" + hidden + "'", units);
            Assert.DoesNotContain("hidden: true", units);
            // Past ten shown columns the rest are hidden; dates get the date renderer.
            Assert.Equal(10, assets.Split('{').Count(c => c.Contains("dataIndex") && !c.Contains("hidden: true")));
            Assert.Contains("dataIndex: 'tPurchaseDate', header: 'Purchase Date', width: 100, hidden: true, renderer: Ext.util.Format.date", assets);
            Assert.Equal("'nUnitUID'", html.GetTableIdField("Units"));
        }

        // The help tree screen: the lab's Help categories and HelpNode entries, stored by SQL (no screen saves them), a
        // category's entries and those outside any category (Help/ListHelpTree), an entry's content (GetHelpNodeContent),
        // and the screen and control it opens at.
        [Fact]
        public void HelpTreeListsTheStoredEntriesAndTheirContent()
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString))
            using (var command = new System.Data.SqlClient.SqlCommand("INSERT INTO [Help] ([nHelpUID], [nHelpParentUID], [cTitle]) VALUES " +
                "(2601, NULL, N'Shipping'), (2602, NULL, N'Receiving \"dock\"'), (2603, 2602, N'Empty'), (2604, NULL, N'Unused'); " +
                "INSERT INTO [HelpNode] ([nHelpNodeUID], [nHelpParentUID], [cModel], [cView], [cTitle], [cContent]) VALUES " +
                "(2601, 2601, N'Shipment', N'List', N'Shipments', N'<p>Shipped</p>'), (2602, NULL, N'Quote', N'Edit', N'A quote', N'<p>Quoted</p>'), " +
                "(2603, NULL, N'Quote', N'List', N'Quotes \"open\" C:\\', N'')", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            SignedIn(() =>
            {
                var help = Posting<HelpController>();
                var tree = JArray.Parse(help.ListHelpTree());
                Assert.Equal("Shipments", (string)tree.Single(n => (string)n["text"] == "Shipping")["children"].Single()["text"]);
                Assert.Equal("Quote", (string)tree.Single(n => (string)n["nHelpNodeUID"] == "2602")["assetModel"]);
                // A category whose only subcategory is empty lists no entries; an empty category is left out.
                Assert.Empty(tree.Single(n => (string)n["text"] == "Receiving \"dock\"")["children"]);
                Assert.DoesNotContain(tree, n => (string)n["text"] == "Unused");
                // Titles with quotes and backslashes come through as stored.
                Assert.Equal("Quotes \"open\" C:\\", (string)tree.Single(n => (string)n["nHelpNodeUID"] == "2603")["text"]);
                Assert.Equal("<p>Quoted</p>", help.GetHelpNodeContent(2602));
                var screen = help.EditHelp("Quote", "Edit");
                Assert.Equal("Quote", help.ViewData["Screen"]);
                Assert.Equal("Edit", help.ViewData["Control"]);
                Assert.Equal("~/Views/Help/EditHelp.aspx", ViewFile(help, "EditHelp", screen));
            }, "Help/EditHelp");
        }

        // Help for a screen opens the help documentation (its placeholder page) at the page GetHelp chooses for the screen's
        // controller and action from the documentation's files.
        [Fact]
        public void HelpForAScreenOpensTheHelpPageChosenForIt()
        {
            HttpContext.Current = new HttpContext(new WorkerRequest("Help/GetHelp"));
            try
            {
                var help = new HelpController();
                help.ControllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), help);
                Assert.Equal("~/Content/help_doc/index.html#!search=asset", ((RedirectResult)help.GetHelp("Asset", "List")).Url);
                Assert.Equal("~/Content/help_doc/index.html#!search=workorder", ((RedirectResult)help.GetHelp("CallSheet", "Edit")).Url);
                Assert.True(System.IO.File.Exists(help.Request.MapPath("~/Content/help_doc/index.html")));
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        // The locale page shows the signed-in user's locale (here the one the request asks for).
        [Fact]
        public void LocalePageShowsTheUsersLocale()
        {
            SignedIn(() =>
            {
                var language = Posting<LanguageController>();
                var page = language.GetClientLocaleInfo();
                Assert.Equal("de-DE", ((System.Globalization.CultureInfo)((ViewResult)page).Model).Name);
                Assert.Equal("~/Views/Language/GetClientLocaleInfo.aspx", ViewFile(language, "GetClientLocaleInfo", page));
            }, "Language/GetClientLocaleInfo", "lang=de-DE");
        }
    }
}
