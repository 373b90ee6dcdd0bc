/*
 * Copies an alert so it can be cloned. GetCloneInfo loads an active alert with its parameter
 * sheet, events, recipients and parameters, clears their ids, and packs them into one string of
 * four sections joined by ")::(". The sections are the alert, events that have an interval type,
 * parameters and recipients, with each section's records separated by "|". The Add methods parse
 * one section each, attach every record to a new alert id and insert it. AddAlertRecipients has to
 * run before AddAlertParameters, because remapping a parameter's recipient searches the new
 * alert's recipients. GetParameters separately maps a Crystal report's parameters to form field
 * types.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using bravator.Json;
using bravator.Models;

namespace bravator.Helpers {
	public class AlertingHelper {
		public static bool GetCloneInfo(decimal id, double utcOffset, out string jsonAlertCloneInfo) {
			var alertEvents = new List<AlertEvent>();
			var alertRecipients = new List<AlertRecipient>();
			var alertParameters = new List<AlertParameter>();
			bool hasAlertParameterSheet = false;

			// If no active, undeleted alert matches id, alert stays a freshly constructed object,
			// and its default values feed the sheet query and the serialized JSON.
			Alert alert = new Alert();
			AlertParameterSheet alertParameterSheet = new AlertParameterSheet();

			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				var queryAlert = from ats in db.Alerts
				                 where ats.nAlertUID == id &&
				                       ats.lDeleted == 0 &&
				                       ats.lActive != 0
				                 select ats;
				if (queryAlert.Any()) {
					alert = queryAlert.First();
				}

				// The sheet is looked up through the alert's own sheet uid, and only an active,
				// undeleted sheet counts.
				var queryAlertParameterSheet = from apss in db.AlertParameterSheet
				                               where apss.nAlertParameterSheetUID == alert.nAlertParameterSheetUID &&
				                                     apss.lDeleted == 0 &&
				                                     apss.lActive != 0
				                               select apss;
				if (queryAlertParameterSheet.Any()) {
					alertParameterSheet = queryAlertParameterSheet.First();
					hasAlertParameterSheet = true;
				}


				var queryAlertEvents = from aevt in db.AlertEvents
				                       where aevt.nAlertUID == id && 
				                             aevt.lDeleted == 0 && aevt.lActive != 0 
				                       select aevt;
				if (queryAlertEvents.Any()) {
					alertEvents = queryAlertEvents.ToList();
				}

				var queryAlertRecipients = from ars in db.AlertRecipients
				                           where ars.nAlertUID == id && 
				                                 ars.lDeleted == 0 && ars.lActive != 0
				                           select ars;
				if (queryAlertRecipients.Any()) {
					alertRecipients = queryAlertRecipients.ToList();
				}

				// Parameters are loaded only when a sheet was found; otherwise alertParameters
				// stays empty and the parameters section comes out empty.
				if (hasAlertParameterSheet) {
					var queryAlertParameters = from alps in db.AlertParameters
					                           where alps.nAlertParameterSheetUID == alertParameterSheet.nAlertParameterSheetUID && 
					                                 alps.lDeleted == 0 && alps.lActive != 0
					                           select alps;
					if (queryAlertParameters.Any()) {
						alertParameters = queryAlertParameters.ToList();
					}
				}
			}

			//save new database entries
			if (hasAlertParameterSheet) {
				alertParameterSheet.nAlertParameterSheetUID = -1;
				alertParameterSheet.Insert();
				AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameterSheet");
			}
			// The -1 id keeps the original alert's uid out of the serialized copy.
			alert.nAlertUID = -1;
			// The sheet uid is read after Insert, so the alert and parameters carry whatever uid
			// Insert leaves on the sheet object.
			if (hasAlertParameterSheet) {
				alert.nAlertParameterSheetUID = alertParameterSheet.nAlertParameterSheetUID;
			}

			foreach (AlertEvent x in alertEvents) {
				x.nAlertEventUID = -1;
				x.nAlertUID = -1;
			}
			foreach (AlertRecipient x in alertRecipients) {
				x.nAlertRecipientUID = -1;
				x.nAlertUID = -1;
			}
			foreach (AlertParameter x in alertParameters) {
				x.nAlertParameterUID = -1;
				x.nAlertUID = -1;
				if (hasAlertParameterSheet) {
					x.nAlertParameterSheetUID = alertParameterSheet.nAlertParameterSheetUID;
				}
			}


			// Only events with a non-null nIntervalType go into the clone string; the rest are
			// dropped.
			var nonTimeBaseEvents = alertEvents.Where(x => x.nIntervalType != null).ToList();

			var strHolder = new StringBuilder();

			strHolder.Append(alert.ToFullJSON());
			strHolder.Append(")::(");
			// Every record except the last is written with a trailing "|", and the last is
			// appended bare. Three events give "e0|e1|e2", and none give an empty section.
			for (int i = 0; i < nonTimeBaseEvents.Count - 1; i++) {
				strHolder.Append(nonTimeBaseEvents[i].ToPackedJSON());
				strHolder.Append("|");
			}
			if (nonTimeBaseEvents.Count > 0) {
				strHolder.Append(nonTimeBaseEvents[nonTimeBaseEvents.Count - 1].ToPackedJSON());
			}

			strHolder.Append(")::(");
			for (int i = 0; i < alertParameters.Count - 1; i++) {
				strHolder.Append(alertParameters[i].ToPackedJSON());
				strHolder.Append("|");
			}
			if (alertParameters.Count > 0) {
				strHolder.Append(alertParameters[alertParameters.Count - 1].ToPackedJSON());
			}

			strHolder.Append(")::(");
			for (int i = 0; i < alertRecipients.Count - 1; i++) {
				strHolder.Append(alertRecipients[i].ToPackedJSON());
				strHolder.Append("|");
			}
			if (alertRecipients.Count > 0) {
				strHolder.Append(alertRecipients[alertRecipients.Count - 1].ToPackedJSON());
			}

			// When there are no events, parameters or recipients, the result is the alert JSON
			// followed by ")::()::()::(". The method returns true on every path that completes.
			jsonAlertCloneInfo = strHolder.ToString();
			return true;
		}

		public static bool AddAlertEvents(decimal newID, string alertEventsToClone) {
			// RemoveEmptyEntries makes an empty section insert nothing. Each item is deserialized
			// with ExtJsonDateConverter, and JSON nulls are ignored.
			var items = alertEventsToClone.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			var serializer = new JsonSerializer();
			serializer.Converters.Add(new ExtJsonDateConverter());
			serializer.NullValueHandling = NullValueHandling.Ignore;

			foreach (var item in items) {
				using (var sr = new StringReader(item)) {
					var jsonAlertEvent = new JsonTextReader(sr);
					var alertEvent = new AlertEvent();
					alertEvent = serializer.Deserialize<AlertEvent>(jsonAlertEvent);
					// The new alert id and a -1 uid are set before Insert. One audit reason is
					// recorded for each inserted row.
					alertEvent.nAlertUID = newID;
					alertEvent.nAlertEventUID = -1;
					alertEvent.Insert();
					AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertEvents");
				}
			}
			return true;
		}

		public static bool AddAlertRecipients(decimal newID, string alertRecipientsToClone) {
			var items = alertRecipientsToClone.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			var serializer = new JsonSerializer();
			serializer.Converters.Add(new ExtJsonDateConverter());
			serializer.NullValueHandling = NullValueHandling.Ignore;

			foreach (var item in items) {
				using (var sr = new StringReader(item)) {
					var jsonAlertRecipient = new JsonTextReader(sr);
					var alertRecipient = new AlertRecipient();
					alertRecipient = serializer.Deserialize<AlertRecipient>(jsonAlertRecipient);
					alertRecipient.nAlertUID = newID;
					alertRecipient.nAlertRecipientUID = -1;
					alertRecipient.Insert();
					AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertRecipients");
				}
			}
			return true;
		}

		public static bool AddAlertParameters(decimal newID, decimal? alertParameterSheetUID, string alertParametersToClone) {
			// Parameters are parsed in the same way as events and recipients, but the sheet uid
			// and recipient uid are remapped as well.
			var items = alertParametersToClone.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			var serializer = new JsonSerializer();
			serializer.Converters.Add(new ExtJsonDateConverter());
			serializer.NullValueHandling = NullValueHandling.Ignore;

			foreach (var item in items) {
				using (var sr = new StringReader(item)) {
					var jsonAlertParameter = new JsonTextReader(sr);
					var alertParameter = new AlertParameter();
					alertParameter = serializer.Deserialize<AlertParameter>(jsonAlertParameter);
					alertParameter.nAlertUID = newID;
					// The sheet uid is overwritten only when one is passed in; otherwise the value
					// carried in the JSON is kept.
					if (alertParameterSheetUID.HasValue) {
						alertParameter.nAlertParameterSheetUID = alertParameterSheetUID;
					}
					// The recipient uid from the source alert is replaced by the matching
					// recipient of the new alert, or by null when no match exists.
					if (alertParameter.nAlertRecipientUID.HasValue) {
						alertParameter.nAlertRecipientUID = GetNewRecipientUID(newID, alertParameter.nAlertRecipientUID);
					}
					alertParameter.nAlertParameterUID = -1;
					alertParameter.Insert();
					AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AlertParameters");
				}
			}
			return true;
		}

		/// <summary>
		/// Loads the old recipient, then returns the uid of the first active, undeleted recipient
		/// of the new alert with the same contact and email type. It returns null when the input is
		/// null or when nothing matches.
		/// </summary>
		private static decimal? GetNewRecipientUID(decimal newAlertUID, decimal? oldAlertRecipientUID) {
			if (!oldAlertRecipientUID.HasValue) {
				return null;
			}
			var oldRecipient = AlertRecipient.Retrieve((decimal) oldAlertRecipientUID);
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				var queryRec = from r in db.AlertRecipients
				               where r.nAlertUID == newAlertUID && r.lDeleted == 0 && r.lActive != 0 &&
				                     r.nContactUID == oldRecipient.nContactUID && r.cEmailType == oldRecipient.cEmailType
				               select r;
				if (queryRec.Any()) {
					return queryRec.First().nAlertRecipientUID;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Opens the report through CrystalHelper and disposes it when done. Each report parameter
		/// becomes a ReportParam holding its prompt text, key, a field type and the given model.
		/// When the report has no parameter collection, the list is empty.
		/// </summary>
		public static List<ReportParam> GetParameters(string reportName, string model = null) {
			using (var report = CrystalHelper.GetDocument(reportName, false)) {
				var parameters = new List<ReportParam>();

				var reportParameters = report.GetParameters();
				if (reportParameters != null) {
					for (int i = 0; i < reportParameters.Count; i++) {
						var parameter = new ReportParam();
						var reportParameter = reportParameters[i];
						parameter.friendlyName = reportParameter.GetPromptText();
						parameter.key = reportParameter.GetKey();
						// Currency and number both map to numberfield, and date and date-time both
						// map to datefield. Any kind not listed falls back to textfield.
						switch (reportParameter.GetType()) {
							case CrystalDecisions.Shared.ParameterValueKind.BooleanParameter:
								parameter.dataType = "checkbox";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.CurrencyParameter:
								parameter.dataType = "numberfield";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.DateParameter:
								parameter.dataType = "datefield";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.DateTimeParameter:
								parameter.dataType = "datefield";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.NumberParameter:
								parameter.dataType = "numberfield";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.StringParameter:
								parameter.dataType = "textfield";
								break;
							case CrystalDecisions.Shared.ParameterValueKind.TimeParameter:
								parameter.dataType = "timefield";
								break;
							default:
								parameter.dataType = "textfield";
								break;
						}
						parameter.model = model;

						parameters.Add(parameter);
					}
				}

				return parameters;
			}
		}
	}
}
