/*
 * Manages a batch edit of call sheets. The selected ids live in the session as one comma-separated
 * string. The GET Edit action seeds that string, and the AddWorkOrder, RemoveWorkOrder and
 * ResetWorkOrders posts change it. The POST Edit action binds the form into a
 * BatchChangeViewModel, checks the fields the chosen tab needs, and then retrieves, changes and
 * updates each listed call sheet in turn. Before a batch marks sheets complete, every sheet is
 * trial-validated, so one failure stops the batch before any write, and every POST outcome comes
 * back as JSON.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using bravator.Models;
using bravator.Utility;
using bravator.Controllers;
using bravator.Json;
using bravator.Helpers;

namespace bravator.Controllers {
    [Table(Name = "CallSheets")]
    public class BatchChangeController : ControllerBase {

        /// <summary>
        /// Session key under which the selected call sheet id list is kept between requests.
        /// </summary>
        string sessionCallSheetListKey = "CallSheetList";

        /// <summary>
        /// Reading never yields null: a missing entry is first stored as an empty string, so
        /// callers can compare with "" and call Contains or Split directly. Storing null is
        /// possible, and the next read turns it back into "".
        /// </summary>
        private string UpdatedViewData {
            get {
                if (Session[sessionCallSheetListKey] == null) {
                    Session[sessionCallSheetListKey] = "";
                }
                return (string)Session[sessionCallSheetListKey];
            }
            set { Session[sessionCallSheetListKey] = value; }
        }

        /// <summary>
        /// Shows the batch edit page. A non-empty CallSheets must be digits separated by commas,
        /// with optional spaces after each comma and an optional minus before the first number, or
        /// an ArgumentException is thrown. The value is only stored while the session list is
        /// empty, so once a selection exists, later query strings are ignored until ResetWorkOrders
        /// clears it.
        /// </summary>
        public ActionResult Edit(string CallSheets) {
            if (!string.IsNullOrEmpty(CallSheets)) {
                // Check that we have a valid list (a string of comma seperated valid integers))
                if (!Regex.IsMatch(CallSheets, @"^[-]{0,1}[0-9]+(,[ ]*[0-9]+)*$")) {
                    throw new ArgumentException(L.__("INVALID_LIST_ERROR_MSG"));
                }
            }

            // If we havn't saved this yet, then do so.
            if (UpdatedViewData == "") {
                // When CallSheets is null this stores null, and the read on the next line turns it
                // into "" for the view.
                UpdatedViewData = CallSheets;
            }

            ViewData["CallSheetList"] = UpdatedViewData;

            return View("Edit", new BatchChangeViewModel());
        }

        /// <summary>
        /// Empties the selection so that the next GET Edit adopts the ids passed to it.
        /// </summary>
        [HttpPost]
        public ActionResult ResetWorkOrders() {
            UpdatedViewData = "";
            return Json(new { success = true });
        }

        /// <summary>
        /// Appends uid with no leading comma when the list is empty: adding 5 to "" gives "5", then
        /// adding 8 gives "5,8". The reply reports success whether or not anything was added.
        /// </summary>
        [HttpPost]
        public ActionResult AddWorkOrder(decimal uid) {
            if (!UpdatedViewData.Contains(uid.ToString())) {
                UpdatedViewData = UpdatedViewData == "" ? uid.ToString() : UpdatedViewData + "," + uid.ToString();
            }
            return Json(new { success = true });
        }

        /// <summary>
        /// Splits the list on commas, removes the first element equal to the uid's text, and joins
        /// the rest back. Removing 8 from "5,8,9" gives "5,9", and removing the only id leaves "".
        /// Success is reported even when uid was not in the list.
        /// </summary>
        [HttpPost]
        public ActionResult RemoveWorkOrder(decimal uid) {
            if (UpdatedViewData.Contains(uid.ToString())) {
                List<string> ids = new List<string>(UpdatedViewData.Split(new char[] { ',' }));
                ids.Remove(uid.ToString());
                UpdatedViewData = string.Join(",", ids);
            }
            return Json(new { success = true });
        }

        [HttpPost]
        public ActionResult Edit(FormCollection submitted) {
            try {
                BatchChangeViewModel VM = new BatchChangeViewModel();

                // Binds form values onto VM by property name; CallSheetList and ActiveTab are read
                // separately because VM has no such properties.
                UpdateModel(VM, submitted);

                string CallSheetList = submitted["CallSheetList"];
                int ActiveTab = int.Parse(submitted["ActiveTab"]);

                // Do some simple validation - Make sure there are work orders fed
                if (string.IsNullOrEmpty(CallSheetList) && !Regex.IsMatch(CallSheetList, @"^{0,1}[0-9]+(,[ ]*[0-9]+)*$")) {
                    return Json(new SimpleAjaxResult(false, L.__("NO_WORK_ORDERS_HAVE_BEEN_SELECTED_MSG")));
                }

                // Validate the input
                ValidateInputs(VM, ActiveTab);
                // ValidateInputs adds its errors to the same ModelState that binding used, so
                // either a binding error or a missing tab field returns the validation error JSON
                // here.
                if (!ModelState.IsValid) {
                    return Json(new ExtValidationError(ModelState));
                }

                // Ids may carry a space after a comma; decimal.Parse accepts leading white space,
                // so " 12" parses as 12.
                string[] ids = CallSheetList.Split(new char[] { ',' });

                // On tab 0, ValidateInputs has already rejected an empty status, so cStatus is
                // non-null here. The comparison ignores case and surrounding spaces, so " Complete
                // " also triggers the pre-check.
                if (ActiveTab == 0 && VM.cStatus.ToLower().Trim() == "complete")
                {
                    //They are attempting to mark the work orders as complete. To avoid the work orders from
                    //failing validation after the batch change, let's see if there are any that will fail validation first.
                    List<string> failedIds = new List<string>();
                    foreach (string id in ids)
                    {
                        decimal callSheetUID = decimal.Parse(id);
                        CallSheet call = CallSheet.Retrieve(callSheetUID);
                        if (call != null)
                        {
                            //Don't just throw the 'VM' at it as this is for all work orders. And don't
                            // save this value or logNote will fail and either change the status of the work order.
                            string existingStatus = call.cCallSheetStatus;
                            call.cCallSheetStatus = VM.cStatus; //Test the status that we are set to go to
                            // A fresh dictionary keeps the trial errors out of the controller's
                            // ModelState, which the response does not report.
                            ModelStateDictionary state = new ModelStateDictionary();
                            call.Validate(state);
                            
                            if(!state.IsValid){
                                // The sheet's number, not its UID, is collected because it is what
                                // the messages show.
                                failedIds.Add(call.cCallSheetNumber);
                            }
                            
                            call.cCallSheetStatus = existingStatus; //Now reset the work order's status back to its original value
                        }             
                    }

                    // There are failures, let's alert the user.
                    if (failedIds.Count > 0)
                    {
                        // One failure names the sheet, more than ten report only the count, and
                        // two to ten list every number.
                        if (failedIds.Count == 1)
                        {
                            string error = string.Format(L.__("BATCH_A_WORK_ORDER_VALIDATION_ERROR"), failedIds[0]);
                            return Json(new { success = false, error = error, type = "validation" });
                        }
                        else if (failedIds.Count > 10)
                        {
                            string error = string.Format(L.__("BATCH_MANY_WORK_ORDERS_VALIDATION_ERROR"), failedIds.Count);
                            return Json(new { success = false, error = error, type = "validation" });
                        }
                        string errorString = L.__("BATCH_WORK_ORDERS_VALIDATION_ERROR");
                        // For failures A7 and B9 this builds "PREFIX A7, B9,", and the trim and
                        // trailing-comma removal below turn it into "PREFIX A7, B9".
                        foreach(string id in failedIds){
                            errorString = errorString + " " + id + ",";
                        }
                        errorString = errorString.Trim();
                        if (errorString.EndsWith(","))
                        {
                            errorString = errorString.Substring(0, errorString.Length - 1).Trim();
                        }
                        return Json(new { success = false, error = errorString, type = "validation" });
                    }
                }


                // Second pass performs the writes; ids whose call sheet cannot be retrieved are
                // skipped without error.
                foreach (string id in ids) {
                    decimal callSheetUID = decimal.Parse(id);

                    CallSheet call = CallSheet.Retrieve(callSheetUID);

                    if (call != null) {

                        switch (ActiveTab) {
                            case 0:
                                // The log entry is written before the sheet's status changes and
                                // carries the new status, the note and the location, attributed to
                                // the current user; location is recorded only here.
                                logNote(callSheetUID, VM.cStatus, "User", VM.mLogNote, NorbetraUser.CurrentUser.nUserUID, VM.cLocation);

                                call.cCallSheetStatus = VM.cStatus;

                                break;
                            case 1:
                                // Subcontractor id and notes are overwritten even when null.
                                // lSubContracted changes only for 0 or 1, so null or any other
                                // value keeps the sheet's own, and a null delay date keeps the
                                // existing one.
                                call.nSubContractorUID = VM.nSubContractorUID;
                                call.mSubContractorNotes = VM.mSubContractorNotes;
                                if(VM.lSubContracted == 0 || VM.lSubContracted == 1)
                                    call.lSubContracted = VM.lSubContracted;
                                if (VM.tDelayDate != null) 
                                { 
                                    call.tDelayDate = VM.tDelayDate;
                                }

                                break;
                            case 2:
                                // ValidateInputs guarantees both values are non-null on tab 2
                                // before this point.
                                call.nQCApprovedByUID = VM.nQCApprovedByUID;
                                call.tQCApprovedDate = VM.tQCApprovedDate;
                                break;
                            case 3:
                                // Each flag is copied only when it is 0 or 1, so leaving it null
                                // keeps the sheet's value; tRequiredDate and nPriority are copied
                                // even when null.
                                if (VM.lCancelled == 0 || VM.lCancelled == 1)
                                    call.lCancelled = VM.lCancelled;
                                if (VM.lReturnNoMaint == 0 || VM.lReturnNoMaint == 1)
                                    call.lReturnNoMaint = VM.lReturnNoMaint;
                                if (VM.lDelayed == 0 || VM.lDelayed == 1)
                                    call.lDelayed = VM.lDelayed;
                                if (VM.lOnSite == 0 || VM.lOnSite == 1)
                                    call.lOnSite = VM.lOnSite;
                                if (VM.lExpedite == 0 || VM.lExpedite == 1)
                                    call.lExpedite = VM.lExpedite;
                                if (VM.lISOCert == 0 || VM.lISOCert == 1)
                                    call.lISOCert = VM.lISOCert;
                                
                                call.tRequiredDate = VM.tRequiredDate;
                                call.nPriority = VM.nPriority;
                                break;
                        }
                        
                            // Update runs for every retrieved sheet, also when ActiveTab matches
                            // no case and no field was changed.
                            call.Update();
                        }
                }
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");
                return Json(new { success = true, stayOnPage = 0 });
            } catch (Exception exc) {
                LogError(exc);
                // The exception message is appended directly after the localized prefix.
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + exc.Message));
            }
        }

        /// <summary>
        /// Inserts one CallSheetLog row. A null userUID falls back to the current user and a null
        /// logDate to the current UTC time, so dates that are left out are stored in UTC.
        /// </summary>
        public void logNote(decimal callSheetUID, string status, string noteType, string note,
            decimal? userUID = null, string location = "", DateTime? logDate = null) {
            CallSheetLog CallSheetLog = new CallSheetLog {
                nCallSheetUID = callSheetUID,
                nUserUID = userUID ?? NorbetraUser.CurrentUser.nUserUID,
                tDate = logDate ?? DateTime.UtcNow,
                cStatus = status,
                cType = noteType,
                cLocation = location,
                mLogNote = note
            };

            CallSheetLog.Insert();
        }

        /// <summary>
        /// Adds required-field errors to ModelState for the tab being applied; tab 3 and any other
        /// value add none. On tab 0 a missing status gets a different message when a location was
        /// given, since the location is only saved with a status log entry.
        /// </summary>
        private void ValidateInputs(BatchChangeViewModel model, int activeTab) {
            switch (activeTab) {
                case 0:
                    if (string.IsNullOrEmpty(model.cStatus)) {
                        if (!string.IsNullOrEmpty(model.cLocation))
                            ModelState.AddModelError("cStatus", L.__("STATUS_IN_ORDER_TO_CHANGE_LOCATION_MSG"));
                        else
                            ModelState.AddModelError("cStatus", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    }

                    break;
                case 1:

                    if (model.nSubContractorUID == null) {
                        ModelState.AddModelError("nSubContractorUID", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    }

                    break;
                case 2:

                    if (model.nQCApprovedByUID == null) {
                        // The error is keyed to nQCApprovedByUID_display, so it attaches to the
                        // form field of that name rather than to nQCApprovedByUID.
                        ModelState.AddModelError("nQCApprovedByUID_display", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    }

                    if (model.tQCApprovedDate == null) {
                        ModelState.AddModelError("tQCApprovedDate", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    }

                    break;
            }
        }
    }
}
