/*
 * Serves address records over HTTP. It offers JSON lookups by facility and type or by id, create,
 * edit and delete posts that bind a posted form onto an Address, and a redirect into the shared
 * Find screen. Create and the edit post share one sequence: bind the form, map the posted cType to
 * its dropdown key through a short-lived data context, validate into ModelState, and only then
 * insert or update. They answer with ExtValidationError when validation fails and with
 * SimpleAjaxResult otherwise. ControllerBase's checks for mode, permission and license run around
 * every action here.
 */
using System;
using System.Data.Linq;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;
using System.Web;
using System.Web.UI;
using System.Security.Principal;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using bravator.Utility;
using System.Net.Mail;

namespace bravator.Controllers {
    /// <summary>
    /// ControllerBase reads this table name to look up each action's Enabled permission, and its
    /// presence also turns on the pre-check of Edit posts.
    /// </summary>
    [Table( Name = "Addresses" )]
    public class AddressController : ControllerBase
    {
        /// <summary>
        /// In customer portal mode this controller has no class-level mode list, so this is the
        /// only action here that passes ControllerBase's mode check; every other action is refused
        /// there.
        /// </summary>
        [AllowedModes( ModuleType.METTeam, ModuleType.METTeamCustomerPortal, ModuleType.METTeamExpress )]
        [HttpPost]
        public JsonResult GetAddress( decimal nFacilityUID, string cType )
        {
            return Json( Address.GetAddress( nFacilityUID, cType ) );
        }

        [HttpPost]
        public JsonResult GetAddressString( decimal nAddressUID )
        {
            var address = Address.Retrieve( nAddressUID );
            // A failed lookup returns a failure result with a localized message instead of an
            // empty address string.
            if ( address != null ) {
                return Json( new SimpleAjaxResult( true, address.ToAddressString() ) );
            }
            return Json( new SimpleAjaxResult( false, L.__("COULD_NOT_LOCATE_ADDRESS_MSG") ) );
        }

        public ActionResult Index()
        {
            // A permanent (301) redirect, so clients may cache the move to List.
            return RedirectToActionPermanent( "List" );
        }

