/*
 * Serves the find screen's JSON endpoints. It builds the search criteria for a context from the
 * user's saved criteria, or from the context's default rows when none are saved, and tags each
 * criterion with its table and whether it is a combo or boolean field. It also reads and writes
 * the user's find-screen preferences, lets administrators choose a context's default rows, and
 * returns an optional customization partial view. Grid lookups are answered by taking a per-table
 * base query and appending a prefix filter on the typed text. ListDefaultRows is shared by
 * GetSearchCriteria and GetDefaultRows, so both return the same defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using Jurassic.Compiler;
using bravator;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Controllers
{
    [AllowedModes(bravator.Helpers.ModuleType.ALL)]
    public class FindController : ControllerBase
    {
        [HttpPost]
        public JsonResult GetSearchCriteria(string cContext, bool onlyDefaults = false)
        {
            decimal userUID = NorbetraUser.CurrentUser.nUserUID;

            Response.ContentType = "text/json";

            List<CriteriaField> criteria = new List<CriteriaField>();

            // The result is used as a dictionary keyed by alias, with the key "" read as the table
            // for fields that carry no alias prefix.
            var contextQueries = SqlHelper.GetAliases(GridHelper.GetContextQuery(cContext));
            foreach (var item in FindGridSearchCriteria.Load(cContext, userUID))
                criteria.Add(new CriteriaField
                {
                    aliased = item.SQLValue,
                    field = item.Label.__(),
                    starts = item.StartsWith,
                    exact = item.Exact,
                    between = item.Between,
                    contextElementUID = item.ContextElementUID,
                    value = item.Value
                });
            // The fallback runs only when nothing is saved. Default rows start with an empty value
            // and starts and exact set to false, and between is never set, so it stays false.
            if (criteria.Count() == 0)
            {
                foreach (var item in ListDefaultRows(cContext))
                    criteria.Add(new CriteriaField
                    {
                        aliased = item.cValue,
                        field = item.cDefaultLabel.__(),
                        starts = false,
                        exact = false,
                        contextElementUID = item.nContextElementUID,
                        value = ""
                    });
            }

            using (NorbetraWebDataContext wdc = new NorbetraWebDataContext())
            {
                foreach (CriteriaField cField in criteria) {
                    // Starts from the table under the empty alias, or "" when the context query
                    // has none.
                    string realCtx = contextQueries.ContainsKey("") ? contextQueries[""] : "";

                    // IndexOf > 0 requires a dot after at least one character, so "a.cName" yields
                    // prefix "a" while ".cName" or "cName" count as unqualified.
                    if (!string.IsNullOrEmpty(cField.aliased) && cField.aliased.IndexOf('.') > 0)
                    {
                        realCtx = cField.aliased.Substring(0, cField.aliased.IndexOf('.'));
                    }

                    // A prefix that is a known alias becomes its table; an unknown prefix is kept
                    // and used as the table name itself.
                    if (contextQueries.ContainsKey(realCtx))
                    {
                        realCtx = contextQueries[realCtx];
                    }
                    
                    // Strips the alias the same way, e.g. "fac.cFacilityName" gives
                    // "cFacilityName", while "cBarcode" is kept whole.
                    string field = !string.IsNullOrEmpty(cField.aliased) && cField.aliased.IndexOf('.') > 0 ? cField.aliased.Substring(cField.aliased.IndexOf('.') + 1) : cField.aliased;
                    string table = realCtx;

                    // If no table is found yet and the context query has exactly one alias, that
                    // single table is used.
                    if (string.IsNullOrEmpty(table) && contextQueries.Count == 1)
                    {
                        table = contextQueries.Values.ElementAt(0);
                    }
                    
                    // View names are mapped to their base name, e.g. "vw_Assets" becomes "Assets",
                    // before the UCIHelper checks.
                    if (table.StartsWith("vw_"))
                        table = table.Replace("vw_", "");
                    

                    cField.isCombo = UCIHelper.IsComboField(table, field);
                    cField.isBoolean = UCIHelper.IsBooleanField(table, field);
                    cField.table = table;
                }
            }
            
            return Json(criteria);
        }

        /// <summary>
        /// Passes the context to the view through ViewBag.cContext.
        /// </summary>
        public ActionResult ListFields(string context)
        {
            ViewBag.cContext = context;
            return View();
        }

        /// <summary>
        /// Returns the context's grid fields as JSON of the form {data: [...]}, each with its
        /// value, translated label and context element UID.
        /// </summary>
        public string GetFields(string context)
        {
            Response.ContentType = "text/json";

            List<object> dropdowndata = new List<object>();

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                foreach (udf_GetUCIGridByContextResult item in GridHelper.GetUCIGridByContext(context))
                {
                    // An item is kept only when it has a cProperty and lHidden is not -1. A null
                    // lHidden counts as not hidden.
                    if (item.cProperty != null && !(item.lHidden == -1 && item.lHidden != null))
                        dropdowndata.Add(new
                        {
                            cValue = item.cValue,
                            cDefaultLabel = item.cDefaultLabel.__(),
                            nContextElementUID = item.nContextElementUID
                        });
                }
            }

            return new { data = dropdowndata }.ToJSON();
        }

        /// <summary>
        /// Reads the user's stored find-screen settings. Each flag is true when its control's
        /// stored value is anything but "0" and false when the control has no row. Other controls
        /// are ignored, and if a control appears twice the later row wins.
        /// </summary>
        public JsonResult GetFindSettings(string Context)
        {
            Response.ContentType = "text/json";

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                List<spl_GetFindScreenSettingsResult> preferences = dc.spl_GetFindScreenSettings(NorbetraUser.CurrentUser.nUserUID, Context).ToList();
                bool defaultOnBarcodeScan = false,
                    rememberSettingsAtStart = false,
                    showInactive = false;
                for (int x = 0; x < preferences.Count; x++)
                {
                    switch (preferences[x].cControl)
                    {
                        case "ID_Barcode":
                            defaultOnBarcodeScan = preferences[x].cValue != "0";
                            break;
                        case "ID_Remember":
                            rememberSettingsAtStart = preferences[x].cValue != "0";
                            break;
                        case "ID_ShowInactive":
                            showInactive = preferences[x].cValue != "0";
                            break;
                    }
                }

                return Json(new
                {
                    defaultOnBarcodeScan = defaultOnBarcodeScan,
                    rememberSettingsAtStart = rememberSettingsAtStart,
                    showInactive = showInactive
                });
            }
        }

        [HttpPost]
        public JsonResult UpdateUserPreferences(string context, List<UserPreference> preferences)
        {

            Stopwatch stopper = new Stopwatch();
            stopper.Start();

            decimal userUID = bravator.Models.NorbetraUser.CurrentUser.nUserUID;

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                foreach (UserPreference preference in dc.UserPreferences.Where(pref => pref.cForm == "frmFind" && pref.nUserUID == userUID && pref.cContext == context && pref.lDeleted == 0))
                {
                    // A posted item matches by context element UID or by control name, and the
                    // first match wins. A null list leaves every stored row unmatched, so all of
                    // them are deactivated.
                    var item = preferences == null ? null : preferences.Where(pref => pref.nContextElementUID == preference.nContextElementUID || pref.cControl == preference.cControl).FirstOrDefault();
                    if (item == null)
                        preference.lActive = 0;
                    else
                    {
                        preference.cValue = item.cValue ?? "";
                        // cValue2 mirrors cValue, the posted bitmask goes to nValue1, and nValue2
                        // is reset to 0.
                        preference.cValue2 = preference.cValue;
                        preference.nValue1 = item.lBitMask;
                        preference.nValue2 = 0;
                        preference.cContext = context;
                        preference.lActive = 1;
                        preference.nOrder = item.nOrder;
                        preference.nContextElementUID = item.nContextElementUID;
                        // Removing the matched item keeps it from matching a second stored row and
                        // from being inserted again below.
                        preferences.Remove(item);
                    }

                    preference.Update();
                }

                if (preferences != null)
                {
                    // Whatever is left is treated as new: it gets this context and user, and a
                    // null value becomes "".
                    foreach (UserPreference item in preferences) {
                        if (item != null) {
                            item.cContext = context;
                            item.nUserUID = userUID;
                            item.cValue = item.cValue ?? "";
                            item.Insert();
                        }
                    }
                }
            }

            stopper.Stop();
            
            // Success is reported without checking the outcome of the updates and inserts.
            return Json(new SimpleAjaxResult(true, ""));
        }

        [HttpPost]
        public JsonResult GetDefaultRows(string context)
        {
            return Json(new { data = ListDefaultRows(context) });
        }

        /// <summary>
        /// For an administrator and an existing context, marks as default (lDefault -1) each
        /// undeleted element link whose UID is in the list and clears the rest to 0. Only links
        /// whose flag actually changes are written.
        /// </summary>
        public void SetDefaultRows(string context, string[] nContextElementUIDS)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                var ctx = dc.Context.Where(con => con.cContext == context).FirstOrDefault();
                // A non-administrator or an unknown context changes nothing, and no result is sent
                // either way.
                if (ctx != null && NorbetraUser.CurrentUser.IsAdministrator)
                {
                    foreach (ContextElementLink ctxL in dc.ContextElementLink.Where(ctxL => ctxL.nContextUID == ctx.nContextUID && ctxL.lDeleted == 0))
                    {
                        // UIDs are compared as text against the decimal's ToString. A null array
                        // clears every default.
                        if (nContextElementUIDS != null && nContextElementUIDS.Contains(ctxL.nContextElementUID.ToString()))
                        {
                            if (ctxL.lDefault == 0)
                            {
                                ctxL.lDefault = -1;
                                ctxL.Update();
                            }
                        }
                        else if (ctxL.lDefault != 0)
                        {
                            ctxL.lDefault = 0;
                            ctxL.Update();
                        }
                    }
                }
            }
        }
        
        [HttpPost]
        public PartialViewResult GetFindCustomization(string context)
        {
            // The context must equal its own file name, so any value with directory parts is
            // refused, and the matching .ascx must exist. Otherwise the action returns null.
            if (context == System.IO.Path.GetFileName(context) && System.IO.File.Exists(Request.MapPath("~/Views/Shared/FindCustomization/" + context + ".ascx")))
                return PartialView("~/Views/Shared/FindCustomization/" + context + ".ascx");
            return null;
        }

        public JsonResult getLookUpQuery(string input, string table, string fieldId)
        {
            //its used to get query for lookup called : as part of gridlookup
            //input means the value of the textbox(and hidden value) inside of the grid cell
            //fieldId means the id of the hidden value as there is no stored procedure that gets the hidden value
            //table variable is described as NameOfTable-FieldName if the fieldname is existing inside of the spl_GetUCIValue
            //and described as NameOfTable if the fieldname is missing in spl_GetUCIValue so each case has its own condition
            //an example for this are the  lookup Files- Accreditation column inside of the taggroup table 

            //input
            //returns the display text that is later inside of the textbox of the field
            //fieldId
            //returns the value that later inside of the hiddden field
            string accreditation = string.Empty;
            // Doubles single quotes before the text is spliced into the N'...' literals. The
            // category queries escape table the same way.
            input = EscapeSql(input);
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                StringBuilder query = new StringBuilder();
                // Category and subcategory lookups filter by category type, with "Parts" mapped to
                // "Part". The input is matched as a prefix, so "Ab" becomes like N'Ab%'.
                if (fieldId == "nCategoryUID" || fieldId == "nSubCategoryUID")
                {
                    if (table == "Parts")
                        table = "Part";

                    if (fieldId == "nCategoryUID")
                    {
                        query.Append(SqlHelper.GenerateTableQuery(dc,"Category"));
                        query.Append(" and cat.cDescription like N'" + input + "%' and cat.cType=N'" + EscapeSql(table) + "' and cat.lActive <> 0");
                    }
                    else
                    {
                        query.Append(SqlHelper.GenerateTableQuery(dc,"SubCategory"));
                        query.Append(" and scat.cDescription like N'" + input + "%' and cat.cType=N'" + EscapeSql(table) + "' and scat.lActive <> 0 and cat.lActive <> 0");
                    }
                }
                else
                {

                    // For example, "Files-Accreditations" gives accreditation "Accreditations" and
                    // table "Files". The Files case then filters by accreditation file type and
                    // does not filter on the input.
                    if (table.Contains("Files-Accreditations"))
                    {
                        accreditation = table.Split('-')[1];
                        table = "Files";
                    }
                    // Any name containing "Facilities", such as "Facilities_Lab", takes the
                    // Facilities base query, while the switch below still sees the full name.
                    query.Append(SqlHelper.GenerateTableQuery(dc, table.IndexOf("Facilities") > -1 ? "Facilities" : table));
                    switch (table)
                    {
                        // if  the case its a query related to facilities

                        case "Facilities":
                            // The fieldId then narrows facilities to manufacturers, customers or
                            // subcontractors.
                            query.Append(" and ( fac.lActive <> 0 ) and fac.cFacilityName like N'" + input + "%'");

                            //many of the lookups got a nManufacturerUID so we can differentiate between them in the; interface-field- manufacturer
                            if (fieldId == "nManufacturerUID")
                                query.Append(" and fac.lManufacturer=-1");
                            else if (fieldId.IndexOf("nDepartmentUID") > -1)
                                query.Append(" and fac.lCustomer <> 0");
                            else if (fieldId.IndexOf("nSubContractorUID") > -1)
                                query.Append(" and fac.lSubContractor=-1");
                            break;
                        case "ImportDefinitions":
                                query.Append(" Select cDescription, nImportDefinitionUID AS [UID]  from ImportDefinitions where cDescription like  N'" + input + "%' and lActive=-1 and lDeleted=0");
                                break;

                        case "ImportSetups":
                            query.Append(" Select cDescription, nImportSetupUID AS [UID]  from ImportSetups where cDescription like  N'" + input + "%' and lActive=-1 and lDeleted=0");
                                break;

                        case "Facilities_customer":
                            query.Append(" and ( fac.lActive <> 0 ) and fac.cFacilityName like N'" + input + "%' and fac.lCustomer=-1");
                            break;

                        case "Facilities_Lab":
                            query.Append(" and ( fac.lActive <> 0 ) and fac.cFacilityName like N'" + input + "%' and fac.lLab=-1");
                            break;

                        case "Assets":
                            query.Append(" AND ( a.lActive <> 0 ) and a.cBarcode like N'" + input + "%'");
                            break;

                        case "Users":
                            // Shows first and last name instead of the user name by editing the
                            // generated SELECT text. Replace has an effect only when that exact
                            // fragment is in the base query.
                            query.Replace("usr.cUserName", "usr.cFirstName + N' ' + usr.cLastName");
                            query.Append(" and ( usr.lActive <> 0 ) AND  usr.cFirstName like N'" + input + "%'");
                            break;

                        //related to types used on assets
                        case "Types":
                            query.Append(" and ( ty.lActive <> 0 )  and ty.cDescription like N'" + input + "%'");
                            break;

                        case "Pricing":
                            query.Append(" and pro.cProcedureName like N'" + input + "%'");
                            break;

                        case "JobNumbers":
                            query.Append(" and job.cJobOrderNumber like N'" + input + "%'");
                            break;
                        //logic here is specific for certain cases
                        case "Files":
                            if (fieldId == "nImageUID")
                            {
                                query.Append(" AND ( cFileType LIKE N'%Image%' AND lActive <> 0  ) AND cFileName like N'" + input + "%' AND cFileType <> N'TagMap'");
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(accreditation))
                                {
                                    query.Append(" AND ( cFileType LIKE N'%Accreditation%' AND lActive <> 0) AND cFileType <> N'TagMap'");
                                }
                                else
                                {
                                    query.Append(" and fil.cFileName like N'" + input + "%'");
                                }
                            }
                            break;

                        case "Contacts":
                            // Swaps the second email column for the contact's full name, so the
                            // lookup displays names.
                            query.Replace("ct.cEmail2 AS [cEmail2]", "ct.cFirstName + ' ' + ct.cLastName AS [cFullName]");
                            query.Append(" AND ( ct.lActive <> 0 ) AND ct.cFirstName like N'" + input + "%'");    //this is for lookup on contacts groups tab in facilities
                            break;

                        //related to interface-validations not visible to user
                        case "Validations":
                            // Drops the form name column from the validations select list.
                            query.Replace("val.cFormName AS [cFormName],", "");
                            query.Append(" AND (val.lActive <> 0) and val.cFunctionName like N'" + input + "%'");
                            break;
                        
                        case "TypeProcedureDefaults":
                            query.Append(" and pro.cProcedureName like N'" + input + "%' ");
                            break;
                        
                       //related to callsheets  
                        case "Callsheets":
                            // Puts cCallSheetNumber first so it becomes column 0, which is read as
                            // the display text below. Replace acts on every "SELECT" in the text.
                            query.Replace("SELECT", "SELECT cs.cCallSheetNumber, ");
                            query.Append(" AND ( cs.lActive <> 0 ) AND cs.cCallSheetNumber like N'" + input + "%'");
                            break;

                        //related to procedures
                        case "Procedures":
                            query.Append(" AND ( pro.lActive <> 0 ) and pro.cProcedureName like N'" + input + "%'");
                            break;

                        //related to servicetypes
                        case "ServiceTypes":
                            query.Append("AND ( svc.lActive <> 0 ) AND svc.cServiceName like N'" + input + "%'");
                            break;

                    }
                }
               // this is where we actutally execute the query and get data
                
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, query.ToString());
                // Each row's first column becomes the display text and its "UID" column becomes
                // the value, so every base query must yield a column named UID.
                List<lookUpValues> dropDownList = new List<lookUpValues>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dropDownList.Add(new lookUpValues() { displayNames = dr[0].ToString(), UIDs = dr["UID"].ToString() });
                }

                return Json(new { success = true, listOflookUpValues = dropDownList });
            };
        }

        /// <summary>
        /// Doubles each single quote, e.g. O'Brien becomes O''Brien. Null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fetches the context's default search rows for the user's active facility and the current
        /// application mode. An active facility of -1 is sent with an empty facility type, and the
        /// list is empty when the procedure returns nothing.
        /// </summary>
        private List<ContextElement> ListDefaultRows(string context)
        {
            List<ContextElement> criteriaFields = new List<ContextElement>();
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                decimal activeFacilityValue = NorbetraUser.CurrentUser.ActiveFacility;
                string activeFacilityType = activeFacilityValue == -1 ? "" : NorbetraUser.CurrentUser.GetActiveFacility().cFacilityType;

                List<ContextElement> defaultSearchRow = dc.spl_FindScreens_GetDefaultSearchCriteria(context, null, activeFacilityValue, activeFacilityType, ApplicationMode.Current.ToString()).ToList();
                if (defaultSearchRow.Count > 0)
                    criteriaFields.AddRange(defaultSearchRow);
            }
            return criteriaFields;
        }
    }

    /// <summary>
    /// JSON shape of one find criterion. aliased holds "alias.field" or a plain field name, and
    /// table, isCombo and isBoolean are filled in by GetSearchCriteria after loading.
    /// </summary>
    public class CriteriaField
    {
        public string aliased { get; set; }
        public string field { get; set; }
        public bool starts { get; set; }
        public bool exact { get; set; }
        public bool between { get; set; }
        public bool isCombo { get; set; }
        public string value { get; set; }
        public string table { get; set; }
        public decimal contextElementUID { get; set; }
        public bool isBoolean { get; set; }
    }

    /// <summary>
    /// One lookup option: the display text and the UID, both as strings taken from the query row.
    /// </summary>
    public class lookUpValues
    {
        public string displayNames { get; set; }
        public string UIDs { get; set; }
    }
}
