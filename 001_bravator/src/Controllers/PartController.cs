/*
 * Serves the Parts screens as MVC actions that mostly answer with JSON: single-record fetch and
 * quantity update, a combined create/edit form, delete, a paged list, a redirect to the shared
 * Find screen, and attaching or removing files. Edit and delete follow one pattern: load by id
 * through Part.Retrieve, act through the model's Update, Insert or Delete, then wrap the outcome
 * in a SimpleAjaxResult whose message comes from L.__. Listing starts from Part.GetList, then adds
 * an optional Dynamic LINQ filter and sort, counts the matches and pages them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web.Security;
using System.IO;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Data.SqlClient;
using System.Web.UI;
using System.Data;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [Table(Name="Parts")]
    [AllowedModes(new ModuleType[] { ModuleType.METTeam, ModuleType.METTeamMobile, ModuleType.METTeamExpress })]
    public class PartController : ControllerBase
    {
        
        // Loads the part through a context created here and passed to Part.Retrieve, sets the
        // on-hand count and saves through Update. On success it replies with an empty message;
        // otherwise it sends the localized update error.
        public JsonResult UpdateQuantityOnHand(decimal nPartUID, int nQuantityOnHand)
        {
            using (var dblinq = new NorbetraWebDataContext())
            {
                Part part = Part.Retrieve(nPartUID, dblinq);
                part.nQuantityonhand = nQuantityOnHand;

                if (part.Update())
                {
                    return Json(new SimpleAjaxResult(true, ""));
                }
                else
                {
                    return Json(new SimpleAjaxResult(false, L.__("ERROR_WHILE_UPDATING_QUANTITY_MSG")));
                }
            }
        }

        // A matching part is serialized whole as JSON; when no record matches, the action returns
        // null instead of a JsonResult.
        public JsonResult Retrieve(decimal id)
        {
            var part = Part.Retrieve(id);
            if (part == null)
            {
                return null;
            }

            return Json(part);
        }
       
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return RedirectToAction("Edit", new { id = 0 });
        }
        
        [HttpPost]
        public ActionResult Create(Part submitted)
        {
            // Sends the browser to the GET Edit action with id 0, which opens the blank form; the
            // posted part goes along as a route value.
            return RedirectToAction("Edit", new { id = 0, submitted = submitted });
        }

        public ActionResult Edit(decimal id)
        {
            // Both id 0 and an id with no record give a blank Part, so one view serves both create
            // and edit.
            Part model = Part.Retrieve(id) ?? new Part();
            return View(model);
        }
        
        [HttpPost][ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            Part model = Part.Retrieve(id) ?? new Part();
            // Binds the posted form fields onto the loaded or blank entity before validation.
            UpdateModel(model, submitted);

            // Validate writes its errors into ModelState; if any are found, the reply is an
            // ExtValidationError and nothing is saved.
            model.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // The requested id, not the bound model, picks the path: id 0 inserts, and id 42
                // updates record 42.
                if (id > 0)
                {
                    if (!model.Update())
                    {
                        return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                    }

                    // Extended data is stored under the entity name "Part" only after Update
                    // returns true; a failed update has already returned.
                    string extendedData = submitted["ExtendedData"];
                    ExtendedData.SaveExtendedData("Part", id, extendedData);
                }
                else
                {
                    model.Insert();

                    string extendedData = submitted["ExtendedData"];
                    // The key read from the model after Insert is used to file the extended data
                    // and is returned as the reply message.
                    ExtendedData.SaveExtendedData("Part", model.nPartUID, extendedData);

                    return Json(new SimpleAjaxResult(true, model.nPartUID.ToString()));
                }
            }
            catch (Exception ex)
            {
                // An exception from the update, the insert or the extended-data save is logged and
                // reported with the generic save error.
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("PART_SAVED_MSG")));
        }
        
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Part part = Part.Retrieve(id);

            // A missing record is treated as RecordNotLocated, so one switch covers every outcome
            // code from Part.Delete.
            byte nResult = part == null ? ModelDeleteResult.RecordNotLocated : part.Delete();

            switch (nResult)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        // Hands settings to the shared Find action through TempData, which lasts across the
        // redirect. For a remote instance the Add button is disabled and persistFindScreenOnAdd is
        // ignored.
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd == true)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "Part";
            TempData["Context"] = "FindProcedureParts";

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
            bool includeInactive = false)
        {
            IQueryable<Part> result = Part.GetList(includeInactive);

            if (!String.IsNullOrEmpty(filterColumn)
                && !String.IsNullOrEmpty(filterValue))
            {
                // The column name passes through AsDbIdentifier and is spliced into the Dynamic
                // LINQ text. The value goes in as parameter @0, so filterValue "bolt" becomes a
                // Contains test on that column against "bolt".
                result = result.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!String.IsNullOrEmpty(sortColumn)
                && !String.IsNullOrEmpty(sortDirection))
            {
                // Sorting needs both a column and a direction. Only "desc" or "descending", in any
                // letter case, sorts descending; any other non-empty direction sorts ascending.
                bool descending = sortDirection.Equals("desc", StringComparison.OrdinalIgnoreCase)
                    || sortDirection.Equals("descending", StringComparison.OrdinalIgnoreCase);
                result = result.OrderBy(sortColumn.AsDbIdentifier() + (descending ? " descending" : " ascending"));
            }
            
            // records counts every filtered match before paging, while data holds one page:
            // recordStart 0 with recordCount 25 gives the first 25 rows.
            var data = new 
            {
                records = result.Count(),
                data = result.Paginate(recordStart, recordCount)
            };

            JsonResult jsonResult = Json(data);

            return jsonResult;
        }
       
        // Links an existing file to an existing part after checking that both exist. A Private
        // value of null or false is stored as 0, and true as 1.
        [HttpPost]
        public ActionResult AttachFile(decimal PartID, decimal FileID, bool? Private = false)
        {
            Part part = Part.Retrieve(PartID);
            if (part == null)
            {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));
            }
            else
            {
                Models.File file = Models.File.Retrieve(FileID);
                if (file == null)
                {
                    return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
                }
                else
                {
                    PartFile _PartFile = new PartFile
                    {
                        nPartUID = PartID,
                        nFileUID = FileID, 
                        lPrivate = Private == true ? 1 : 0
                    };
                    decimal nNewID = _PartFile.Insert();

                    // Replies with the new link's key under ID instead of a SimpleAjaxResult.
                    return Json(new { success = true, ID = nNewID });
                }
            }
        }

        [HttpPost]
        public ActionResult RemovePartFile(decimal partFileID)
        {
            PartFile _PartFile = PartFile.Retrieve(partFileID);
            if (_PartFile == null)
            {
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            }

            // Deletes the part-file link first; the reply is chosen from the link's delete result.
            byte nResult = _PartFile.Delete();
            JsonResult jsonResult;

            switch (nResult)
            {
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

            // The file record itself is deleted only after its link is gone. If that second delete
            // succeeds, the reply changes to the removed-and-deleted message; otherwise the link
            // result stands.
            if (nResult == ModelDeleteResult.Deleted)
            {
                decimal nFileUID = _PartFile.nFileUID;
                Models.File tmpFile = Models.File.Retrieve(nFileUID);
                if (tmpFile.Delete() == ModelDeleteResult.Deleted)
                {
                    jsonResult = Json(new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED")));
                }
            }

            return jsonResult;

        }

    }
}