        public JsonResult Retrieve( decimal id )
        {

            return Json( Address.Retrieve( id ) );


        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        public JsonResult Create( FormCollection submitted )
        {
            try {
                // Any exception from binding, key lookup, validation or insert falls to the catch
                // below and becomes the same generic message.
                Address dCopy = new Address();
                this.UpdateModel(dCopy , submitted);
                using(var ctx = new NorbetraWebDataContext()) {
                    // GetDropdownKey maps the posted text to its stored key; when it returns null,
                    // the posted value is kept as it is.
                    dCopy.cType = LocaleHelper.GetDropdownKey(ctx, "Addresses", "cType", dCopy.cType) ?? dCopy.cType;
                }

                // Validate adds its errors to the ModelState that binding filled, so both kinds
                // come back in one ExtValidationError.
                dCopy.Validate(this.ModelState);

                if (!this.ModelState.IsValid) {
                    return this.Json(new ExtValidationError(this.ModelState));
                } else {
                    decimal nAddressUID = dCopy.Insert();

                    // A returned id of zero or less counts as a failed insert.
                    if (nAddressUID > 0) {
                        return Json(new SimpleAjaxResult(true, nAddressUID.ToEnString()));
                    } else {
                        return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
                    }
                }
            } catch {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(long id, decimal nFacilityUID)
        {
            // When no address has this id, a new active one is shown instead; either way it takes
            // the facility id from the request, so a new record is tied to that facility.
            var Address = bravator.Models.Address.Retrieve(id);
            if(Address == null)
                Address = new bravator.Models.Address() { lActive = 1 };
            Address.nFacilityUID = nFacilityUID;
            return View(Address);
        }

        // submits data to an existing object
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // An id of 0 stands for a record not yet saved: it is inserted and its new id
            // returned. Because the action is named Edit, ControllerBase has already answered with
            // a validation error if binding the parameters left ModelState invalid.
            if(id == 0)
            {
                var faCopy = new bravator.Models.Address();
                UpdateModel(faCopy, submitted);
                using( var ldc = new NorbetraWebDataContext()){
                    faCopy.cType = LocaleHelper.GetDropdownKey(ldc, "Addresses", "cType", faCopy.cType) ?? faCopy.cType;
                }

                faCopy.Validate(this.ModelState);

                if(!this.ModelState.IsValid)
                {
                    return this.Json(new ExtValidationError(this.ModelState));
                }

                decimal iFacilityUID = faCopy.Insert();

                return Json(new SimpleAjaxResult(true, iFacilityUID.ToEnString()));
            }

            var dCopy = bravator.Models.Address.Retrieve(id);
            // UpdateModel clears ModelState first, so only errors from this binding and the
            // Validate call below decide the outcome.
            UpdateModel(dCopy, submitted);            
            using( var ldc = new NorbetraWebDataContext()){
                dCopy.cType = LocaleHelper.GetDropdownKey(ldc, "Addresses", "cType", dCopy.cType) ?? dCopy.cType;
            }

            dCopy.Validate(this.ModelState);

            if(!this.ModelState.IsValid)
            {
                return this.Json(new ExtValidationError(this.ModelState));
            }

            try
            {
                dCopy.Update();
            }
            catch( Exception e )
            {
                // Update failures are logged, and the client gets a generic save error, not the
                // exception text.
                LogError(e);
                return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_SAVING_THE_DAT_MSG") ) );
            }


            return Json(new SimpleAjaxResult(true, dCopy.nAddressUID.ToEnString()));
        }

        [HttpPost]
        public ActionResult Delete( decimal id )
        {
            var address = bravator.Models.Address.Retrieve( id );
            // A missing record is mapped to the not-found code, so one switch turns every outcome
            // into a localized result; any other code gives the generic error.
            byte result = address == null ? ( byte )DDT.ExceptionReturns.ExceptionReturnNotFound : address.Delete();

            switch( result )
            {
                case ( byte )DDT.ExceptionReturns.ExceptionReturnSuccess:
                    return Json( new SimpleAjaxResult( true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG") ) );
                case ( byte )DDT.ExceptionReturns.ExceptionReturnCannotDelete:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG") ) );
                case ( byte )DDT.ExceptionReturns.ExceptionReturnNotFound:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_NOT_LOCATED_MSG") ) );
                default:
                    return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_OCCURED_MSG") ) );
            }
        }

        public ActionResult Find( bool persistFindScreenOnAdd = false )
        {
            // The remote-instance check comes first, so on a remote instance
            // persistFindScreenOnAdd has no effect.
            if ( NorbetraUser.CurrentUser.IsRemoteInstance() ) {
                // This type of requests create new objects by entering any text 
                // in the search box, which then generates a huge bulk of "empty" objects.
                TempData[ "DisableAddButton" ] = "true";
            }
            else if ( persistFindScreenOnAdd )
            {
                TempData[ "PersistFindScreenOnAdd" ] = "true";
            }

            // TempData survives the redirect, so Shared's Find action can read which controller
            // and search context to use.
            TempData[ "Controller" ] = "Address";
            TempData[ "Context" ] = "FindAddress";
            return RedirectToAction("Find","Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        [HttpPost]
        public string GetFacilityName( decimal id )
        {
            using (NorbetraWebDataContext norbetraWeb = new NorbetraWebDataContext())
            {
                Facility facility = Facility.Retrieve(id, norbetraWeb);
                // The name is sent as plain text with nosniff, which tells the browser not to
                // guess another content type and render it as markup.
                Response.ContentType = "text/plain";
                Response.AddHeader("X-Content-Type-Options", "nosniff");
                return facility.cFacilityName;
            }
        }
    }

}
