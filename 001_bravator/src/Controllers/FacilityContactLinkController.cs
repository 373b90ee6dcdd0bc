/*
 * Serves the links between facilities and contacts to the browser, mostly as JSON. The extended
 * actions at the top work on a facility/contact pair or a link UID: CreateOrSave and CreateLink
 * add links, DeleteLink removes one by pair, and SetEscalationValues fills in the offsets, group
 * and recall flag. The remaining actions are the usual list/create/edit/delete screens. ListData
 * feeds a paged grid, and Edit and Delete work by link UID. Most JSON replies are SimpleAjaxResult
 * values with localized messages from L.__.
 */
namespace bravator.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic;
    using System.Web;
    using System.Web.Mvc;
    using bravator.Helpers;
    using bravator.Json;
    using bravator.Models;
    using System.DirectoryServices;
    using bravator.Utility;
	using System.Data.Linq.Mapping;
	
    
    [Table(Name="FacilityContactLinks")]
    public class FacilityContactLinkController : ControllerBase {
	
        #region Extended Controller Methods

        /// <summary>
        /// Upserts by the facility/contact pair. The lookup includes inactive rows (GetList(true)),
        /// so an earlier deactivated link for the same pair is reused: its UID is copied onto the
        /// submitted link and Update reactivates it instead of adding a second row.
        /// </summary>
        public JsonResult CreateOrSave(FacilityContactLink link)
        {
            link.lActive = 1;
            FacilityContactLink found = FacilityContactLink.GetList(true).Where(w => w.nFacilityUID == link.nFacilityUID && w.nContactUID == link.nContactUID).FirstOrDefault();
            if (found != null)
            {
                link.nFacilityContactLinkUID = found.nFacilityContactLinkUID;
                link.Update();
            }
            else
            {
                link.Insert();
            }
            return base.Json(new SimpleAjaxResult(true, L.__("SUCCEEDED_MSG")));
        }

        /// <summary>
        /// Inserts a fresh active link with escalation defaults (no recall, empty group, zero
        /// offsets) and does not look for an existing link for the pair. The new UID comes back as
        /// text in the result message so the client can address the link afterwards.
        /// </summary>
        public JsonResult CreateLink( decimal nContactUID, decimal nFacilityUID )
        {
            FacilityContactLink link = new FacilityContactLink
                                       {
                                           lEnableRecall = 0,
                                           cGroup = "",
                                           nEndOffset = 0,
                                           nStartOffset = 0,
                                           nContactUID = nContactUID,
                                           nFacilityUID = nFacilityUID,
                                           lActive = 1
                                       };
            decimal nFacilityContactLinkUID = link.Insert();
            return base.Json(new SimpleAjaxResult(true, nFacilityContactLinkUID.ToEnString()));
        }

        /// <summary>
        /// Deletes the first link found for the pair. When none matches, the reply carries success
        /// false and a not-found message instead of a delete result.
        /// </summary>
        public JsonResult DeleteLink( decimal nContactUID, decimal nFacilityUID )
        {
            FacilityContactLink found = FacilityContactLink.GetList().Where( w => w.nContactUID == nContactUID && w.nFacilityUID == nFacilityUID ).FirstOrDefault();
            if( found != null )
                return base.Json(found.Delete().ProcessDeleteResult());

            return base.Json(new SimpleAjaxResult(false, L.__("ERROR_RECORD_NOT_FOUND_PLEASE_TRY_AGAIN_MSG")));
        }

        /// <summary>
        /// Overwrites every escalation field of the link in one call and also marks it active. An
        /// unknown UID changes nothing and returns success false.
        /// </summary>
        public JsonResult SetEscalationValues(decimal nFacilityContactLinkUID, int nStartOffset, int nEndOffset, string cGroup, int lEnableRecall )
         {
             FacilityContactLink link = FacilityContactLink.Retrieve(nFacilityContactLinkUID);
             if( link != null )
             {
                 link.nStartOffset = nStartOffset;
                 link.nEndOffset = nEndOffset;
                 link.cGroup = cGroup;
                 link.lEnableRecall = lEnableRecall;
                 link.lActive = 1;
                 link.Update();
                 return base.Json( new SimpleAjaxResult( true, L.__( "GOOD") ) );
             }

             return base.Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATE_RECORD_MSG")));
         }
        #endregion
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View();
        }
        /// <summary>
        /// Any exception from Insert is swallowed and the empty create view is shown again. On
        /// success the browser is redirected to the Edit screen of the new UID.
        /// </summary>
        [HttpPost]
        public ActionResult Create(FacilityContactLink submitted)
        {
            try
            {
                decimal nFacilityContactLinkUID = submitted.Insert();
                return RedirectToAction("Edit", new { id = nFacilityContactLinkUID });
            }
            catch
            {
                return View();
            }
        }


        public ActionResult Edit(decimal id)
        {
            FacilityContactLink facilitiycontactlink = FacilityContactLink.Retrieve(id);
            return View(facilitiycontactlink);
        }
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            FacilityContactLink facilitiycontactlink = FacilityContactLink.Retrieve(id);

            UpdateModel(facilitiycontactlink, submitted);
            facilitiycontactlink.Validate( ModelState );

            if (!ModelState.IsValid)
            {
                return base.Json( new ExtValidationError(ModelState));
            }

            try
            {
                facilitiycontactlink.Update();
            }
            catch (Exception oops)
            {
                LogError(oops);
                return base.Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return base.Json(new SimpleAjaxResult(true, L.__("FACILITYCONTACTLINK_SAVED_MSG")));
        
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            FacilityContactLink facilitiycontactlink = FacilityContactLink.Retrieve(id);
            // A missing record is reported as RecordNotLocated, so the client receives a delete
            // result code either way, wrapped raw in Data<Byte>.
            byte isDeleted = facilitiycontactlink == null ? ModelDeleteResult.RecordNotLocated : facilitiycontactlink.Delete();
            return base.Json(new Data<Byte>(isDeleted));
        }

        public ActionResult Find()
        {
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive=false)
        {
            IQueryable<FacilityContactLink> q = FacilityContactLink.GetList(includeInactive);

            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
                q = q.Where(filterColumn.AsDbIdentifier() + @".Contains( @0 )", filterValue);

            if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection)) {
                string direction = (sortDirection.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) || sortDirection.Trim().Equals("DESCENDING", StringComparison.OrdinalIgnoreCase)) ? @"DESC" : @"ASC";
                q =  q.OrderBy(sortColumn.AsDbIdentifier() + @" " + direction);
            }
            var data = new {
                totalRecords = q.Count(),
                data = q.Paginate(recordStart, recordCount)
            };
            JsonResult r = base.Json(data);
            return r;
        }

        
    }
}
