/*
 * An MVC controller that serves the alert screens: it saves alerts, their recipients, their named
 * report parameters (grouped into parameter sheets) and their schedules (alert events). Form posts
 * are bound onto model objects with UpdateModel and then saved with Insert or Update. Most writes
 * are followed by an AuditModel.UpdateReason call naming the table that was touched. Most POST
 * actions answer with a SimpleAjaxResult that carries a success flag and a string, usually a
 * record id or a localized message. A new alert gets its parameter sheet in one of two ways: Edit
 * builds a blank sheet from the report's parameter list, or GetParameters stores the user's values
 * into a sheet whose id the client sends back.
 */
namespace bravator.Controllers
{
    using bravator.Models;
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using bravator.Json;
    using System.Collections.Generic;
    using bravator.Helpers;
    using System.Text;
    using System.Data.Linq.Mapping;

    [Table(Name = "Alertings")]
    public class AlertingController : ControllerBase
    {
        /// <summary>
        /// Formats DateTime.Now as 24-hour HH:mm:ss, for example 14:05:09, so the time is in the
        /// server's local zone rather than UTC, and no date is included.
        /// </summary>
        [HttpPost]
        public JsonResult GetCurrentServerTime()
        {
            return Json(new SimpleAjaxResult(true, DateTime.Now.ToString("HH:mm:ss")));
        }

        #region "Recipients"

