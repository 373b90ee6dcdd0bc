/*
 * Serves estimate line items over MVC: edit screens, JSON save and delete endpoints, a cost lookup
 * and a filtered, sorted, paged list. Posted forms are bound onto an EstimateItem and validated
 * into ModelState. Failed validation comes back as JSON field errors; otherwise the item is
 * inserted or updated and a localized message or new key is returned. The edit screens fill
 * defaults for new items inside one data context: quantity 1, the part's price, and the default
 * calibration procedure for the type. GetCost prices an item either from a chosen pricing row or
 * from the funding calculation as of the estimate's date.
 */
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Utility;

using bravator.Json;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    [Table( Name="EstimateItems" )]
    public class EstimateItemController : ControllerBase
    {
        public ActionResult Index()
        {
            // The permanent redirect (HTTP 301) sends the bare controller URL to the List screen.
            return RedirectToActionPermanent( "List" );
        }

        public ActionResult Create() 
        {
            return View();
        }

        [HttpPost]
        public ActionResult Create( FormCollection submitted )
        {
            try
            {
                EstimateItem item = new EstimateItem();
                // Form values are copied onto the new item by property name before validation, so
                // Validate checks the submitted data.
                UpdateModel( item, submitted );

                item.Validate( ModelState, null );

                if( !ModelState.IsValid )
                {
                    // Field errors are returned as JSON rather than a re-rendered view, because
                    // this action answers an Ajax form post.
                    return Json( new ExtValidationError( ModelState ) );
                }

                decimal newID = item.Insert();

                // Insert returns the new key, and any key of zero or less is reported as a failed
                // save.
                if( newID > 0 )
                {
                    return Json( new { success = true, id = newID } );
                }
                else
                {
                    return Json( new SimpleAjaxResult( false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") ) );
                }

            }
            catch ( Exception e )
            {
                LogError( e, "" );
                // The exception text is appended to the localized error message sent back to the
                // client.
                return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_HAS_OCCURED_MSG")+ e.Message ) );
            }
        }   

        /// <summary>
        /// Builds the part-line edit model. An id of 0, or one not found, gives a fresh item with
        /// lActive set to 1. For example, with id=0 and nPartUID=7 the new item gets part 7,
        /// quantity 1, and part 7's nItemPrice as its cost.
        /// </summary>
        public ActionResult EditQuotePart(
            decimal id=0,
            decimal nEstimateUID=0,
            decimal nPartUID=0 )
        {
            QuotePartModel model = new QuotePartModel();
            model.Part = new Part();
            model.QuoteDefault = new EstimateItem();
            
            using( NorbetraWebDataContext dc = new NorbetraWebDataContext() )
            {
                model.QuoteDefault = EstimateItem.Retrieve( id, dc ) ?? new EstimateItem() { lActive = 1 };

                if( nPartUID > new decimal( 0 ) )
                {
                    model.Part = Part.Retrieve( nPartUID, dc );
                    // The part key from the query replaces the saved item's part whenever one is
                    // passed.
                    model.QuoteDefault.nPartUID = nPartUID;
                }

                if( model.QuoteDefault.nEstimateItemUID <= 0)
                {
                    model.QuoteDefault.nQuantity = 1;
                    // Without a part key, the cost comes from the blank Part created above.
                    model.QuoteDefault.nCost = model.Part.nItemPrice;
                }

                // The estimate key from the query is always written onto the item, existing or
                // new, and is 0 when omitted.
                model.QuoteDefault.nEstimateUID = nEstimateUID;
            }

            return View( model );
        }
        public ActionResult EditQuoteDefault(
            decimal id=0,
            decimal nFacilityUID=0,
            decimal nEstimateUID=0,
            decimal nTypeUID=0)
        {
            QuoteDefaultModel model = new QuoteDefaultModel();
            model.nFacilityUID   = nFacilityUID;
            model.nEstimateUID   = nEstimateUID;
            model.Type           = new vw_Type();
            model.QuoteDefault   = new EstimateItem();

            using( NorbetraWebDataContext dc = new NorbetraWebDataContext() )
            {
                // A missing or unknown id yields a blank item, and the defaults below are filled
                // only when id is 0 or less.
                model.QuoteDefault = EstimateItem.Retrieve( id, dc ) ?? new EstimateItem();
                model.QuoteDefault.nEstimateUID = nEstimateUID;


                if( id <= new decimal( 0 ))
                {
                    model.QuoteDefault.nQuantity = new decimal(1) ;
                }

                if( nTypeUID > 0 )
                {
                    model.Type = vw_Type.Retrieve( nTypeUID, null );
                    // A saved item keeps its own type; the query's type is used only when the item
                    // has none.
                    model.QuoteDefault.nTypeUID = model.QuoteDefault.nTypeUID ?? nTypeUID;
                }

                spl_GetDefaultProcedureResult procRow;

                // For new items, the first default "Calibration" procedure for the type is looked
                // up. An existing procedure key is kept, but nTypeProcedureDefaultUID is always
                // replaced by the row's value.
                if( id <= new decimal( 0 ) ) 
                {
                    procRow = dc.spl_GetDefaultProcedure( nTypeUID, "Calibration", null ).FirstOrDefault();    
                    if(procRow != null)
                    {
                        model.QuoteDefault.nTypeProcedureDefaultUID = procRow.nTypeProcedureDefaultUID;
                        model.QuoteDefault.nProcedureUID = model.QuoteDefault.nProcedureUID ?? procRow.nProcedureUID;
                    }
                }
            }

            return View( model );
        }
        /// <summary>
        /// Returns the unit cost, the total and the pricing key. With nPricingUID given and that
        /// row priced at 50, nQuantity 3 gives nCost 50 and nTotalCost 150, and the key is echoed
        /// back. Without it, the funding calculation picks the price and the pricing key.
        /// </summary>
        [HttpPost]
        public JsonResult GetCost( 
            decimal     nTypeUID,
            decimal     nTypeProcedureDefaultUID,
            decimal?    nPricingUID,
            decimal     nFacilityUID,
            int         nQuantity,
            bool        ISOCert,
            decimal?    nEstimateUID   = null )
        {
            double rate       = 0;
            double callSheetCost  = 0;
            double laborRate  = 0;
            double totalCost  = 0;
            DateTime EstimateDate = DateTime.Now;

            using(NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                if(nEstimateUID != null)
                {
                    var estimate = Estimate.Retrieve((decimal)nEstimateUID, dc);
                    // The estimate's date feeds the pricing calculation and falls back to the
                    // current time when the estimate or its date is missing.
                    EstimateDate = estimate == null ? DateTime.Now : ( estimate.tEstimateDate ?? DateTime.Now );
                }

                if( nPricingUID != null )
                {
                    var pricingRow = Pricing.Retrieve( (decimal)nPricingUID, dc );

                    if( pricingRow == null )
                    {
                        // An unknown pricing key returns null, which MVC sends as an empty
                        // response instead of JSON.
                        return null;
                    }
                    
                    callSheetCost = (double) pricingRow.nPrice;
                }
                else
                {
                    rate = Funding.GetCallSheetRate( null, nFacilityUID, NorbetraUser.CurrentUser.ActiveFacility );
                    // The ref arguments receive the unit cost and the chosen pricing key, which
                    // the response then reports.
                    Funding.GetEstimate( nTypeUID, nFacilityUID, NorbetraUser.CurrentUser.ActiveFacility, "Calibration", rate, ref callSheetCost, ref laborRate, EstimateDate, ref nPricingUID, true, nTypeProcedureDefaultUID,  ISOCert);
                }
            }
            // Quantity scales the per-unit cost, so a quantity of 0 gives a total of 0.
            totalCost = callSheetCost * nQuantity;
            
            return Json( new {
                nTotalCost = totalCost,
                nCost = callSheetCost,
                nPricingUID = nPricingUID
            } );
        }

        //---------------------------------------------------------------------
        public ActionResult Edit( decimal id )
        {
            // An unknown id renders an empty form rather than an error.
            EstimateItem item = EstimateItem.Retrieve( id ) ?? new EstimateItem();
            return View( item );
        }

        [HttpPost]
        [ValidateInput( false )]
        public ActionResult Edit( decimal id, FormCollection submitted )
        {
            EstimateItem item = EstimateItem.Retrieve( id ) ?? new EstimateItem();

            UpdateModel( item, submitted );
            item.Validate( ModelState, null );

            if( !ModelState.IsValid )
            {
                return Json( new ExtValidationError( ModelState ) );
            }

            try
            {
                // A positive id updates the loaded record, and any other id inserts a new one.
                if( id > 0 )
                {
                    item.Update();
                }
                else
                {
                    if( item.nTypeUID != null )
                    {
                        // On insert only, the item's description is copied from the chosen type.
                        bravator.Models.Type objType = bravator.Models.Type.Retrieve( (decimal)item.nTypeUID );
                        item.cDescription = objType.cDescription;
                    }

                    id = item.Insert();
                    // Inserts return the new key as the message text, while updates fall through
                    // to the localized "saved" message below.
                    return Json( new SimpleAjaxResult( true, id.ToString() ) );
                }
            }
            catch ( Exception e )
            {
                LogError( e, "" );
                return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_SAVING_THE_DAT_MSG") ) );
            }

            return Json( new SimpleAjaxResult( true ,L.__("ESTIMATEITEM_SAVED_MSG")) );
        }

        //---------------------------------------------------------------------
        [HttpPost]
        public ActionResult Delete( decimal id )
        {
            EstimateItem item = EstimateItem.Retrieve( id );

            if( item == null )
            {
                return Json( new SimpleAjaxResult( false, L.__("RECORD_NOT_LOCATED_MSG")) );
            }

            // Each delete outcome maps to its own localized message, and any unlisted outcome
            // reports a generic error.
            switch ( item.Delete() )
            {
                case ModelDeleteResult.Deleted:
                    return Json( new SimpleAjaxResult( true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")) );
                case ModelDeleteResult.ReferenceViolation:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG") ) );
                case ModelDeleteResult.RecordNotLocated:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_NOT_LOCATED_MSG")) );
                default:
                    return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_OCCURED_MSG") ) );
            }
        }

        //---------------------------------------------------------------------
        // Find List
        //---------------------------------------------------------------------
        public ActionResult Find( bool persistFindScreenOnAdd = false )
        {
            // Remote instances get the Add button disabled, and in that case the persist flag is
            // never set. TempData carries these values to the shared Find action after the
            // redirect.
            if( NorbetraUser.CurrentUser.IsRemoteInstance() )
            {
                TempData["DisableAddButton"] = "true";
            }
            else if( persistFindScreenOnAdd )
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "EstimateItem";
            TempData["Context"] = "FindEstimateItems";
            return RedirectToAction( "Find", "Shared" );
        }

        //---------------------------------------------------------------------
        public ActionResult List()
        {
            return View();
        }

        //---------------------------------------------------------------------
        [AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
        public ActionResult ListData(
            int recordStart = 0,
            int recordCount = 25,
            string filterColumn = "",
            string filterValue = "",
            string sortColumn = "",
            string sortDirection = "",
            bool includeInactive = false )
        {
            // Filtering and sorting build dynamic LINQ strings from the passed column name after
            // AsDbIdentifier. For example, filterColumn "cDescription" and filterValue "gauge"
            // become a Contains test with the value bound as parameter @0.
            IQueryable<EstimateItem> items = EstimateItem.GetList( includeInactive );

            // Filtering
            if( !string.IsNullOrEmpty( filterColumn ) && !string.IsNullOrEmpty( filterValue ) )
            {
                items = items.Where( filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue );
            }

            // Sorting
            if( !string.IsNullOrEmpty( sortColumn ) && !string.IsNullOrEmpty( sortDirection ) )
            {
                // Sorting needs both a column and a direction, and any direction other than "desc"
                // (in any case) sorts ascending.
                items = items.OrderBy( sortColumn.AsDbIdentifier() + " " + ( sortDirection.Equals( "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc" ) );
            }

            var result = new
            {
                totalRecords = items.Count(),
                records = items.Paginate( recordStart, recordCount )
            };

            return Json( result );
        }
    }
}
