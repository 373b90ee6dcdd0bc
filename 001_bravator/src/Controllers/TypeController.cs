/*
 * Serves the pages and JSON endpoints for Type records: create, clone, edit, delete, list, find,
 * and attach or remove linked files. Create and Edit bind the posted form onto a Type, convert
 * three dropdown values to their stored keys, validate, save the record and then save its extended
 * data. The Clone GET pre-fills an Edit form, and the Clone POST goes through Create, which also
 * copies the procedure defaults and files named in the form. Most POST actions reply with a
 * success flag and a localized message, or with the validation errors from ModelState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Transactions;
using Newtonsoft.Json;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using bravator.Helpers;
using System.Data.Linq.SqlClient;
using System.IO;
using Type = bravator.Models.Type;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "Types")]
    public class TypeController : ControllerBase
    {


        public ActionResult Index()
        {
            // A permanent redirect, so clients may cache List as the target of Index.
            return RedirectToActionPermanent("List");
        }



        /// <summary>
        /// Starts a new record (lActive = -1) in the Edit view with Action "Insert". When
        /// GetCloneInfo returns true, the four note fields are taken from the source type id;
        /// otherwise they stay blank.
        /// </summary>
        public ActionResult Clone(decimal id, double utcOffset)
        {
            var model = new Type { lActive = -1 };

            ViewData["Action"] = "Insert";
            string notes, uncertaintyNotes, receivingNotes, accuracy;

            if (TypeHelper.GetCloneInfo(id, utcOffset, out notes, out uncertaintyNotes, out receivingNotes, out accuracy)) {
                model.mNotes = notes;
                model.mUncertaintyNotes = uncertaintyNotes;
                model.mReceivingNotes = receivingNotes;
                model.mAccuracy = accuracy;
            }

            return View("Edit", model) ; 

        }


        [HttpPost]
        public ActionResult Clone(FormCollection submitted)
        {
            // Cloning saves through Create, so the clone becomes a new record. Create also reads
            // the TypeProcedureDefaultsToClone and TypeFilesToClone fields that a clone form
            // submits.
            return Create(submitted);
        }

        public ActionResult Create()
        {
            // Same Edit view and insert mode as Clone, but nothing is pre-filled.
            var model = new Type { lActive = -1 };

            ViewData["Action"] = "Insert";

            return View("Edit", model);
        }



        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {

            Type model = new Type();
            UpdateModel(model, submitted);

            using (var context = new NorbetraWebDataContext())
            {
                // Each displayed dropdown value is mapped to its stored key. When no key is found,
                // the submitted value is kept. cArea and cAuthority are looked up in the
                // CallSheets and Facilities dropdown lists. This runs before Validate, so
                // validation sees the keys.
                model.cWeightUOM = LocaleHelper.GetDropdownKey(context, "Types", "cWeightUOM", model.cWeightUOM) ?? model.cWeightUOM;
                model.cArea = LocaleHelper.GetDropdownKey(context, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                model.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", model.cAuthority) ?? model.cAuthority;
            }

            model.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                // On a validation failure nothing is saved, and the errors go back as
                // ExtValidationError JSON.
                return Json(new ExtValidationError(ModelState));
            }


            try
            {
                // Insert returns the new UID, which links the extended data, procedure defaults
                // and files to this record.
                decimal newTypeUID = model.Insert();

                string extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Type", newTypeUID, extendedData);

                var procedureDefaultList = submitted["TypeProcedureDefaultsToClone"];
                // A blank or whitespace-only list skips copying procedure defaults. The file list
                // below works the same way.
                if (procedureDefaultList.Trim().Length > 0)
                {
                    TypeHelper.AddTypeProcedureDefaults(newTypeUID, procedureDefaultList);
                }
                var filesList = submitted["TypeFilesToClone"];
                if (filesList.Trim().Length > 0)
                {
                    TypeHelper.AddTypeFiles(newTypeUID, filesList);
                }

                return Json(new {success = true, newId = newTypeUID});
            }
            catch (Exception error)
            {
                LogError(error);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG") + ": " + error.Message));
            }

        }





        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {
            // A missing id still returns JSON, as an empty new Type rather than null.
            var type = Type.Retrieve(id);
            if (type != null)
            {
                return Json(type);
            }
            var newType = new Type();
            return Json(newType);

        }



        public ActionResult Edit(decimal id)
        {
            using (var context = new NorbetraWebDataContext())
            {

                var type = Type.Retrieve(id);

                // The asset count from the stored procedure goes to the view through ViewData. The
                // record itself comes from Type.Retrieve, not from this context.
                spl_Types_GetAssetCountResult assetCount = context.spl_Types_GetAssetCount(id).FirstOrDefault();
                ViewData["AssetCount"] = assetCount.Count;
                return View(type);
            }

        }



        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {

            // Loads the stored record first and then overlays the bound form values, so properties
            // missing from the form keep their saved values.
            var model = Type.Retrieve(id);

            UpdateModel(model, submitted);

            using (var context = new NorbetraWebDataContext())
            {
                model.cWeightUOM = LocaleHelper.GetDropdownKey(context, "Types", "cWeightUOM", model.cWeightUOM) ?? model.cWeightUOM;
                model.cArea = LocaleHelper.GetDropdownKey(context, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                model.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", model.cAuthority) ?? model.cAuthority;
            }

            model.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {

                model.Update();
                string extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Type", model.PrimaryKey, extendedData);

            }
            catch (Exception error)
            {
                LogError(error);
                // Unlike Create, this error reply leaves out the exception message.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }


            return Json(new SimpleAjaxResult(true, L.__("TYPE_SAVED")));

        }




        [HttpPost]
        public ActionResult Delete(long id)
        {

            var type = Type.Retrieve(id);
            // A missing record is mapped to RecordNotLocated, so a single switch gives every
            // outcome its message. Any code not listed gets the generic error.
            byte deleteResult = type == null ? ModelDeleteResult.RecordNotLocated : type.Delete();

            switch (deleteResult)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }


        }




        public JsonResult GetTypeProcedureGridData(long id)
        {
            // Renders the named grid definition with this type id as its only argument and returns
            // just the store rows. A null grid means the definition could not be loaded, and the
            // exception from LogAndThrow is thrown.
            string gridID = "FillgrdProcedures";
            ExtGridPanel grid = HtmlGridHelper.RenderGrid(gridID, null, null, new string[] { id.ToString() });
            if (grid == null)
            {
                throw Logger.LogAndThrow(L.__("ERROR_THE_TYPEPROCEDUREDEFAULT_GRID_IN_THE_TYPE_SCREEN_CANNOT_BE_LOADED"));
            }

            return Json(grid.Store.Data);
        }



        public ActionResult Find(string Type = "Types", bool persistFindScreenOnAdd = false)
        {
            // Settings pass to the shared Find action through TempData. Remote instances get the
            // add button disabled, and in that case persistFindScreenOnAdd is ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }
            TempData["Controller"] = "Type";
            TempData["Context"] = "FindType";
            TempData["Type"] = Type;

            return RedirectToAction("Find", "Shared");

        }




        public ActionResult List()
        {

            return View();
        }


        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(
            int recordStart = 0,
            int recordCount = 25,
            string filterColumn = "",
            string filterValue = "",
            string sortColumn = "",
            string sortDirection = "",
            bool includeInactive = false
        )
        {

            // includeInactive decides whether inactive types are part of the base query that
            // everything below filters and pages.
            var types = Models.Type.GetList(includeInactive);

            //Filter
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name is passed through AsDbIdentifier before it goes into the dynamic
                // LINQ text. The filter value is bound as parameter @0 and is never concatenated.
                types = types.Where( filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            //Sort
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
                && (string.Equals(sortDirection, "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(sortDirection, "DESC", StringComparison.OrdinalIgnoreCase)))
            {
                // Sorting applies only when the direction is ASC or DESC in any letter case. Any
                // other direction leaves the GetList order.
                types = types.OrderBy(sortColumn.AsDbIdentifier() + " " + sortDirection);
            }

            // totalCount counts the filtered set before paging, so the client can size its pager
            // while records holds only the page that Paginate takes from recordStart and
            // recordCount.
            var pageableResult = new
            {
                totalCount = types.Count(),
                records = types.Paginate(recordStart, recordCount)
            };

            JsonResult result = Json(pageableResult);

            return result;
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult OpenFile(decimal FileID)
        {
            // Maps the TypeFile link id to its underlying file id and hands off to a new
            // FileController. AllowGet is needed because this action accepts GET, and MVC refuses
            // JSON on GET by default.
            TypeFile t = Models.TypeFile.Retrieve(FileID);
            if (t == null) {
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);
            }
            FileController fc = new FileController();
            return fc.Open(t.nFileUID, null);
        }

        [HttpPost]
        public ActionResult RemoveTypeFile(decimal typeFileID)
        {
            TypeFile t = Models.TypeFile.Retrieve(typeFileID);
            if (t == null) {
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            }
            // Deletes the link first. The underlying File record is deleted only when this link
            // deletion succeeds.
            byte deleteResult = t.Delete();
            JsonResult jsonResult;
            switch (deleteResult) {
                case ModelDeleteResult.Deleted:
                    jsonResult = Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    break;
                case ModelDeleteResult.ReferenceViolation:
                    jsonResult = Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                    break;
                case ModelDeleteResult.RecordNotLocated:
                    jsonResult = Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    break;
                default:
                    jsonResult = Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                    break;
            }
            if (deleteResult == ModelDeleteResult.Deleted) {
                decimal nFileUID = t.nFileUID;
                Models.File f = Models.File.Retrieve(nFileUID);
                // If the file deletion also succeeds, the reply says the file was removed and
                // deleted. If not, the reply stays at link removed, and the file record stays.
                if (f.Delete() == ModelDeleteResult.Deleted) {
                    jsonResult = Json( new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED")) );
                }
            }
            return jsonResult;
        }
        
        [HttpPost]
        public ActionResult AttachFile(decimal TypeID, decimal FileID, bool? Private = false)
        {
            Models.Type t = Models.Type.Retrieve(TypeID);
            if (t == null) {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));
            }
            Models.File f = Models.File.Retrieve(FileID);
            if (f == null) {
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            }

            // Both the type and the file are checked to exist before the link is inserted. A null
            // Private counts as false, and it is stored as 1 or 0 in lPrivate.
            TypeFile tf = new TypeFile { nTypeUID = TypeID, nFileUID = FileID, lPrivate = (Private ?? false) ? 1 : 0 };
            decimal nTypeFileUID = tf.Insert();
            // Returns the new link id so the client can open or remove this attachment later.
            return Json(new {success = true, newId = nTypeFileUID});
        }

    }
}