        /// <summary>
        /// Adds each listed contact to the alert with email type TO. It reports success with an
        /// empty message even when every contact already existed and nothing was inserted.
        /// </summary>
        [HttpPost]
        public JsonResult AddRecipient(decimal nAlertUID, decimal[] nContactUID)
        {
            AlertRecipient recipient;

            foreach (decimal contactUID in nContactUID)
            {
                recipient = new AlertRecipient() { nAlertUID = nAlertUID, nContactUID = contactUID, cEmailType = "TO" };

                // Only an active, non-deleted row for the same alert and contact blocks the
                // insert, so a contact whose earlier row was deleted or deactivated gets a new
                // row.
                if (!AlertRecipient.GetList(w => w.nContactUID == contactUID && w.lActive != 0 && w.lDeleted == 0 && w.nAlertUID == nAlertUID).Any())
                {
                    recipient.Insert();
                    // The audit entry is written only for rows that were actually inserted.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertRecipients");
                }

            }

            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// An unknown id returns a failure message; otherwise the outcome of Delete is turned into
        /// the JSON result by Helper.ProcessDeleteResult.
        /// </summary>
        [HttpPost]
        public JsonResult RemoveRecipient(decimal id)
        {
            AlertRecipient recipient = AlertRecipient.Retrieve(id);
            if (recipient != null)
            {
                return Json(Helper.ProcessDeleteResult(recipient.Delete()));
            }

            return Json(new SimpleAjaxResult(false, L.__("FAILED_LOCATE_RECORD_TO_DELETE_MSG")));
        }
        #endregion

        #region "Parameters"

        /// <summary>
        /// Builds the parameter editor for the report named by id. The report's parameter
        /// definitions come first, then any values saved in the given sheet are overlaid onto them.
        /// Saved parameters whose name matches no definition are ignored.
        /// </summary>
        public ActionResult GetParameters(string id, decimal? nAlertParameterSheetUID = null)
        {
            ReportParameterModel model = new ReportParameterModel();
            model.reportName = id;
            model.nAlertParameterSheetUID = nAlertParameterSheetUID;
            model.parameters = AlertingHelper.GetParameters(id);

            if (nAlertParameterSheetUID != null)
            {
                List<AlertParameter> alertParameters = AlertParameter.GetList(w => w.nAlertParameterSheetUID == nAlertParameterSheetUID).ToList();
                foreach (AlertParameter param in alertParameters)
                {
                    // Matching is by cName against key. If two definitions share a key, only the
                    // first one receives the value.
                    ReportParam rparam = model.parameters.Where(w => w.key == param.cName).FirstOrDefault();
                    if (rparam != null)
                    {
                        rparam.value = param.cValue;
                    }
                }
            }

            return View(model);
        }

        /// <summary>
        /// Saves the posted parameter values into a sheet and returns the sheet id. The form field
        /// nAlertParameterSheetUID, when present, replaces the bound nParameterSheetUID. When that
        /// field is absent, the bound value is used as it is.
        /// </summary>
        [HttpPost]
        public JsonResult GetParameters(decimal nParameterSheetUID, FormCollection submitted)
        {
            string s = submitted["nAlertParameterSheetUID"];
            if (s != null)
            {
                // A field that fails to parse or is not positive starts a new sheet. For example,
                // "0" parses to 0, which fails the > 0 test, and "abc" fails TryParse, which sets
                // the out value to 0. The new sheet's id then replaces nParameterSheetUID.
                if (!decimal.TryParse(s, out nParameterSheetUID) || nParameterSheetUID <= 0)
                {
                    bravator.Models.AlertParameterSheet parameterSheet = new bravator.Models.AlertParameterSheet();
                    parameterSheet.cDescription = submitted["cDescription"] ?? L.__("USER_DEFINED_VALUE");
                    nParameterSheetUID = parameterSheet.Insert();

                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet");
                }
            }

            for (int i = 0; i < submitted.Count; i++)
            {
                string key = submitted.Keys[i];
                string value = submitted[key];

                // The sheet's own fields and every key starting with "lookup." are kept out of the
                // stored parameters. Every other form key becomes a parameter with that name.
                if (key != "cDescription" && key != "nAlertParameterSheetUID" && !key.StartsWith("lookup."))
                {
                    // The upsert is keyed on the pair (sheet, name), and the audit call below runs
                    // for each stored key whether it was updated or inserted.
                    bravator.Models.AlertParameter existing = AlertParameter.GetList(w => w.nAlertParameterSheetUID == nParameterSheetUID && w.cName == key).FirstOrDefault();
                    if (existing != null)
                    {
                        existing.cValue = value;
                        existing.nAlertParameterSheetUID = nParameterSheetUID;
                        existing.Update();
                    }
                    else
                    {
                        bravator.Models.AlertParameter param = new bravator.Models.AlertParameter() { nAlertParameterSheetUID = nParameterSheetUID };
                        param.cName = key;
                        param.cValue = value;
                        param.cType = "PARAM";
                        param.nAlertParameterSheetUID = nParameterSheetUID;
                        param.Insert();
                    }

                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters");
                }
            }

            return Json(new SimpleAjaxResult(true, Helper.ToEnString(nParameterSheetUID)));
        }

        #endregion

        #region "Alerting"

        public ActionResult ListAll()
        {
            return View();
        }

        /// <summary>
        /// Opens the Edit view with a new alert whose nAlertUID is -1. When GetCloneInfo succeeds
        /// for the source alert id and the utcOffset, its jsonArray output is carried into the view
        /// in cEmailBody.
        /// </summary>
        public ActionResult Clone(decimal id, double utcOffset)
        {
            string jsonArray;
            bravator.Models.Alert alert = new bravator.Models.Alert();
            alert.nAlertUID = -1;
            if (AlertingHelper.GetCloneInfo(id, utcOffset, out jsonArray))
            {
                alert.cEmailBody = jsonArray;
            }

            return View("Edit", alert);
        }

        /// <summary>
        /// Inserts a new alert from the posted form, then copies the posted events, recipients and
        /// parameters onto the new id. Any exception returns the generic failure message, and rows
        /// saved before the exception stay in place.
        /// </summary>
        [HttpPost]
        public ActionResult Clone(FormCollection submitted)
        {
            try
            {
                bravator.Models.Alert alert = new bravator.Models.Alert();
                this.UpdateModel(alert, submitted);
                alert.cAlertType = "";

                // When a data check is chosen, a report name that is null is normalized to an
                // empty string.
                if (alert.nDataCheckUID != null && string.IsNullOrEmpty(alert.cReportName))
                {
                    alert.cReportName = "";
                }

                alert.Validate(ModelState, null);
                decimal id = alert.Insert();

                string jsonEvents = submitted["AlertEventsToClone"];
                // A blank or whitespace-only field skips this copy. A missing field makes Trim
                // throw, which sends control to the catch below after the alert row has already
                // been inserted.
                if (jsonEvents.Trim().Length > 0)
                {
                    AlertingHelper.AddAlertEvents(id, jsonEvents);
                }

                string jsonRecipient = submitted["AlertRecipientsToClone"];
                if (jsonRecipient.Trim().Length > 0)
                {
                    AlertingHelper.AddAlertRecipients(id, jsonRecipient);
                }

                string jsonParameters = submitted["AlertParametersToClone"];
                if (jsonParameters.Trim().Length > 0)
                {
                    // Parameters are attached using the sheet id that was bound onto the new alert
                    // from the form.
                    AlertingHelper.AddAlertParameters(id, alert.nAlertParameterSheetUID, jsonParameters);
                }

                // The value returned by Insert is treated as the new key, and a value that is not
                // positive is reported as a failure.
                if (id > 0)
                {
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        /// <summary>
        /// Id 0 is the value that the Edit POST treats as a request to insert a new alert.
        /// </summary>
        public ActionResult Create()
        {
            return RedirectToAction("Edit", new { id = 0 });
        }

        public ActionResult Edit(decimal id)
        {
            // When Retrieve finds nothing, a blank Alert is shown instead.
            return View(bravator.Models.Alert.Retrieve(id) ?? new bravator.Models.Alert());
        }

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            bravator.Models.Alert alert = bravator.Models.Alert.Retrieve(id);
            if (alert == null)
            {
                return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_MSG")));
            }

            // The delete goes through DeleteWithDependents rather than a plain Delete.
            return Json(Helper.ProcessDeleteResult(alert.DeleteWithDependents()));
        }

        /// <summary>
        /// Reads five system defaults, using an empty fallback for each. Every one that is empty
        /// adds a bold line to an HTML message. The result is a failure carrying that message if
        /// any default is missing, and success with an empty string otherwise.
        /// </summary>
        public JsonResult VerifySystemDefaults()
        {
            StringBuilder message = new StringBuilder();
            message.Append(L.__("PLEASE_CONFIGURE_FOLLOWING_SYSTEM_DEFAULTS_MSG") + "<br/><br/>");

            string defaultReportsDir = bravator.Models.SystemDefault.GetValue("Reports - Default Reports directory", "");
            string defaultSystemDir = bravator.Models.SystemDefault.GetValue("Reports - Default System directory", "");
            string emailFromAddress = bravator.Models.SystemDefault.GetValue("Alerts.Email.FromAddress", "");
            string smtpHost = bravator.Models.SystemDefault.GetValue("Alerts.Smtp.Host", "");
            string smtpPort = bravator.Models.SystemDefault.GetValue("Alerts.Smtp.Port", "");
            bool hasRecord = false;

            if (string.IsNullOrEmpty(defaultReportsDir))
            {
                message.Append("<b>" + L.__("DEFAULT_REPORTS_DIRECTORY_MSG") + "</b><br/>");
                hasRecord = true;
            }

            if (string.IsNullOrEmpty(defaultSystemDir))
            {
                message.Append("<b>" + L.__("DEFAULT_SYSTEM_DIRECTORY_MSG") + "</b><br/>");
                hasRecord = true;
            }

            if (string.IsNullOrEmpty(emailFromAddress))
            {
                message.Append("<b>Alerts.Email.FromAddress</b><br/>");
                hasRecord = true;
            }

            if (string.IsNullOrEmpty(smtpHost))
            {
                message.Append("<b>Alerts.Smtp.Host</b><br/>");
                hasRecord = true;
            }

            if (string.IsNullOrEmpty(smtpPort))
            {
                message.Append("<b>Alerts.Smtp.Port</b><br/>");
                hasRecord = true;
            }
            // This closing sentence is always appended, but the message is sent only when
            // hasRecord is true.
            message.Append("<br/>" + L.__("THIS_RECORD_WILL_BE_SAVED_MSG"));

            if (hasRecord)
            {
                return Json(new SimpleAjaxResult(false, message.ToString()));
            }
            else
            {
                return Json(new SimpleAjaxResult(true, ""));
            }
        }

        /// <summary>
        /// An id above zero updates the stored alert; any other id inserts a new one. The report
        /// name is captured before binding so that a change of report can be detected afterwards.
        /// </summary>
        [HttpPost]
        public JsonResult Edit(decimal id, FormCollection submitted)
        {
            // Get the data entry. Add to database
            bravator.Models.Alert alert = bravator.Models.Alert.Retrieve(id) ?? new bravator.Models.Alert();
            string reportnameBeforeEdit = alert.cReportName;
            UpdateModel(alert, submitted);
            alert.cAlertType = "";

            if (alert.nDataCheckUID != null && string.IsNullOrEmpty(alert.cReportName))
            {
                alert.cReportName = "";
            }

            if (id > 0)
            {
                alert.Update();

                //update AlertParameters with AlertParameterSheet of newly selected report
                if (!string.IsNullOrEmpty(submitted["AlertReportName"]) && reportnameBeforeEdit != submitted["AlertReportName"] && !string.IsNullOrEmpty(submitted["AlertParamterSheetUIDForNew"]))
                {
                    // Convert.ToDecimal throws a FormatException on text that is not numeric, and
                    // nothing here catches it.
                    decimal alertParameterSheetNew = Convert.ToDecimal(submitted["AlertParamterSheetUIDForNew"]);
                    if (alertParameterSheetNew.ToString().Trim().Length > 0)
                    {
                        IEnumerable<AlertParameter> alertParameters = AlertParameter.GetList(w => w.nAlertParameterSheetUID == alertParameterSheetNew);
                        if (alertParameters != null)
                        {
                            foreach (AlertParameter alertParam in alertParameters)
                            {
                                alertParam.nAlertUID = alert.nAlertUID;
                                alertParam.Update();
                            }
                        }
                    }
                }
            }
            else
            {
                // In the insert branch, a posted sheet id is linked without any report-change
                // check, using the key returned by Insert.
                alert.nAlertUID = alert.Insert();

                //update AlertParameters with AlertParameterSheet of newly selected report
                if (!string.IsNullOrEmpty(submitted["AlertParamterSheetUIDForNew"]))
                {
                    decimal alertParametersLatest = Convert.ToDecimal(submitted["AlertParamterSheetUIDForNew"]);
                    if (alertParametersLatest.ToString().Trim().Length > 0)
                    {
                        IEnumerable<AlertParameter> alertParameters = AlertParameter.GetList(w => w.nAlertParameterSheetUID == alertParametersLatest);
                        if (alertParameters != null)
                        {
                            foreach (AlertParameter alertParam in alertParameters)
                            {
                                alertParam.nAlertUID = alert.nAlertUID;
                                alertParam.Update();
                            }
                        }
                    }
                }
            }

            //Update Alert Parameters
            if (!alert.nAlertParameterSheetUID.HasValue)
            {
                // Runs only if the alert still has no sheet after binding. For example, a report
                // with 3 parameters produces one sheet, three PARAM rows with empty values and one
                // more Update of the alert. A report with no parameters leaves the alert without a
                // sheet.
                List<ReportParam> reportParameters = AlertingHelper.GetParameters(alert.cReportName);
                if (reportParameters.Count > 0)
                {
                    bravator.Models.AlertParameterSheet alertParamSheet = new bravator.Models.AlertParameterSheet();
                    alertParamSheet.cDescription = L.__("USER_DEFINED_VALUE");
                    alert.nAlertParameterSheetUID = alertParamSheet.Insert();
                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet");

                    foreach (ReportParam param in reportParameters)
                    {
                        bravator.Models.AlertParameter alertParam = new bravator.Models.AlertParameter() { cName = param.key, cValue = "", nAlertParameterSheetUID = alert.nAlertParameterSheetUID, cType = "PARAM" };
                        alertParam.Insert();
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters");
                    }

                    alert.Update();
                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Alerts");
                }
            }

            // For a new alert, the id returned is the key that came from Insert.
            return Json(new SimpleAjaxResult(true, alert.nAlertUID.ToString()));
        }

        /// <summary>
        /// Id 0 makes the EditSchedule POST insert a new event for the given alert.
        /// </summary>
        public ActionResult CreateSchedule(decimal nAlertUID)
        {
            return RedirectToAction("EditSchedule", new { id = 0m, nAlertUID = nAlertUID });
        }

        [HttpGet]
        public ActionResult EditSchedule(decimal id, decimal? nAlertUID)
        {
            // A new event takes the alert id from the query string, or 0 when none is given.
            bravator.Models.AlertEvent alertEvent = bravator.Models.AlertEvent.Retrieve(id) ?? new bravator.Models.AlertEvent() { nAlertUID = nAlertUID ?? 0 };
            alertEvent.tDeliveryTime = alertEvent.tDeliveryTime;
            return View(alertEvent);
        }

        [HttpPost]
        public ActionResult EditSchedule(decimal id, FormCollection submitted)
        {
            // Get the data entry. Add to database
            bravator.Models.AlertEvent alertEvent = bravator.Models.AlertEvent.Retrieve(id) ?? new bravator.Models.AlertEvent();
            UpdateModel(alertEvent, submitted);
            // The next run time is computed from the freshly bound schedule fields, so this call
            // must come after UpdateModel and before the save.
            alertEvent.UpdateNextRunTime();

            if (id > 0)
            {
                alertEvent.Update();
            }
            else
            {
                alertEvent.Insert();
            }

            bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEvents");
            // The value returned by Insert is not used here, so the id sent back is whatever
            // nAlertEventUID holds on the object after the save.
            return Json(new SimpleAjaxResult(true, Helper.ToEnString(alertEvent.nAlertEventUID)));
        }


        /// <summary>
        /// Deletes one schedule. An unknown id returns a not-found message instead of the result of
        /// ProcessDeleteResult.
        /// </summary>
        [HttpPost]
        public JsonResult RemoveSchedule(decimal id)
        {
            bravator.Models.AlertEvent alertEvent = bravator.Models.AlertEvent.Retrieve(id);
            if (alertEvent != null)
            {
                return Json(Helper.ProcessDeleteResult(alertEvent.Delete()));
            }

            return Json(new SimpleAjaxResult(false, L.__("RECORD_COULD_NOT_BE_FOUND_MSG")));
        }

        #endregion
    }
}
