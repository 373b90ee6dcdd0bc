/*
 * Handles the web actions for TypeProcedureDefault records, each of which belongs to a type
 * identified by nTypeUID. GET Create only checks that a type was given and redirects to Edit with
 * id 0; Edit shows either a stored record or a blank one. Both POST Create and POST Edit fill a
 * model from the form and map three dropdown fields through LocaleHelper.GetDropdownKey before
 * validating. They answer with JSON: validation errors, or a SimpleAjaxResult carrying the record
 * key. Delete, GetProcedureUID and GetCertFormat look the record up by key, and Find passes its
 * settings to the shared Find screen through TempData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using bravator.Helpers;
using System.Data.Linq.SqlClient;

namespace bravator.Controllers
{

    [System.Data.Linq.Mapping.Table(Name = "TypeProcedureDefaults")]
    public class TypeProcedureDefaultController : ControllerBase
    {

        /// <summary>
        /// Unlike the other lookups here, a missing record is not returned as a JSON failure.
        /// Instead it throws the exception that Logger.LogAndThrow produces, after the localized
        /// message is combined with the route.
        /// </summary>
        public JsonResult Retrieve(decimal id) {
            TypeProcedureDefault model = TypeProcedureDefault.Retrieve(id);
            if (model == null) {
                throw Logger.LogAndThrow(L.__("ERROR_INVALID_NTYPEPROCEDUREDEFAULTUID_IN_THE_RETRIEVE_METHOD") + " /TypeProcedureDefault/Retrieve");
            }
            return Json(model);
        }

        public ActionResult Index()
        {
            // Sends a permanent (301) redirect, so clients may cache the move to List.
            return RedirectToActionPermanent("List");
        }


        public ActionResult Create(decimal? nTypeUID)
        {

            // A type is required because the redirect passes id 0, which makes Edit build a blank
            // record bound to this nTypeUID.
            if (nTypeUID == null)
            {
                throw new Exception("Note to the Developer: Please specify a TypeUID when creating a new object to initially bind the associatation. These objects can't exist without this definition anyway.");
            }

            return RedirectToAction("Edit", "TypeProcedureDefault", new {id = 0, nTypeUID = nTypeUID} );

        }


        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var model = new TypeProcedureDefault();
                UpdateModel(model, submitted);

                using (var context = new NorbetraWebDataContext())
                {
                    // Each lookup uses the mapped key when GetDropdownKey returns one and
                    // otherwise keeps the submitted text. cStandardTimeType is looked up under
                    // TypeProcedureDefaults, while cCertFormat and cIntervalUOM are looked up
                    // under CallSheets.
                    model.cStandardTimeType = LocaleHelper.GetDropdownKey(context, "TypeProcedureDefaults", "cStandardTimeType", model.cStandardTimeType) ?? model.cStandardTimeType;
                    model.cCertFormat = LocaleHelper.GetDropdownKey(context, "CallSheets", "cCertFormat", model.cCertFormat) ?? model.cCertFormat;
                    model.cIntervalUOM = LocaleHelper.GetDropdownKey(context, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ?? model.cIntervalUOM;
                }

                model.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }
                // Insert returns the new key, and any value of zero or below is reported as a
                // failure.
                decimal ret = model.Insert();
                if (ret > 0) {
                    return Json(new SimpleAjaxResult(true, ret.ToString()));
                }
                else {
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
                }
            }
            catch
            {
                // Any exception in the block, from UpdateModel through Insert, ends here with the
                // same generic message and is not logged.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }

        }


        public ActionResult Edit(long id, decimal? nTypeUID)
        {

            // With id 0 no record is expected, so a new one starts with a standard price and time
            // of zero.
            var typeProcedureDefault = TypeProcedureDefault.Retrieve(id);
            if (typeProcedureDefault == null)
            {
                typeProcedureDefault = new TypeProcedureDefault
                {
                    nStandardPrice = 0,
                    nStandardTime = 0
                };
            }
            // When nTypeUID is supplied, it replaces the type even on an existing record.
            if (nTypeUID != null)
            {
                typeProcedureDefault.nTypeUID = (decimal)nTypeUID;
            }
            return View(typeProcedureDefault);
        }


        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal? id, FormCollection submitted)
        {
            // A null or zero id means the form describes a new record to insert rather than an
            // update.
            if (id == null || id == 0)
            {
                var model = new TypeProcedureDefault();
                UpdateModel(model, submitted);
                // This depends on UpdateModel having already set nTypeUID. Only active,
                // non-deleted siblings of the same type are counted, so inactive or deleted rows
                // do not affect the order.
                var previousSequences = TypeProcedureDefault.GetList(x => x.lActive != 0 && x.lDeleted == 0 && x.nTypeUID == model.nTypeUID, false);
                if (previousSequences.Count() > 0)
                {
                    // For example, if the siblings have orders 0, 1 and 4, the new record gets 5;
                    // with no siblings it gets 0.
                    var max = previousSequences.Max(x => x.nOrder);
                    model.nOrder = max + 1;
                }
                else
                {
                    model.nOrder = 0;
                }
                using (var context = new NorbetraWebDataContext())
                {
                    model.cStandardTimeType = LocaleHelper.GetDropdownKey(context, "TypeProcedureDefaults", "cStandardTimeType", model.cStandardTimeType) ?? model.cStandardTimeType;
                    model.cCertFormat = LocaleHelper.GetDropdownKey(context, "CallSheets", "cCertFormat", model.cCertFormat) ?? model.cCertFormat;
                    model.cIntervalUOM = LocaleHelper.GetDropdownKey(context, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ?? model.cIntervalUOM;
                }

                model.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }
                // The key returned by Insert is sent back as a success without being checked.
                decimal newTypeProcedureDefaultUID = model.Insert();
                return Json(new SimpleAjaxResult(true, newTypeProcedureDefaultUID.ToString() ));
            }

            // Update path: the stored record is loaded and the submitted fields are written over
            // it before the dropdowns are mapped.
            TypeProcedureDefault model1 = TypeProcedureDefault.Retrieve((decimal)id);
            UpdateModel(model1, submitted);

            using (var context = new NorbetraWebDataContext())
            {
                model1.cStandardTimeType = LocaleHelper.GetDropdownKey(context, "TypeProcedureDefaults", "cStandardTimeType", model1.cStandardTimeType) ?? model1.cStandardTimeType;
                model1.cCertFormat = LocaleHelper.GetDropdownKey(context, "CallSheets", "cCertFormat", model1.cCertFormat) ?? model1.cCertFormat;
                model1.cIntervalUOM = LocaleHelper.GetDropdownKey(context, "CallSheets", "cIntervalUOM", model1.cIntervalUOM) ?? model1.cIntervalUOM;
            }

            model1.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            // Only the Update call is guarded here; its errors are logged through LogError and the
            // client receives a generic save-failure message.
            try
            {

                model1.Update();

            }
            catch (Exception error)
            {
                LogError(error);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, model1.nTypeProcedureDefaultUID.ToString()));

        }




        [HttpPost]
        public ActionResult Delete(decimal id)
        {

            TypeProcedureDefault model = TypeProcedureDefault.Retrieve(id);

            if (model == null) {
                return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATE_RECORD_TO_DELETE_PLEASE_TRY_AGAIN")));
            }
            else {

                // Delete returns a byte status code, which Helper.ProcessDeleteResult turns into
                // the JSON reply.
                byte deleteResult = model.Delete();
                return Json(Helper.ProcessDeleteResult(deleteResult));

            }

        }



        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // On a remote instance the Add button is disabled, and persistFindScreenOnAdd is
            // ignored because the else branch never runs.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }
            // These two keys tell the shared Find action which controller and search context to
            // use.
            TempData["Controller"] = "TypeProcedureDefault";
            TempData["Context"] = "FindTypeProcedureDefaults";

            return RedirectToAction("Find", "Shared");

        }



        [HttpPost]
        public JsonResult GetProcedureUID(decimal nTypeProcedureDefaultUID)
        {
            TypeProcedureDefault model = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);

            if (model == null)
            {
                // A missing record yields a failure result with an empty message.
                return Json(new SimpleAjaxResult(false, ""));

            }
            else
            {
                // nProcedureUID is sent as text produced by ToEnString.
                return Json(new SimpleAjaxResult(true, model.nProcedureUID.ToEnString()));
            }


        }


        public ActionResult List()
        {

            return View();
        }


        public JsonResult GetCertFormat(decimal nTypeProcedureDefaultUID)
        {

            TypeProcedureDefault model = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);

            if (model == null)
            {
                return Json(new SimpleAjaxResult(false, ""));

            }
            else
            {
                // Returns cCertFormat as stored, which is the dropdown key when mapping succeeded
                // on save.
                return Json(new SimpleAjaxResult(true, model.cCertFormat));
            }

        }


    }
}
