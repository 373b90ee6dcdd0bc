/*
 * Provides the configuration screens for DataCheckSQL records: a list view, create by redirect, an
 * edit form with save, and delete. Every action is behind the class-level configuration
 * permission. Saves and deletes answer with JSON, while the list and edit GET actions return
 * views.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using System.Web.Mvc;
using bravator.Localization;

namespace bravator.Controllers
{
    [ConfigurationPermissionRequired]
    [Table(Name = "DataCheckSQLs")]
    public class DataCheckSQLController : ControllerBase
    {
        /// <summary>
        /// GET: /DataCheckSQL/
        /// </summary>
        public ActionResult Index()
        {
            // A permanent (301) redirect, so clients may cache the move to List.
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// GET: /DataCheckSQL/List (the FindDataCheckSQLs grid)
        /// </summary>
        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// GET: /DataCheckSQL/Create
        /// </summary>
        public ActionResult Create(decimal? nDataCheckUID = null)
        {
            // An id of 0 opens Edit for a new record, and the parent data check UID is carried
            // along.
            return RedirectToAction("Edit", new { id = 0, nDataCheckUID = nDataCheckUID });
        }

        /// <summary>
        /// GET: /DataCheckSQL/Edit/5
        /// </summary>
        /// <param name="id">nDataCheckSQLUID</param>
        public ActionResult Edit(decimal id, decimal? nDataCheckUID = null)
        {
            // An unknown id gives a new record already linked to the given parent.
            DataCheckSQL dataCheckMetric = DataCheckSQL.Retrieve(id) ?? new DataCheckSQL { nDataCheckUID = nDataCheckUID };
            return View(dataCheckMetric);
        }

        /*
		 * POST: /DataCheckSQL/Edit/#
		 */
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // Request validation is off for this action, so fields may carry characters such as <
            // that ASP.NET would otherwise reject.
            DataCheckSQL dataCheckMetric = DataCheckSQL.Retrieve(id) ?? new DataCheckSQL();
            UpdateModel(dataCheckMetric, submitted);

            // Model errors are returned as an ExtValidationError before any write happens.
            dataCheckMetric.Validate(base.ModelState);
            if (!ModelState.IsValid) return Json(new ExtValidationError(ModelState));

            try
            {
                // A positive id updates the existing record. Id 0, as sent by Create, inserts a
                // new one.
                if (id > 0) dataCheckMetric.Update();
                else dataCheckMetric.Insert();
            }
            catch (Exception e)
            {
                // The exception is logged, and the client gets only a generic save message.
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("")));
        }

        /// <summary>
        /// GET: /DataCheckSQLs/Delete/{nDataCheckSQLUID}
        /// </summary>
        /// <param name="id">nDataCheckSQLUID</param>
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            DataCheckSQL dataCheckMetric = DataCheckSQL.Retrieve(id);
            // A missing record is mapped to RecordNotLocated, so one switch covers every outcome.
            switch (dataCheckMetric == null ? ModelDeleteResult.RecordNotLocated : dataCheckMetric.Delete())
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }
    }
}
