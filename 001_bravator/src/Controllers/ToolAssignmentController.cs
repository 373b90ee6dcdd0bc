/*
 * Serves the web screens for tool assignments, which are loans of assets. It creates assignments
 * for a batch of assets and stamps each asset with the assignment number and loan date. It loads,
 * edits, returns, deletes and lists assignments, and prints them through a Crystal report. It also
 * keeps extended data and attached files for each assignment. Most actions open their own
 * NorbetraWebDataContext or call model helpers that take none, so no state is shared between
 * requests beyond TempData set by Find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Utility;
using System.Linq.Dynamic;
using bravator.Json;
using System.Data.Linq.Mapping;
using MetTeamShared;
using bravator.Controllers;
using System.Linq.Expressions;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.METCal, ModuleType.METTeamMobile, ModuleType.METTeamExpress, ModuleType.METTeam, ModuleType.METTeamCustomerPortal)]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "ToolAssignments")]
    public class ToolAssignmentController : ControllerBase
    {
        public void Test(ToolAssignmentEx record)
        {

        }

        /// <summary>
        /// Loads each asset whose id is given, in the order given, and passes the list to the add
        /// view.
        /// </summary>
        public ActionResult AddMode(List<decimal> id)
        {
            List<global::bravator.Models.Asset> assets = new List<Asset>();

            using (NorbetraWebDataContext db = new global::bravator.Models.NorbetraWebDataContext())
            {
                foreach (var item in id)
                {
                    // Whatever Retrieve returns is added unchanged, so the view receives one entry
                    // per id, including duplicates.
                    global::bravator.Models.Asset asset = Asset.Retrieve(item, db);

                    assets.Add(asset);
                }
            }

            return View(assets);
        }

        /// <summary>
        /// Streams the report straight into the response and returns null, so the caller receives
        /// the rendered document rather than JSON unless the system default is missing.
        /// </summary>
        [HttpGet]
        public JsonResult Print(decimal[] nToolAssignmentUID)
        {
            // Get System Setting
            string reportFile = SystemDefault.GetValue("ToolRoomReport", "ToolRoom.rpt");
            // An empty setting stops the request here with a failure result before any report work
            // starts.
            if (string.IsNullOrEmpty(reportFile))
            {
                return Json(new bravator.Json.SimpleAjaxResult(false, L.__("THE_SYSTEM_DEFAULT_TOOLROOMREPORT_WAS_NOT_SETUP_PROPERLY")));
            }

            // Get reportType
            string reportType = string.Empty;
            if (Request.QueryString["reportType"] != null)
            {
                reportType = Request.QueryString["reportType"].ToString();
            }

            string strParam = "";
            CrystalController crystalController = new CrystalController();

            // With ids 5 and 7 the loop and trim below produce "0 OR nAssetUID <> 0 AND
            // nToolAssignmentUID IN ( 5,7)", which is passed as the single report parameter.
            strParam = "0 OR nAssetUID <> 0 AND nToolAssignmentUID IN ( ";
            foreach (var item in nToolAssignmentUID)
            {
                strParam += item + ",";
            }
            // Removes the comma left after the last id; with an empty array nothing is trimmed and
            // the list ends as "IN ( )".
            if (strParam.EndsWith(","))
            {
                strParam = strParam.Substring(0, strParam.Length - 1);
            }
            strParam += ")";

            IReportDocument result = crystalController.RenderSQLReport(reportFile, "fillGrdAssignments", new string[] { strParam }, null, null, false, this.Response);

            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, result, reportType);

            return null;
        }

        /// <summary>
        /// Success is true only when the asset has no assignment with an empty return date, meaning
        /// it is not currently out on loan.
        /// </summary>
        [HttpPost]
        public JsonResult ValidateAsset(decimal id)
        {
        	ToolAssignment @object = ToolAssignment.GetList(w => w.nAssetUID == id && w.tReturnDate == null, false).FirstOrDefault();
            return Json(new SimpleAjaxResult(@object == null, ""));
        }

        /// <summary>
        /// Builds an extended record for an existing assignment from loose key/value pairs; nothing
        /// is inserted unless the id is positive and values were sent, yet the reply is success
        /// either way.
        /// </summary>
        [HttpPost]
        public JsonResult CreateExData(decimal nToolAssignmentUID, Dictionary<string, string> values)
        {
            if (nToolAssignmentUID > 0 && values != null)
            {
                FormCollection collection = new FormCollection();

                foreach (var item in values)
                {
                    // Keys starting with "t" are treated as date fields: a numeric value is read
                    // as ticks and converted by Helper.ParseTicksUTC, and any other value is kept
                    // as sent.
                    if (item.Key.StartsWith("t"))
                    {
                        double temp = 0;
                        if (double.TryParse(item.Value, out temp))
                        {
                            collection.Add(item.Key, Helper.ParseTicksUTC(temp).ToString());
                        }
                        else
                        {
                            collection.Add(item.Key, item.Value);
                        }
                    }
                    else
                    {
                        collection.Add(item.Key, item.Value);
                    }
                }

                ToolAssignmentEx toolAssignmentEx = new ToolAssignmentEx();

                UpdateModel(toolAssignmentEx, collection);

                // Set after UpdateModel so a posted key of the same name cannot replace the id
                // from the route.
                toolAssignmentEx.nToolAssignmentUID = nToolAssignmentUID;

                if (toolAssignmentEx != null) toolAssignmentEx.Insert();
            }

            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// One row of the JSON reply from the batch add, pairing each asset with the assignment
        /// created for it.
        /// </summary>
        public class AddToolAssignmentResult
        {
            public decimal nAssetUID { get; set; }

            public decimal nToolAssignmentUID { get; set; }
        }

        /// <summary>
        /// Validates the posted form once, then inserts one assignment per asset id by reusing the
        /// same model and changing only the asset and the generated number each time.
        /// </summary>
        [HttpPost]
        public JsonResult AddMode(List<decimal> assets, FormCollection submitted)
        {
            List<decimal> tool = new List<decimal>();
            List<AddToolAssignmentResult> newToolAssignments = new List<AddToolAssignmentResult>();

            using (NorbetraWebDataContext db = new global::bravator.Models.NorbetraWebDataContext())
            {
                global::bravator.Models.ToolAssignment model = new global::bravator.Models.ToolAssignment();

                UpdateModel(model, submitted);

                model.Validate(ModelState);

                // On failure the errors go back in the Ext validation format and no assignment is
                // created for any asset.
                if (!ModelState.IsValid)
                {
                    return Json(new global::bravator.Json.ExtValidationError(ModelState));
                }

                foreach (var item in assets)
                {
                    model.nAssetUID = item;
                    // A fresh number is generated for every asset, so a batch of three assets
                    // yields three separate assignment numbers.
                    model.cAssignmentNumber = ToolAssignment.GenerateNumber();

                    // Insert returns the new key, which is recorded both for the reply and in the
                    // tool list.
                    decimal newAssignmentUID = model.Insert(db);
                    newToolAssignments.Add(new AddToolAssignmentResult()
                    {
                        nAssetUID = item,
                        nToolAssignmentUID = newAssignmentUID
                    });

                    tool.Add(newAssignmentUID);

                    //update assetGroupNumber
                    Asset asset = Asset.Retrieve(item, db);
                    asset.tAssignedGroupDate = model.tLoanDate;
                    asset.cAssignedGroup = model.cAssignmentNumber;
                    asset.Update(db);
                }

            }
            return Json(new SimpleAjaxResult(true, newToolAssignments.ToJSON()));
        }

        /// <summary>
        /// Opens the manage view with an empty model after locking the screen.
        /// </summary>
        public ActionResult Manage()
        {
            LockScreen();
            return View(new ToolAssignmentModel());
        }

        /// <summary>
        /// With nAssetUID set, returns every view row for that asset; otherwise id must be non-null
        /// and each id is looked up in turn. Grid rows and records are added as pairs, so index i
        /// in both lists refers to the same assignment.
        /// </summary>
        private ToolAssignmentModel GetModel(List<decimal> id, decimal? nAssetUID = null)
        {
            ToolAssignmentModel retVal = new ToolAssignmentModel();
            NorbetraWebDataContext dbCtx;

            using (dbCtx = new NorbetraWebDataContext())
            {
                if (nAssetUID.HasValue)
                {
                    var ta = dbCtx.vw_ToolAssignments.Where(w => w.nAssetUID == nAssetUID.Value).ToList();
                    if (ta == null)
                    {
                        return retVal;
                    }

                    foreach (var item in ta)
                    {
                        retVal.ToolAssignmentGrid.Add(item);

                        retVal.ToolAssignmentRecords.Add(ToolAssignment.Retrieve(item.nToolAssignmentUID, dbCtx));
                    }

                    return retVal;
                }
                foreach (var nId in id)
                {
                    vw_ToolAssignment currentGridRecord = dbCtx.vw_ToolAssignments.Where(ta => ta.nToolAssignmentUID == nId).FirstOrDefault();
                    // An id is skipped unless both the view row and the base record exist, which
                    // keeps the two lists the same length.
                    if (currentGridRecord != null)
                    {
                        ToolAssignment currentRecord = ToolAssignment.Retrieve(nId, dbCtx);
                        if (currentRecord != null)
                        {
                            retVal.ToolAssignmentGrid.Add(currentGridRecord);
                            retVal.ToolAssignmentRecords.Add(currentRecord);
                        }
                    }
                }
            }

            return retVal;
        }

        [HttpPost]
        public String RetrieveRange(List<decimal> id)
        {
            ToolAssignmentModel model = GetModel(id);

            if (model == null) model = new ToolAssignmentModel();

            return bravator.Helpers.ObjectExtensions.ToJSON(model);
        }

        /// <summary>
        /// In receiving mode, each open assignment is shown with today's UTC date as its return
        /// date; this changes only the model sent to the view, and nothing is saved here.
        /// </summary>
        public ActionResult EditMode(List<decimal> id, bool isReceiving = false)
        {
            ToolAssignmentModel model = GetModel(id);

            model.IsReceiving = isReceiving;
            if (isReceiving)
            {
                foreach (var item in model.ToolAssignmentRecords)
                {
                    if (item.tReturnDate == null)
                    {
                        item.tReturnDate = DateTime.UtcNow;
                    }
                }
            }
            return View("Manage", model);
        }

        /// <summary>
        /// Shows every assignment of one asset in the manage view, always outside receiving mode.
        /// </summary>
        public ActionResult AssetEdit(decimal assetId)
        {
            ToolAssignmentModel model = GetModel(null, assetId);
            model.IsReceiving = false;
            return View("Manage", model);
        }

        /// <summary>
        /// Same lookup as AssetEdit but rendered with the customer view after locking the screen.
        /// </summary>
        public ActionResult CustomerAssetEdit(decimal assetId)
        {
            ToolAssignmentModel model = GetModel(null, assetId);
            LockScreen();
            return View("CustomerManage", model);
        }


        [HttpPost]
        public ActionResult Edit(List<ToolAssignment> models, bool updateAssets, FormCollection submitted)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                foreach (ToolAssignment m in models)
                {
                    if (m.tReturnDate != null)
                    {
                        m.tReturnDate = m.tReturnDate.Value.ToUniversalTime();
                    }

                    if (m.tExpectedReturnDate != null)
                    {
                        m.tExpectedReturnDate = m.tExpectedReturnDate.Value.ToUniversalTime();
                    }

                    // tLoanDate is converted without a null check, while the two return dates are
                    // converted only when present.
                    m.tLoanDate = m.tLoanDate.ToUniversalTime();

                    m.Update(db);

                    Asset dbAsset = Asset.Retrieve(m.nAssetUID, db);

                    // When requested, clears the asset's group number and group date, which undoes
                    // what the batch add set on the asset.
                    if (updateAssets)
                    {
                        dbAsset.tAssignedGroupDate = null;
                        dbAsset.cAssignedGroup = "";
                        dbAsset.Update(db);
                    }
                }

            }

            return Json(new SimpleAjaxResult(true, L.__("SAVED_RECORD")));
        }


        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {
            ToolAssignment m = ToolAssignment.Retrieve(id);

            return Json(m == null ? new ToolAssignment() : m); // if null return empty object because extjs is not handling success if object is null
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            ToolAssignment m = ToolAssignment.Retrieve(id);

            byte option = m == null ? ModelDeleteResult.RecordNotLocated : m.Delete();
            switch (option)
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

        [HttpPost]
        public string GetExtendedData(long id)
        {
            try
            {
                ExtendedDataController ctrlr = new ExtendedDataController();
                Response.ContentType = "application/json";
                return ctrlr.GetExtendedData("ToolAssignment", id);
            }
            catch { }

            return null;
        }

        [HttpPost]
        public JsonResult UpdateExtendedData(decimal id, FormCollection submitted)
        {
            // The posted value is saved as the extended data JSON for this assignment, and the
            // action returns null.
            string jsonExData = submitted["ExtendedData"]; //not calling UpdateModel cause we already know this is the json string
            ExtendedData.SaveExtendedData("ToolAssignment", id, jsonExData);
            return null;
        }

        /// <summary>
        /// Sets flags in TempData for the shared find screen and redirects there; on a remote
        /// instance the add button is disabled and persistFindScreenOnAdd is ignored.
        /// </summary>
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "ToolAssignment";
            TempData["Context"] = "FindToolAssignments";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {


            return View();
        }

        /// <summary>
        /// Pages the assignment list for the grid, 25 rows from the first by default, with an
        /// optional contains-filter and sort on one column.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0,
                                    int recordCount = 25,
                                    string filterColumn = "",
                                    string filterValue = "",
                                    string sortColumn = "",
                                    string sortDirection = "",
                                    bool includeInactive = false)
        {

            var queryable = ToolAssignment.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The filter value is bound as parameter @0 of the dynamic query, and only the
                // column name is put into the expression text.
                queryable = queryable.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                string direction = sortDirection.Trim().ToUpperInvariant();
                // Sorting is applied only for these four direction words after trimming and
                // upper-casing, so " desc " works and any other word leaves the order as it is.
                if (direction == "ASC" || direction == "ASCENDING" || direction == "DESC" || direction == "DESCENDING")
                {
                    queryable = queryable.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
                }
            }

            // The total is counted on the filtered query before paging, so it reflects all matches
            // rather than the page size.
            var retVal = new { total = queryable.Count(), records = queryable.Paginate(recordStart, recordCount) };

            JsonResult jsonResult = Json(retVal);
            return jsonResult;
        }

        #region Manage Files
        /// <summary>
        /// Links an existing file to an existing assignment and returns the new link's id; a null
        /// isPrivate is stored as 0, and true is stored as 1.
        /// </summary>
        [HttpPost]
        public ActionResult AttachFile(decimal toolAssignmentID, decimal fileID, bool? isPrivate = false)
        {
            ToolAssignment toolAssignment = ToolAssignment.Retrieve(toolAssignmentID);
            if (toolAssignment == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

            File file = Models.File.Retrieve(fileID);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            ToolAssignmentFile taFile = new ToolAssignmentFile()
            {
                nToolAssignmentUID = toolAssignmentID,
                nFileUID = fileID,
                lPrivate = (isPrivate ?? false) ? (byte)1 : (byte)0
            };

            decimal id = taFile.Insert();

            return Json(new { success = true, id = id });
        }

        [HttpPost]
        public ActionResult GetToolAssignmentFilesGridData(decimal toolAssignmentID, String listener)
        {
            string viewName = "FillgrdToolAssignmentFiles";
            var gridDetails = new
            {
                gridId = "grdToolAssignmentFiles",
                lblFilesGridHght = 150000,
                showHeader = false,
                listener = listener
            };
            var extraParams = new string[] { toolAssignmentID.ToString() };
            var grid = HtmlGridHelper.RenderGrid(viewName, null, gridDetails, extraParams, false);
            if (grid == null)
            {
                throw Logger.LogAndThrow(L.__("ERROR_THE_FILES_GRID_CANNOT_BE_LOADED"));
            }
            return Json(grid.Store.Data);
        }

        [HttpPost]
        public ActionResult RemoveToolAssignmentFile(decimal toolAssignmentFileID)
        {
            ToolAssignmentFile taFile = ToolAssignmentFile.Retrieve(toolAssignmentFileID);
            if (taFile == null)
                return Json(new bravator.Json.SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            byte option = taFile.Delete();
            JsonResult response;
            switch (option)
            {
                case ModelDeleteResult.Deleted:
                    response = Json(new bravator.Json.SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    break;
                case ModelDeleteResult.ReferenceViolation:
                    response = Json(new bravator.Json.SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                    break;
                case ModelDeleteResult.RecordNotLocated:
                    response = Json(new bravator.Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    break;
                default:
                    response = Json(new bravator.Json.SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                    break;
            }

            // Only after the link is deleted is the file deleted; if that also succeeds, the
            // message changes to say the file was removed and deleted, and otherwise the
            // link-deleted message stands.
            if (option == ModelDeleteResult.Deleted)
            {
                decimal fileId = taFile.nFileUID;
                File file = Models.File.Retrieve(fileId);
                if (file.Delete() == ModelDeleteResult.Deleted)
                {
                    response = Json(new bravator.Json.SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED")));
                }
            }

            return response;
        }
        #endregion
    }
}
