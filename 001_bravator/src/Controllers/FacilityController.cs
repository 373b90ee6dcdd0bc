/*
 * Serves facility records through the usual list/create/edit/delete screens, plus actions for
 * picking the active facility, listing the facilities a user may see, showing the parent/child
 * relationship tree and attaching files. Create and Edit follow the same order: bind the form,
 * turn District, Division and Facility Type display values into dropdown keys, validate, save, and
 * only then store the ExtendedData form field under the facility UID. Which facilities a user sees
 * depends on ApplicationMode and on the current user's assigned facilities, and
 * GetPortalCurrentFacilities narrows that to the active facility when one is set. Most replies are
 * JSON SimpleAjaxResult values with localized messages.
 */
namespace bravator.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;
    using bravator.Helpers;
    using bravator.Json;
    using bravator.Models;
    using System.DirectoryServices;
    using bravator.Utility;
	using System.Data.Linq.Mapping;
	
    
    [Table(Name="Facilities")]
    public class FacilityController : ControllerBase {
	
        #region Extended Controller Methods

        #endregion
        
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            return View(new Facility());
        }
        
        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                Facility facility = new Facility();
                UpdateModel(facility, submitted);

                // do lookups in create and edit
                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    // GetDropdownKey maps the submitted text to its stored key for that table and
                    // column. When it returns null, the submitted value is kept as it is.
                    facility.cDistrict = db.GetDropdownKey("Facilities", "cDistrict", facility.cDistrict) ?? facility.cDistrict;
                    facility.cDivision = db.GetDropdownKey("Facilities", "cDivision", facility.cDivision) ?? facility.cDivision;
                    facility.cFacilityType = db.GetDropdownKey("Facilities", "cFacilityType", facility.cFacilityType) ?? facility.cFacilityType;
                }

                facility.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return base.Json(new ExtValidationError(ModelState));
                }

				// Extended data is keyed by the new UID, so it is saved only after Insert returns
				// a positive value. A zero or negative result reports failure and nothing more is
				// written.
				decimal FacilityID = facility.Insert();
				if (FacilityID > 0) {
                    var extendedData = submitted["ExtendedData"];
                    ExtendedData.SaveExtendedData("Facility", FacilityID, extendedData);
				    return base.Json(new SimpleAjaxResult(true, FacilityID.ToString()));
				} else {
				    return base.Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
				}
                
            }
            catch
            {
                return base.Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {

            Facility t = Facility.Retrieve(id);
            if (t != null) return base.Json(t);
            return base.Json(new Facility());
        }
        public ActionResult Edit(decimal id)
        {
            Facility facility = Facility.Retrieve(id);
            return View(facility);
        }

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            Facility facility = Facility.Retrieve(id);

            UpdateModel(facility, submitted);

            // do lookups in create and edit
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                facility.cDistrict = db.GetDropdownKey("Facilities", "cDistrict", facility.cDistrict) ?? facility.cDistrict;
                facility.cDivision = db.GetDropdownKey("Facilities", "cDivision", facility.cDivision) ?? facility.cDivision;
                facility.cFacilityType = db.GetDropdownKey("Facilities", "cFacilityType", facility.cFacilityType) ?? facility.cFacilityType;                
            }

            facility.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return base.Json(new ExtValidationError(ModelState));

            }

            try
            {
                facility.Update();
                var extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Facility", id, extendedData);
            }
            catch (Exception oops)
            {
                LogError(oops);
                return base.Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return base.Json(new SimpleAjaxResult(true, L.__("FACILITY_SAVED_MSG")));
        
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Facility facility = Facility.Retrieve(id);
            byte isDeleted = facility == null ? ModelDeleteResult.RecordNotLocated : facility.Delete();
            // The result code is passed through ProcessDeleteResult before returning, rather than
            // sent raw as FacilityContactLinkController.Delete does.
            return base.Json(isDeleted.ProcessDeleteResult());
        }

        public ActionResult Find(Boolean persistFindScreenOnAdd=false )
        {
			// Because of the else-if, remote instances always get the add button disabled and
			// ignore persistFindScreenOnAdd. The TempData entries tell the shared Find screen
			// which controller and search context to use.
			if (NorbetraUser.CurrentUser.IsRemoteInstance()) {
                //disable add because remote sites dont have 'home' sites
                TempData["DisableAddButton"] = "true";
			} else if(persistFindScreenOnAdd) {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

			TempData["Controller"] = "Facility";
			TempData["Context"] = "FindFacilities";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive=false)
        {
            IQueryable<Facility> q = Facility.GetList(includeInactive);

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




        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
        public ActionResult SelectActiveFacility()
        {
            return View();
        }

        [HttpPost]
        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
        public ActionResult SelectActiveFacility(decimal Facility)
        {
            // Hands the chosen UID to SetActiveFacility on the current user.
            // GetPortalCurrentFacilities later asks GetActiveFacility for the active facility.
            NorbetraUser.CurrentUser.SetActiveFacility(Facility);
            return base.Json(new Data<bool>(true));
        }

		/// <summary>
        /// gets all facilities for the current user.
        /// Facilities are controlled by the security functions
        /// </summary>
        [HttpPost]
        [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
        public ActionResult GetFacilitiesForUser()
        {

        	// In the customer portal the list comes from the user's assigned facilities; otherwise
        	// a stored procedure chooses by user UID. Both paths reply with the same
        	// totalRecords/data shape as ListData.
        	if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
        	{
				return GetFacilitiesForPortalUser();
        	}

			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				List<spl_Facilities_GetFacilitiesForUserResult> facilities =  db.spl_Facilities_GetFacilitiesForUser(NorbetraUser.CurrentUser.nUserUID).ToList();
				var data = new {
					totalRecords = facilities.Count(),
					data = facilities
				};
				return Json(data);
			}
		}

        private ActionResult GetFacilitiesForPortalUser()
		{
		
				List<Facility> facilities = NorbetraUser.CurrentUser.GetAssignedFacilities();
				var data = new {
					totalRecords = facilities.Count(),
					data = facilities
				};
				
				return Json(data);


		  
		}

		[AllowedModes(ModuleType.METTeamCustomerPortal)]
		[HttpPost]
		public JsonResult GetPortalCurrentFacilities()
		{

			Facility currentfacility = NorbetraUser.CurrentUser.GetActiveFacility();

			string facilitylist = "";

			if (currentfacility != null)
			{
				facilitylist = currentfacility.nFacilityUID.ToString();
			}
			else
			{

				List<Facility> facilities = NorbetraUser.CurrentUser.GetAssignedFacilities();

				foreach (Facility f in facilities)
				{

					// The empty check decides whether a comma is needed, so the first UID is
					// written alone.
					if (facilitylist.Trim().Length == 0)
					{
						facilitylist = f.nFacilityUID.ToString();
					}
					else
					{
						facilitylist = string.Format("{0},{1}", facilitylist, f.nFacilityUID.ToString());
					}

				}
			}

			return Json(facilitylist);

		}
		/// <summary>
		/// Builds combo box rows as [value, label] pairs serialized to JSON. The first row is
		/// always -1 with a localized "All My Facilities" label, followed by one row per assigned
		/// facility.
		/// </summary>
		public static string GetFacilityComboData()
        {

			List<Facility> facilities = NorbetraUser.CurrentUser.GetAssignedFacilities();
			List<object> d = new List<object>();

			d.Add(new object[]{-1,L.__("All My Facilities")});

			foreach(Facility f in facilities)
			{
				d.Add(new Object[]{f.nFacilityUID,f.cFacilityName});
			}

			return d.ToJSON();


		}

        /// <summary>
        /// Checks whether placing the facility under nTargetUID would form a cycle. The parent is
        /// changed only on the loaded object, which is not saved here, and a non-null
        /// GetCyclicalChildren result means a cycle was found. An unknown facility answers false,
        /// and a null target tests the current parent.
        /// </summary>
        public JsonResult CheckForCircles( decimal nFacilityUID, decimal? nTargetUID )
        {
            Facility f = Facility.Retrieve(nFacilityUID);
            if (f == null)
                return base.Json(false);
            if( nTargetUID != null && nTargetUID.HasValue )
            {
                f.nParentFacilityUID = nTargetUID;
            }
            return base.Json( Facility.GetCyclicalChildren( f ) != null );
        }

        public ActionResult ListRelationships(decimal id)
        {
            return View( Facility.Retrieve(id) );
        }

        /// <summary>
        /// Returns the relationship tree as a JSON array holding one root node. The first stored
        /// procedure row becomes the root and every other row is attached to it with AddChild. An
        /// empty result leaves a blank root built from a new result object.
        /// </summary>
        public string GetRelationshipTree(decimal id)
        {
            using( NorbetraWebDataContext db = new NorbetraWebDataContext() )
            {
                List<spl_Facility_Relationship_ListResult> facilities = db.spl_Facility_Relationship_List( id ).ToList<spl_Facility_Relationship_ListResult>();
                spl_Facility_Relationship_ListResult parent = new spl_Facility_Relationship_ListResult();
                if( facilities != null && facilities.Count > 0 ) parent = facilities[0];
                foreach (spl_Facility_Relationship_ListResult k in facilities)
                {
                    // This reference comparison skips only the root row itself, so the root is
                    // never added as its own child.
                    if (k != parent)
                    {
                        parent.AddChild(k);
                    }
                }
                string tree = "[";
                tree += BuildTree(parent);
                tree += "]";
                return tree;            
            }
        }
        /// <summary>
        /// Writes one tree node as JSON by hand and recurses into its children. The facility name
        /// is escaped with JavaScriptStringEncode, while the UID appears both as "node"+UID for id
        /// and as the plain UID. A comma follows each child except the last, so three children give
        /// child0,child1,child2. Nodes with children are marked leaf false and get a children
        /// array, the rest are leaf true, and every node is expanded.
        /// </summary>
        private string BuildTree(spl_Facility_Relationship_ListResult root)
        {
            bool hasChildren = root.Children != null && root.Children.Count > 0;
            StringBuilder n = new StringBuilder();
            n.Append("{");
            n.Append("\"text\": \"");
            n.Append(HttpUtility.JavaScriptStringEncode(root.cFacilityName));
            n.Append("\",");
            n.Append("\"id\": \"node"+root.nFacilityUID+"\",");
            n.Append("\"UID\": \""+root.nFacilityUID+"\",");
            n.Append("\"expanded\": true");
            if (hasChildren)
            {
                n.Append(", \"leaf\": false");
                n.Append(", \"children\": [");
                for (int i = 0; i < root.Children.Count-1; i++)
                {
                    n.Append(BuildTree(root.Children[i])+",");
                }
                if (root.Children.Count > 0)
                {
                    n.Append(BuildTree(root.Children[root.Children.Count-1]));
                }
                n.Append("]");
            } else {
                n.Append(", \"leaf\": true");
            }
            n.Append("}");
            return n.ToString();
        }
        /// <summary>
        /// Both the facility and the file must exist before the FacilityFile link is inserted, and
        /// a null Private is stored as 0. The reply pairs true with the new link UID.
        /// </summary>
        [HttpPost]
        public ActionResult AttachFile(decimal FacilityID, decimal FileID, bool? Private = false )
        {

            
            Facility facility = Facility.Retrieve(FacilityID);

            if (facility == null)
            {
                return base.Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));
            }

            File file = bravator.Models.File.Retrieve(FileID);

            if (file == null)
            {
                return base.Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            }

            var facilityFile = new FacilityFile
            {
                nFacilityUID = FacilityID,
                nFileUID = FileID,
                lPrivate = (Private ?? false) ? 1 : 0
            };
           var nFacilityFileUID= facilityFile.Insert();

           return base.Json(new Pair<bool, decimal>(true, nFacilityFileUID));

        }

        /// <summary>
        /// Deletes the facility-to-file link and maps its delete result to a localized message.
        /// </summary>
        [HttpPost]
        public ActionResult RemoveFacilityFile(decimal FacilityFileID)
        {
            var facilityFile = FacilityFile.Retrieve(FacilityFileID);
            if (facilityFile == null)
            {
                return base.Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            }

            var result = facilityFile.Delete();
            JsonResult ret;
            switch (result)
            {
                case ModelDeleteResult.Deleted:
                    ret= base.Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    break;
                case ModelDeleteResult.ReferenceViolation:
                    ret= base.Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                    break;
                case ModelDeleteResult.RecordNotLocated:
                    ret=base.Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    break;
                default:
                    ret= base.Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                    break;
            }

            // The underlying File is deleted only after the link is gone. The reply is replaced
            // only when that second delete succeeds; otherwise the link-deleted message stands.
            if (result == ModelDeleteResult.Deleted)
            {
                var nFileUID = facilityFile.nFileUID;
                var file =bravator.Models.File.Retrieve(nFileUID);
                if (file.Delete() == ModelDeleteResult.Deleted)
                {
                    ret = base.Json(new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED")));
                }
            }
            return ret;

        }
    }
}
