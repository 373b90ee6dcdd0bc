/*
 * Serves pricing records for the licensed commerce module through the same create/edit, delete,
 * find and paged-list actions as the other record controllers. The edit view gets a PricingModel
 * that joins the pricing row, its procedure default and the matching type row from vw_Types.
 * GetReadonlyData returns the same joined fields for a chosen procedure default as JSON, for
 * display as read-only values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Data.SqlClient;
using System.Web.UI;
using System.Data;
using bravator.Models;
using bravator.Json;
using bravator.Utility;
using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [LicensedModule(ModuleType.METTeamCommerce)]
    [Table(Name = "Pricing")]
    public class PricingController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return RedirectToAction("Edit", new { id = 0 });
        }

        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            // The posted form is ignored; the action only redirects to a blank edit form.
            return RedirectToAction("Edit", new { id = 0 });
        }

        public ActionResult Edit(decimal id)
        {
            using (var dblinq = new NorbetraWebDataContext())
            {
                var tModel = new PricingModel();

                // Each lookup falls back to an empty object, so the view always gets all three
                // parts. The chain runs from the pricing row to its nTypeProcedureDefaultUID, then
                // to the default's nTypeUID, then to the vw_Types row with that nTyTypeUID.
                tModel.pri = Pricing.Retrieve(id) ?? new Pricing();
                tModel.tpd = TypeProcedureDefault.Retrieve(tModel.pri.nTypeProcedureDefaultUID) ?? new TypeProcedureDefault();
                tModel.typ = dblinq.vw_Types.Where(typ => typ.nTyTypeUID == tModel.tpd.nTypeUID).FirstOrDefault() ?? new vw_Type();

                return View(tModel);
            }
        }

        [HttpPost][ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // An unknown id gives a blank Pricing, which the bound form fields then fill in.
            Pricing model = Pricing.Retrieve(id) ?? new Pricing();
            UpdateModel(model, submitted);

            model.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // The path depends on the bound model's own key: a loaded record updates, while a
                // blank one with key 0 inserts.
                if (model.nPricingUID > 0)
                {
                    model.Update();
                }
                else
                {
                    model.Insert();
                    // Concatenating with "" turns the new key into the reply's message string.
                    return Json(new SimpleAjaxResult(true, "" + model.nPricingUID));
                }
            }
            catch (Exception ex)
            {
                // An exception from either save is logged and reported with the generic save
                // error.
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("PRICING_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Pricing pricing = Pricing.Retrieve(id);

            // A missing pricing record counts as RecordNotLocated, so one switch handles every
            // delete outcome.
            byte nResult = pricing == null ? ModelDeleteResult.RecordNotLocated : pricing.Delete();

            switch (nResult)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    // A reference violation here gets its own "used by other records" message.
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        [HttpPost]
        public JsonResult GetReadonlyData(decimal nTypeProcedureDefaultUID)
        {
            using (var dblinq = new NorbetraWebDataContext())
            {
                TypeProcedureDefault tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
                
                // When no type row matches, an empty vw_Type fills the type fields with their
                // default values.
                var typ = dblinq.vw_Types.Where(ty => ty.nTyTypeUID == tpd.nTypeUID).FirstOrDefault() ?? new vw_Type();

                return Json(new //retrieve default readonly fields
                {
                    cProcedureName = tpd.cProcedureName,
                    nTypeProcedureDefaultUID = nTypeProcedureDefaultUID,
                    nStandardPrice = tpd.nStandardPrice,
                    nTypeUID = tpd.nTypeUID,
                    cTyDescription = typ.cTyDescription,
                    nTyManufacturerUID = typ.nTyManufacturerUID,
                    cTyModelNumber = typ.cTyModelNumber
                });
            }
        }

        /// <summary>
        /// Passes the "Pricing" controller name and the "FindPricings" context to the shared Find
        /// screen through TempData. A remote instance disables the Add button.
        /// </summary>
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

            TempData["Controller"] = "Pricing";
            TempData["Context"] = "FindPricings";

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
            // Starts from Pricing.GetList, which takes includeInactive; filtering, sorting and
            // paging follow the same rules as the part list.
            IQueryable<Pricing> result = Pricing.GetList(includeInactive);

            if (!String.IsNullOrEmpty(filterColumn)
                && !String.IsNullOrEmpty(filterValue))
            {
                // The filter column is escaped as an identifier and the value is bound as @0, for
                // a Contains match.
                result = result.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!String.IsNullOrEmpty(sortColumn)
                && !String.IsNullOrEmpty(sortDirection))
            {
                // Any direction other than "desc" or "descending", in any case, sorts ascending.
                bool descending = sortDirection.Equals("desc", StringComparison.OrdinalIgnoreCase)
                    || sortDirection.Equals("descending", StringComparison.OrdinalIgnoreCase);
                result = result.OrderBy(sortColumn.AsDbIdentifier() + (descending ? " descending" : " ascending"));
            }
            
            // The total count is taken before paging, so the client gets the full number of
            // matches with one page of rows.
            var data = new 
            {
                records = result.Count(),
                data = result.Paginate(recordStart, recordCount)
            };

            JsonResult jsonResult = Json(data);

            return jsonResult;
        }

    }
}
