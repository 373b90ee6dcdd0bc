using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using bravator.Models;
using bravator.Helpers;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller behind the screen-customization endpoints. It answers field security and
    /// required-field queries, manages the shared pool of combo items, links one combo field to
    /// another, and rewrites per-field ControlType, Enabled and Visible settings as UCIData rows.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "UCIData")]
    public class UCIController : ControllerBase
    {
        [AllowedModes(ModuleType.ALL)]
        [HttpPost]
        public JsonResult GetFieldSecurityForUser(string Screen, string FieldName)
        {
            // Null means the screen and field have no security configuration, and the method
            // returns the empty array at the end. Otherwise each result row carries one group name
            // with its nullable lEnabled and lVisible flags.
            var fieldConfig = UCIData.GetFieldSecurity(Screen, FieldName);
            if (fieldConfig != null)
            {
                bool lEnabled = false;
                bool lVisible = false;
                bool lRequired = false;

                // The lookup property name and the fourth argument differ per call. Only
                // nUCIDataUID from the Enabled and Visible results is used below, while the
                // Required result is read through cValue.
                var enabledProperty = UCIData.GetFieldProperty(Screen, FieldName, "Enabled", "1");
                var visibleProperty = UCIData.GetFieldProperty(Screen, FieldName, "Visible", "1");
                var requiredProperty = UCIData.GetFieldProperty(Screen, FieldName, "Required", "False");

                // If no security group is linked to this field's Enabled row, the field is enabled
                // for everyone and the group loop below cannot change it. The Visible check on the
                // next test works the same way.
                if (!SecurityGroupFieldLink.GetList(w => w.nUCIDataUID == enabledProperty.nUCIDataUID).Any())
                {
                    lEnabled = true;
                }

                if (!SecurityGroupFieldLink.GetList(w => w.nUCIDataUID == visibleProperty.nUCIDataUID).Any())
                {
                    lVisible = true;
                }

                // The comparison ignores case and surrounding whitespace, so " TRUE " counts as
                // required. Any other value leaves the field optional.
                if (requiredProperty.cValue.Trim().ToLower() == "true")
                {
                    lRequired = true;
                }

                foreach (spl_GetFieldSecurityConfigResult sec in fieldConfig)
                {
                    // A row applies when the user belongs to its group. Administrator status
                    // satisfies the test for any of the user's groups, so an administrator who has
                    // at least one group applies every row.
                    if (NorbetraUser.CurrentUser.SecurityGroups.Any(w => w.cGroupName == sec.cGroupName || NorbetraUser.CurrentUser.IsAdministrator))
                    {
                        // Once a flag becomes true it stays true, so one granting group is enough
                        // and row order does not matter. For example, rows (A, lEnabled false) and
                        // (B, lEnabled true) for a user in both groups give true. A null flag
                        // counts as granting.
                        if (!lEnabled)
                        {
                            lEnabled = sec.lEnabled ?? true;
                        }
                        if (!lVisible)
                        {
                            lVisible = sec.lVisible ?? true;
                        }
                    }
                }
                // Serialized with the property names lEnabled, lVisible and lRequired.
                return Json(new { lEnabled, lVisible, lRequired });
            }
            return Json(new object[] { });
        }

        [HttpPost]
        public JsonResult GetFieldSecurity(string Screen, string FieldName)
        {
            using (NorbetraWebDataContext objNorbetraWebDataContext = new NorbetraWebDataContext())
            {
                var fieldConfig = UCIData.GetFieldSecurity(Screen, FieldName);

                // Key carries the number of configuration rows, and Value carries the rows
                // themselves.
                var result = new { Key = fieldConfig.Count(), Value = fieldConfig };

                JsonResult JSON = Json(result);
                return JSON;
            }
        }

        public ActionResult Index()
        {

            // Issues a permanent (301) redirect, so clients may cache that Index maps to List.
            return RedirectToActionPermanent("List");
        }

        [HttpPost]
        public JsonResult GetBulkIsRequired(string[] table)
        {
            // Each entry pairs a column with its table as "column:table". For example, required
            // column Name in table Orders yields "Name:Orders". An empty input array returns an
            // empty list.
            List<string> result = new List<string>();

            foreach (string t in table)
            {
                var bulks = SecurityHelper.GetBulkIsRequired(t);

                foreach (string col in bulks)
                {
                    result.Add(col + ":" + t);
                }
            }

            return Json(result);

        }

        public ActionResult List()
        {
            return View();
        }

        public decimal AddNewAvailableComboData(string value)
        {
            AvailableComboData c = new AvailableComboData
            {
                cText = value,
                cItemData = ""
            };

            // A positive result clears the application-wide cached XML, so the next
            // GetAvailableComboData call rebuilds it with the new item.
            decimal r = c.Insert();

            if (r > 0) { HttpContext.Application["AvailableComboData"] = null; }

            return r;
        }

        public string GetAvailableComboData()
        {
            // The cached string is shared by every user of the application.
            // AddNewAvailableComboData and DeleteAvailableComboData reset it to null to force a
            // rebuild from Customization.
            Response.ContentType = "text/xml";

            if (HttpContext.Application["AvailableComboData"] != null)
            {
                return (string)HttpContext.Application["AvailableComboData"];
            }
            else
            {
                string r = Customization.GetAvailableComboData();
                HttpContext.Application["AvailableComboData"] = r;

                return r;
            }
        }

        public string AddComboLink(string table, string column, string targetTable, string targetColumn)
        {

            // A field that is already a parent cannot be redirected, and a target that is itself a
            // child cannot be linked. Either case returns a localized message and changes nothing.
            if (Customization.CheckIsParent(table, column))
            {
                return L.__("CANNOT_ALTER_THE_RELATIONSHIP_ITEM_MSG");
            }

            if (Customization.CheckIsChild(targetTable, targetColumn))
            {
                return L.__("CANNOT_LINK_THAT_ITEM_MSG");
            }
            // The field's own active combo items are deleted before linking, because once linked
            // it takes its items from the target. Its existing active links are also removed so
            // that only one link remains.
            var existingComboLinks = ComboData.GetList(w => w.cModel == table && w.cField == column && w.lActive != 0 && w.lDeleted == 0);
            foreach (ComboData cmb in existingComboLinks)
            {
                cmb.Delete();
            }

            var existingParentLinks = ComboDataLink.GetList(w => w.cModel == table && w.cField == column && w.lDeleted == 0 && w.lActive != 0).ToList();
            foreach (ComboDataLink cmb in existingParentLinks)
            {
                cmb.Delete();
            }

            ComboDataLink c = new ComboDataLink
            {
                cField = column,
                cModel = table,
                cLinkField = targetColumn,
                cLinkModel = targetTable
            };

            var r = c.Insert();
            // An empty string tells the caller the link succeeded. A non-empty string is an error
            // message.
            return "";
        }

        public bool RemoveComboLink(string table, string column)
        {
            // Only the first non-deleted link is removed, whether or not it is active. The method
            // returns true even when nothing was found.
            var existingParentLink = ComboDataLink.GetList(w => w.cModel == table && w.cField == column && w.lDeleted == 0).FirstOrDefault();

            if (existingParentLink != null)
            {
                existingParentLink.Delete();
            }

            return true;

        }

        public string GetComboMetaData(string table, string column)
        {
            bool isParent = Customization.CheckIsParent(table, column);
            bool isChild = Customization.CheckIsChild(table, column);
            // Unlike the other link queries, this one does not filter on lDeleted or lActive.
            ComboDataLink link = ComboDataLink.GetList(w => w.cModel == table && w.cField == column).FirstOrDefault();
            StringBuilder sb = new StringBuilder();
            Response.ContentType = "text/xml";

            // With no parent, child or link, the result is just "<TheRecord></TheRecord>".
            // IsParent is written from bool.ToString, so it reads "True" or "False". AModel and
            // AField appear only when a link exists.
            sb.Append("<TheRecord>");

            if (isParent || isChild || link != null)
            {
                sb.Append("<A><IsParent>");
                sb.Append(isParent);
                sb.Append("</IsParent>");
                if (link != null)
                {
                    sb.Append("<AModel>");
                    sb.Append(link.cLinkModel);
                    sb.Append("</AModel><AField>");
                    sb.Append(link.cLinkField);
                    sb.Append("</AField>");
                }
                sb.Append("</A>");
            }


            sb.Append("</TheRecord>");
            return sb.ToString();

        }

        public string GetListOfComboLink(string table, string column)
        {
            Response.ContentType = "text/xml";
            return Customization.GetListOfComboLink(table, column);
        }

        [AllowedModes(ModuleType.ALL)]
        public JsonResult GetComboData(string table, string column)
        {

            return Json(new { data = UCIHelper.GetComboItems(table, column) });
        }

        public string GetControlComboData(string table, string column, decimal? facilityUID)
        {
            Response.ContentType = "text/xml";
            return Customization.GetExistingComboData(table, column, facilityUID);
        }

        public void SubmitComboDataChanges(string table, string column, List<decimal> UIDs, decimal? facilityUID)
        {
            string theTable = table;
            string theColumn = column;
            // If the field is linked to another combo, the edits are applied to the target's
            // items, so every linked field sees the same list.
            var link = ComboDataLink.GetList(w => w.cModel == table && w.cField == column && w.lDeleted == 0 && w.lActive != 0).FirstOrDefault();
            if (link != null)
            {
                theTable = link.cLinkModel;
                theColumn = link.cLinkField;
            }
            List<ComboData> existingComboData;
            // Without a facility, only rows whose nFacilityUID is null are edited. With a
            // facility, only that facility's rows are edited.
            if (!facilityUID.HasValue)
            {
                existingComboData = ComboData.GetList(w => w.cModel == theTable && w.cField == theColumn && w.nFacilityUID == null).ToList();
            }
            else
            {
                existingComboData = ComboData.GetList(w => w.cModel == theTable && w.cField == theColumn && w.nFacilityUID.Value == facilityUID.Value).ToList();
            }

            // Each item's nOrder is its position in UIDs. The counter also advances for skipped
            // non-positive UIDs, which leaves gaps in the order.
            int counter = 0;

            foreach (var UID in UIDs)
            {

                var existingComboItem = existingComboData.Where(w => w.nAvailableComboDataUID == UID).FirstOrDefault();

                if (existingComboItem != null)
                {
                    if (existingComboItem.nOrder != counter)
                    {
                        existingComboItem.nOrder = counter;
                        existingComboItem.Update();
                    }

                    // Removing a matched item from the working list marks it as kept, so whatever
                    // remains after the loop was not submitted and gets deleted. For example,
                    // existing {5 at 0, 7 at 1} with UIDs [7, 9] reorders 7 to 0, inserts 9 at 1
                    // and deletes 5.
                    existingComboData.Remove(existingComboItem);
                }
                else if (UID > 0)
                {

                    var newComboData = new ComboData
                    {
                        nOrder = counter,
                        nAvailableComboDataUID = UID,
                        cModel = theTable,
                        nFacilityUID = facilityUID,
                        cField = theColumn,
                        cAuthority = "System"
                    };

                    newComboData.Insert();


                }

                counter++;



            }

            foreach (var comboData in existingComboData)
            {
                comboData.Delete();
            }


        }

        public string DeleteAvailableComboData(decimal[] uID)
        {
            string r = "";
            int c = 0;
            foreach (decimal u in uID)
            {
                var cmbData = AvailableComboData.Retrieve(u);
                // Each requested UID contributes one ModelDeleteResult name, with RecordNotLocated
                // for a missing record. The comma test skips the separator after the last entry,
                // so [3, 8] with 8 missing yields "<result for 3>,RecordNotLocated".
                r += (cmbData == null ? ModelDeleteResult.RecordNotLocated : cmbData.Delete()).ToString();

                if (c++ < uID.Length - 1) { r += ","; }
            }
            // The cache is cleared even if nothing was deleted.
            HttpContext.Application["AvailableComboData"] = null;

            return r;
        }

        public ActionResult ViewComboRelationships(string cModel, string cField)
        {
            ViewBag.cModel = cModel;
            ViewBag.cField = cField;
            return View();
        }

        /// <summary>
        /// Builds, by hand, a JSON array of leaf nodes for every field linked to the given model
        /// and field. For example, child Orders.Status gives [{"id": "OrdersStatus","text": "Orders
        /// - Status","leaf": true}].
        /// </summary>
        public string GetUCIComboRelationship(string model, string field)
        {

            StringBuilder children = new StringBuilder();
            children.Append("[");
            var childLinks = ComboDataLink.GetList(w => w.cLinkModel == model && w.cLinkField == field).ToList();
            foreach (ComboDataLink child in childLinks)
            {
                children.Append("{");
                children.Append("\"id\": \"" + child.cModel + child.cField + "\",");
                children.Append("\"text\": \"" + child.cModel + " - " + child.cField + "\",");
                children.Append("\"leaf\": true");

                children.Append("},");
            }

            // This drops the trailing comma after the last object. The guard keeps the opening
            // bracket from being removed when there are no children.
            if (childLinks.Count > 0)
            {
                children = children.Remove(children.Length - 1, 1);
            }
            children.Append("]");

            return children.ToString();
        }

        public decimal GetActiveFaclity()
        {
            decimal UID = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;
            return UID;

        }

        [HttpPost]
        public void ChangeControlType(string table, string field, string xtype)
        {

            // Existing ControlType rows are soft-deleted one by one (lActive 0, lDeleted -1)
            // before a new row is inserted, so the property keeps at most one current value. The
            // context is used only for the query, while Update and Insert are called on the model
            // objects.
            using (NorbetraWebDataContext objNorbetraWebDataContext = new NorbetraWebDataContext())
            {
                var UCIDataToUpdate = objNorbetraWebDataContext.UCIData.Where(w => w.cField == field
                                                                            && w.cModel == table
                                                                            && w.cProperty == "ControlType").ToList();

                foreach (var d in UCIDataToUpdate)
                {
                    d.lActive = 0;
                    d.lDeleted = -1;
                    d.Update();
                }

                var c = new UCIData
                {
                    cField = field,
                    cModel = table,

                    cProperty = "ControlType",
                    cValue = xtype
                };

                c.Insert();
            }
        }

        [AllowedModes(ModuleType.ALL)]
        public void ChangeControlDisability(string table, string field, bool enabled)
        {

            using (NorbetraWebDataContext objNorbetraWebDataContext = new NorbetraWebDataContext())
            {
                var UCIDataToUpdate = objNorbetraWebDataContext.UCIData.Where(w => w.cField == field
                                                                            && w.cModel == table
                                                                            && w.cProperty == "Enabled").ToList();

                foreach (var d in UCIDataToUpdate)
                {
                    d.lActive = 0;
                    d.lDeleted = -1;
                    d.Update();
                }

                // The value is stored as bool.ToString, which is "True" or "False".
                // ChangeControlVisibility below follows the same replace pattern for Visible.
                var c = new UCIData
                {
                    cField = field,
                    cModel = table,

                    cProperty = "Enabled",
                    cValue = enabled.ToString()
                };

                c.Insert();
            }
        }

        [AllowedModes(ModuleType.ALL)]
        public void ChangeControlVisibility(string table, string field, bool visible)
        {
            using (NorbetraWebDataContext objNorbetraWebDataContext = new NorbetraWebDataContext())
            {
                var UCIDataToUpdate = objNorbetraWebDataContext.UCIData.Where(w => w.cField == field
                                                                            && w.cModel == table
                                                                            && w.cProperty == "Visible").ToList();

                foreach (var d in UCIDataToUpdate)
                {
                    d.lActive = 0;
                    d.lDeleted = -1;
                    d.Update();
                }

                var c = new UCIData
                {
                    cField = field,
                    cModel = table,

                    cProperty = "Visible",
                    cValue = visible.ToString()
                };

                c.Insert();
            }
        }

        [HttpPost]
        public bool IsServiceTypeField(string field)
        {
            // Simply delegates to UCIHelper.IsKnownField.
            return UCIHelper.IsKnownField(field);
        }
    }
}
