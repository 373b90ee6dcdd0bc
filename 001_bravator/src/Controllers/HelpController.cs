using System;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;

namespace bravator.Controllers
{
	[AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
    [Table( Name="Helps" )]
    public class HelpController : ControllerBase
    {
        /// <summary>
        /// Returns the about page with license and version information.
        /// </summary>
        /// <returns></returns>
        public ActionResult About()
        {
            NorbetraLicense license = null;

            using (var context = new NorbetraWebDataContext())
            {
                ViewData["MobileLicenseCount"] = 0;
                license = NorbetraLicense.Load(ApplicationMode.Current);

                ViewData["LicenseCount"] = ( license != null ) ? license.MaxUsers : 0;
                ViewData["RegistrationExpiration"] = ( license != null ) ? license.Expiration.ToShortDateString() : DateTime.UtcNow.ToShortDateString();
                ViewData["ProgramVersion"] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                ViewData["DatabaseVersion"] = "Unknown";

                return View( "About" );
            }
        }

        /// <summary>
        /// Returns the index page of our help system.
        /// </summary>
        /// <param name="Screen"></param>
        /// <param name="Control"></param>
        /// <returns></returns>
        public ActionResult EditHelp(string Screen, string Control)
        {
            // The screen (a node's model) and control (its view) whose help node the tree opens at.
            ViewBag.Screen = Screen;
            ViewBag.Control = Control;
            return View();
        }

        /// <summary>
        /// Determines what help page as well as what node to navigate to;
        /// based on the model and view passed in.
        /// </summary>
        /// <param name="theModel">Current controller context</param>
        /// <param name="theView">Current view</param>
        /// <returns></returns>
        [AllowedModes(ModuleType.ALL)]
        public ActionResult GetHelp(string theModel, string theView)
        {
            // URL routing changes...
            // NOTE: input's are case insensitive
            //
            // too lazy to make all of these lists so just going
            // to strip it apart instead.

            if (theModel == null)
            {
                // With no model there is nothing to map, so the help index opens at its default
                // page.
                return Redirect("~/Content/help_doc/index.html");
            }

            // Both inputs are lowered so the case labels and view comparisons below match
            // regardless of URL casing; theView must be non-null here or this line throws.
            theModel = theModel.ToLower();
            theView = theView.ToLower();

            // save link anchor, etc, so we don't lose it in processing
            var suffix = theView.Split('?');
            // Anything after the first '?' is dropped from the view name, so a query string never
            // affects which help page is chosen.
            theView = suffix[0];

            // if we have an anchor
            string anchor = null;

            // Each case rewrites the controller name to the name of its help page, sometimes keyed
            // on the view; cases with no matching view leave the model unchanged and fall through
            // to the file search.
            switch (theModel)
            {
                case "auditing":

                    if (theView == "viewlog")
                        theModel = "historyLog";
                    break;

				case "import":

					if (theView == "editimport")
						theModel = "runimport";
					else if (theView == "editimportdefinition")
						theModel = "importdefinition";

					break;

                case "alerting":

                    if (theView == "editschedule")
                        theModel = "schedulegrid";
                    else if (theView == "edit")
                        theModel = "alertingschedules";

                    break;

                case "config":

                    if (theView == "edit")
                        theModel = "menusecurity";
                    else if (theView == "editmetcal")
                        theModel = "metcalsecurity";

                    break;

                case "validation":

                    if (theView == "create")
                        theModel = "adddatacheck";
                    else
                        theModel = "datachecks";
                    break;

                case "help":

                    if (theView.StartsWith("about"))
                        theModel = "about";
                    break;

                case "license":
                    if (theView.StartsWith("loggedinusers"))
                        theModel = "loggedinusers";
                    else if ( theView.StartsWith("import") )
                        theModel = "enterregistrationcode";
                    else if ( theView.StartsWith("register") )
                        theModel = "register";
                    break;

                case "template":
                    theModel = "datasheettemplate";
                    break;

                /// Things I have to be explicit about
                /// since the list is different from the controller
                case "contact":
                    theModel = "contacts2";
                    break;

                case "part":
                    theModel = "parts3";
                    break;

                case "callsheet":
                    if (theView == "customercallsheetview")
                        theModel = "inworkcustomerportal";
                    else if (theView == "batch")
                        theModel = "batchworkorders";
                    else
                        theModel = "workorder";
                    break;

                case "shipment":
                    theModel = "shipping";
                    break;

                case "shipmentitem":
                    theModel = "tabs";
                    // The anchor is appended after the page name in the final fragment, so this
                    // screen opens at a fixed node of the tabs page.
                    anchor = "1082";
                    break;

                case "invoice":
                    theModel = "billing";
                    break;

                case "printcertbatch":
                    theModel = "batchprinting";
                    break;

                case "asset":
                    if (theView == "combineworkorders")
                        theModel = "combineworkorders";
                    else if (theView == "listrelationships")
                        theModel = "assetTree";
                    else if (theView == "customerrecall")
                        theModel = "recallcustomerportal";
                    else if (theView == "customerdelinquent")
                        theModel = "delinquentcustomerportal";
                    else if (theView == "customeredit")
                        theModel = "assetscustomerportal";
                    break;

                // Both the singular and plural spellings lead to the same asset page and anchor.
                case "assetservice":
                case "assetservices":
                    theModel = "asset";
                    anchor = "1104";
                    break;

                case "jobnumber":
                    theModel = "jobnumbers2";
                    break;

                case "servicetype":
                    theModel = "services";
                    break;

                case "report":
                    if (theView == "reportbrowser")
                        theModel = "customreports";
                    else if ( theView == "customerreportbrowser" )
                        theModel = "reportsCustomerPortal";
                    break;

                case "shared":

                    if (theView.StartsWith("find") || theView.StartsWith("multifind"))
                        theModel = "finddialogs";
                    break;

                // Every extended-data screen shares one help page.
                case "extendeddata":
                case "assetex":
                case "callsheetex":
                case "callsheetresultex":
                case "facilityex":
                case "partex":
                case "problemreportex":
                case "procedureex":
                case "toolassignmentex":
                case "typesex":
                    theModel = "extendeddata22";
                    break;

                case "securitygroup":
                    if (theView.StartsWith("editcontrolsecurity"))
                        theModel = "menusecurity";
                    else
                        theModel = "groups";
                    break;

                case "estimateitem":
                    if (theView.StartsWith("editquotedefault"))
                        theModel = "quote";
                    else if (theView.StartsWith("editquotepart"))
                        theModel = "addidelemodiquotpartortype";
                    break;

                case "facility":
                    // theView is already lowered, so this extra ToLower does not change the
                    // comparison.
                    if (theView.ToLower() == "listrelationships" )
                        theModel = "facilityTree";
                    else
                        theModel = "facilities";
                    break;

                case "typeproceduredefault":
                    theModel = "procedures";
                    break;

                case "procedure":
                    theModel = "procedures2";
                    break;

                case "callsheetlog":
                    theModel = "workordertabs";
                    anchor = "1065";
                    break;

                case "datatool":
                    theModel = "datacleanup";
                    break;

                case "point":
                case "callsheetresult":
                    theModel = "workOrderTabs";
                    break;

                case "manualtemplate":
                    if (theView.ToLower() == "createorresumecalibration")
                        theModel = "manualTemplateCalibrateScreen";
                    break;
                case "labor":
                    theModel = "addingLabor";
                    break;

                case "facilityjoblink":
                    theModel = "addingFacilitiesToJobNumbers";
                    break;
            }

            // Setup our file name searches

            // if we make it here and we're not a help page
            // we need everything to be plural.

            var modelPlural = theModel;
            // model is the singular-ish form used by the looser searches; modelPlural is only used
            // by the first, prefix search.
            var model = theModel;

            // Only model is changed here, so a name ending in "y" gets an "ies" form in model,
            // while modelPlural stays as the unchanged name; for example "category" becomes
            // "categories" in model only.
            if (model.EndsWith("y") && model != "config")
            {
                model = model.Substring(0, model.Length - 1) + "ies";
            }
            else if ( !model.EndsWith( "ing" ) &&
                      !model.EndsWith( "s" ) &&
                      ( !String.IsNullOrEmpty( model ) ) &&
                      ( model != "about" ) && ( model != "config" ) )
            {
                // Names ending in "ing" or "s", and the special names "about" and "config", are
                // left singular; for example "billing" stays as it is, while "shipping"... "asset"
                // becomes "assets".
                modelPlural += "s";
            }

            // Only .htm files in the help folder are searched; Directory.GetFiles returns full
            // paths, so each match strips everything up to the last backslash before comparing.
            var files = Directory.GetFiles(Request.MapPath("~/Content/help_doc"), "*.htm");

            // look for files starting with the model
            string result = (from w in files
                             where w.Substring(w.LastIndexOf('\\') + 1).ToLower().StartsWith(modelPlural)
                             select w).FirstOrDefault();

            // if nothing was found, look for the model name anywhere.
            // i.e. BatchWorkorders -> workorders.html
            if (result == null) {
                // The second pass uses the unpluralised model as a prefix.
                result = (from w in files
                                      where w.Substring(w.LastIndexOf('\\') + 1).ToLower().StartsWith(model.ToLower())
                                      select w).FirstOrDefault();
            }

            // if still nothing was found, look for the model name anywhere,
            // singular OR plural this time. i.e. search -> hyperfind
            if (result == null) {
                // The last pass accepts the model anywhere in the file name.
                result = (from w in files where w.Substring(w.LastIndexOf('\\') + 1).ToLower().Contains(model.ToLower())
                          select w).FirstOrDefault();

            }

            // something very wrong happened if we still got nothing back.
            if ((result == null) ) {
                // With no matching file, the help viewer is sent a search fragment for the model
                // name instead of a page.
                result = "#!search=" + model;
            }
            else
            {
                if (result.Contains("\\"))
                {
                    // The file name's text before its first '.' becomes the page key; for example
                    // "C:\help\billing.htm" gives "#!billing".
                    result = result.Substring(result.LastIndexOf("\\") + 1);
                    if (result.Contains("."))
                    {
                        result = result.Substring(0, result.IndexOf('.'));
                    }
                    
                    result = "#!" + result;

                    // we have an anchor, add it back
                    if ( !String.IsNullOrEmpty( anchor ) )
                    {
                        result += "#" + anchor;
                    }
                }
                else {
                    // A result with no backslash is not treated as a path, so the cover page is
                    // shown.
                    result = "#!cover";
                }
            }

            return Redirect("~/Content/help_doc/index.html" + result);

        }

        /// <summary>
        /// Gets the contents of a tree node representing assistance content.
        /// </summary>
        /// <param name="HelpNodeUID"></param>
        /// <returns></returns>
        public string GetHelpNodeContent(decimal HelpNodeUID)
        {
            // An unknown id returns a localised placeholder rather than an error.
            HelpNode node = HelpNode.GetList(w => w.nHelpNodeUID == HelpNodeUID).FirstOrDefault();

            if (node == null)
            {
                return "<b>" + L.__( "CONTENT_UNAVAILABLE_MSG" ) + "</b>";
            }

            return node.cContent;
        }

        /// <summary>
        /// Lists out the help tree nodes in JSON form.
        /// </summary>
        /// <returns></returns>
        public string ListHelpTree()
        {
            // The output is a JSON array: the category subtrees come first, then the content nodes
            // that sit at the root with no category.
            var parents = Help.GetList(node => node.nHelpParentUID == null).ToList();

            var result = new StringBuilder();
            result.Append("[");

            foreach (var node in parents)
            {
                result.Append(BuildTree(node.nHelpUID));
                // Every entry written (ending in "}") gets a trailing comma, and RemoveDelimiter
                // trims the last one after the root content nodes; an empty category gets none.
                if (result[result.Length - 1] == '}') result.Append(",");
            }

            /// Now get comprehensive list of children that have as their
            /// parent UID being null, i.e. will have no "parent" node --
            /// will simply exist as a "child" at the root
            var children = RenderChildrenList(null);

            // Each root content node ends in a comma too; the last comma, if any, is trimmed.
            result.Append(children);

            result = RemoveDelimiter(result);

            result.Append("]");

            return result.ToString();
        }

        /// <summary>
        /// Recursively builds help categories and their sub-categories.
        /// </summary>
        /// <param name="HelpUID">UID of tree category</param>
        /// <returns></returns>
        private string BuildTree(decimal HelpUID)
        {
            var isParentLeaf = IsLeaf(HelpUID);

            // A category with no subcategories and no content nodes yields an empty string, so
            // callers skip it and write no comma for it.
            if (isParentLeaf)
            {
                return "";
            }

            var result = new StringBuilder();
            result.Append("{");
            result.Append(BuildCategoryHeader(HelpUID));

            var children = Help.GetList(node => node.nHelpParentUID == HelpUID).ToList();

            if (!isParentLeaf)
            {
                result.Append(",\"children\": [");

                foreach (var node in children)
                {
                    var isLeaf = IsLeaf(node.nHelpUID);
                    // Leaf subcategories are skipped so empty categories never show up in the
                    // tree.
                    if (!isLeaf)
                    {
                        result.Append(BuildTree(node.nHelpUID));
                        result.Append(",");
                    }
                }

                result.Append(RenderChildrenList(HelpUID));

                // This trims the trailing comma of the last child; with none written (only empty
                // subcategories), the "[" stays and the list is empty.
                result = RemoveDelimiter(result);
                result.Append("]");
            }

            result.Append("}");

            return result.ToString();
        }

        /// <summary>
        /// HelpUID null selects the content nodes that sit at the root. Text values are JSON-escaped,
        /// so a quote or backslash in a title or model comes through as stored.
        /// </summary>
        private string RenderChildrenList(decimal? HelpUID)
        {
            var result = new StringBuilder();

            // A null HelpUID is asked for as IS NULL, which "== HelpUID" with a null value is not.
            var children = (HelpUID == null ? HelpNode.GetList(w => w.nHelpParentUID == null) : HelpNode.GetList(w => w.nHelpParentUID == HelpUID)).ToList();

            foreach (var node in children)
            {
                result.Append("{");
                result.Append("\"nHelpNodeUID\": \"" + node.nHelpNodeUID + "\",");
                result.Append("\"assetModel\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(node.cModel) + "\",");
                result.Append("\"view\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(node.cView) + "\",");
                // The id joins view and model, so two nodes with the same pair get the same id.
                result.Append("\"id\": \"node" + System.Web.HttpUtility.JavaScriptStringEncode(node.cView + node.cModel) + "\",");
                result.Append("\"text\": \"" + System.Web.HttpUtility.JavaScriptStringEncode(node.cTitle) + "\",");
                result.Append("\"leaf\": true");
                result.Append("},");
            }

            return result.ToString();
        }

        /// <summary>
        /// A category counts as a leaf only when it has neither subcategories nor content nodes;
        /// this takes two queries per call.
        /// </summary>
        private bool IsLeaf(decimal HelpUID)
        {
            var isParent = (Help.GetList(node => node.nHelpParentUID == HelpUID).FirstOrDefault() != null);
            var isChild = (HelpNode.GetList(w => w.nHelpParentUID == HelpUID).FirstOrDefault() != null);

            return !isParent && !isChild;
        }

        private string BuildCategoryHeader(decimal HelpUID)
        {
            var category = Help.Retrieve(HelpUID);

            var result = new StringBuilder();
            result.Append("\"HelpUID\": \"");
            result.Append(HelpUID);
            result.Append("\",\"expanded\": true,");
            result.Append("\"text\": \"");
            result.Append(System.Web.HttpUtility.JavaScriptStringEncode(category.cTitle));
            result.Append("\", \"leaf\": ");
            result.Append(IsLeaf(HelpUID).ToString().ToLower());

            return result.ToString();
        }

        /// <summary>
        /// Returns the string builder parameter minus its trailing delimiter ',' of our JSON
        /// string, if it ends with one.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private StringBuilder RemoveDelimiter(StringBuilder input)
        {
            // This removes at most one character and assumes the buffer is not empty.
            return input[input.Length - 1] == ',' ? input.Remove(input.Length - 1, 1) : input;
        }
    }
}
