/*
 * Serves the work-order (call sheet) screens and their AJAX endpoints. Each action loads records
 * through the models' Retrieve, GetList, Insert, Update and Delete calls or through a data
 * context, then answers with a view, JSON or plain text. The generic form actions name models and
 * fields in the query string and read or write those fields by property name through ConfigHelper.
 * Unlock puts a generated PDF id and an unlock flag in session, and both Edit actions read those
 * keys to delete, attach or keep that PDF and to decide whether the record is locked. ProcessBatch
 * copies one master work order's fields, logs, labor, links, readings and extended data onto each
 * child, and two actions read ambient sensor values from an ini file whose path comes from a
 * system default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Web.Mvc;
using bravator.Models;
using System.Web.Configuration;
using System.IO;
using bravator.Helpers;
using System.Linq.Dynamic;
using System.Reflection;
using bravator.Json;
using System.Data.Linq;
using bravator.Utility;
using System.Diagnostics;
using File = bravator.Models.File;

namespace bravator.Controllers
{
    [Table(Name = "CallSheets")]
    public class CallSheetController : ControllerBase
    {
        private const string standard_type = "Calibration";

        /// <summary>
        /// Builds a list of editable and read-only fields from query-string conventions.
        /// "model.X=uid" loads record X, "X.field=value" requests a field, and "readonly.X=a,b"
        /// adds display-only fields. For example,
        /// ?model.CallSheets=5&amp;CallSheets.cNotes=&amp;readonly.CallSheets=cCallSheetNumber
        /// loads CallSheet 5, fills cNotes from the record because its query value is empty, and
        /// shows cCallSheetNumber as read-only.
        /// </summary>
        [HttpGet]
        public ActionResult DynamicForm()
        {
            // Collects the rows for the view; each row carries its model key, so rows from several
            // models can share one form.
            List<DynamicField> fields = new List<DynamicField>();
            // Maps a model key such as "CallSheets" to the record id that was parsed from its
            // "model." query key.
            Dictionary<string, long> models = new Dictionary<string, long>();
            // Holds, for each model key, the requested field names and their query values; an
            // empty value means the value is read from the record later.
            Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
            // Holds, for each model key, the field names that are shown without editing.
            Dictionary<string, List<string>> readOnly = new Dictionary<string, List<string>>();

            foreach (string key in Request.QueryString.AllKeys)
            {
                // The prefix test ignores case. The Substring below assumes the six-character
                // "model." prefix, so "model.CallSheets" yields "CallSheets".
                if (key.ToLower().StartsWith("model"))
                {
                    long val = 0;
                    // Ids that do not parse as long are dropped, so that model gets no record and
                    // none of its fields are shown.
                    if (long.TryParse(Request.QueryString[key], out val))
                        models.Add(key.Substring("model.".Length), val);
                }
                else if (key.ToLower().StartsWith("readonly"))
                {
                    // A "readonly" key without a dot names no model and is ignored.
                    if (key.Contains("."))
                    {
                        string[] parts = key.Split('.');
                        // Only the part after the first dot is used as the model key; it has to
                        // match the "model." key exactly, because the lookup further down compares
                        // the keys with ==.
                        string details = parts[1];
                        string valueList = Request.QueryString[key];
                        if (!readOnly.ContainsKey(details))
                            readOnly.Add(details, new List<string>());
                        // A comma-separated value gives several read-only fields: "cA,cB" adds cA
                        // and then cB in that order.
                        if (valueList.Contains(','))
                            foreach (string v in valueList.Split(','))
                                readOnly[details].Add(v);
                        else
                            readOnly[details].Add(valueList);
                    }
                }
                else if (key.Contains("."))
                {
                    // Any other dotted key is read as "Model.field"; a third dotted part, if
                    // present, is not used.
                    string[] parts = key.Split('.');
                    if (!values.ContainsKey(parts[0]))
                        values.Add(parts[0], new Dictionary<string, string>());

                    // NameValueCollection keys are distinct, so each model/field pair is added at
                    // most once here.
                    values[parts[0]].Add(parts[1], Request.QueryString[key]);
                }
            }

            foreach (var model in models)
            {

                // Model keys are plural in the query string; one trailing "s" is dropped to get
                // the type name, so "CallSheets" becomes "CallSheet" and "CallSheet" stays as it
                // is.
                string type = model.Key;
                if (type.EndsWith("s"))
                    type = model.Key.Substring(0, model.Key.Length - 1);

                // Loads by type name and id; the as-cast leaves m null when the result is not a
                // MetTrackModel.
                MetTrackModel m = NorbetraWebDataContext.Retrieve(type, model.Value) as MetTrackModel;
                List<ExDef> exDefs = new List<ExDef>();
                // Keys ending in "ex" (any case) select extended data. For "CallSheetEx" the
                // definitions are loaded for "CallSheetEx" and the record becomes the extended row
                // of base type "CallSheet", found by the same id.
                if (model.Key.ToLower().EndsWith("ex"))
                {
                    exDefs = ExtendedData.GetDefinitionsForType(type, false);
                    m = ExtendedData.GetExtendedData(type.Substring(0, type.Length - 2), model.Value);
                }

                // When the model has no requested fields, FirstOrDefault returns a default pair
                // whose Value is null, which the ?? on the next line turns into an empty loop.
                var expectedValues = values.Where(w => w.Key == model.Key).FirstOrDefault();
                foreach (var field in expectedValues.Value ?? new Dictionary<string, string>())
                {
                    // Only extended fields get a display label from their definition; ordinary
                    // fields keep an empty label.
                    var exDef = exDefs.Where(w => w.cExName == field.Key).FirstOrDefault();
                    string fieldLabel = "";
                    string fieldValue = field.Value;
                    if (exDef != null) fieldLabel = exDef.cDisplayName;
                    // An empty query value means "show what is stored": the property is read from
                    // the record by name, and a null result becomes "".
                    if (string.IsNullOrEmpty(fieldValue))
                    {

                        object value = ConfigHelper.GetPropertyValueByName(m, field.Key);
                        if (value != null)
                            fieldValue = value.ToString();
                        else
                            fieldValue = "";
                    }

                    fields.Add(new DynamicField()
                    {
                        Key = field.Key,
                        Value = fieldValue,
                        Label = fieldLabel,
                        Model = model.Key
                    });
                }

                // Read-only fields ignore any query value and are filled from the loaded record.
                var fieldListItem = readOnly.Where(w => w.Key == model.Key);
                if (fieldListItem.Any())
                {
                    var fieldList = fieldListItem.First();
                    foreach (var field in fieldList.Value)
                    {
                        var exDef = exDefs.Where(w => w.cExName == field).FirstOrDefault();
                        string fieldLabel = "";
                        if (exDef != null) fieldLabel = exDef.cDisplayName;

                        string fieldValue = "";
                        object fieldValueObj = ConfigHelper.GetPropertyValueByName(m, field);
                        if (fieldValueObj != null) fieldValue = fieldValueObj.ToString();

                        fields.Add(new DynamicField
                        {
                            Model = model.Key,
                            Key = field,
                            Label = fieldLabel,
                            Value = fieldValue,
                            ReadOnly = true
                        });
                    }
                }
            }
            // Sorting by the bool puts read-only rows (true) first. LINQ ordering is stable, so
            // the rows inside each group keep the order they were added in.
            fields = fields.OrderByDescending(w => w.ReadOnly).ToList();
            return View(fields);
        }

        /// <summary>
        /// Returns the text of one field from one record, for a client that changes a lookup on the
        /// dynamic form. With no uid the action returns null, which MVC sends as an empty response.
        /// </summary>
        [HttpPost]
        public JsonResult DynamicFormLookup(string model, string field, decimal? uid)
        {
            //based on the model and uid, return the field the value in the specific field

            if (!uid.HasValue) return null;

            // The model is chosen by name, not by type, so any name that Retrieve accepts works
            // here.
            object o = NorbetraWebDataContext.Retrieve(model, uid.Value);
            object result = ConfigHelper.GetPropertyValueByName(o, field);

            // A null property value is sent as "", and anything else goes through
            // Convert.ToString.
            return Json(new { value = 
                result == null ? "" : Convert.ToString(result) 
            });
        }

        /// <summary>
        /// Saves the dynamic form. Query keys "model.X=uid" give the record ids, and the other
        /// dotted query keys name the fields to write, with their values read from the posted form
        /// under the same key. Each record is then updated, or inserted when it is new extended
        /// data.
        /// </summary>
        [HttpPost]
        public JsonResult DynamicForm(FormCollection collection)
        {
            Dictionary<string, decimal> ids = new Dictionary<string, decimal>();
            Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();

            foreach (string key in Request.QueryString.AllKeys)
            {
                // The access_token key is skipped by a case-insensitive compare, so it is never
                // treated as a model or a field.
                if (string.Compare(key, "access_token", true) != 0 && key.Contains("."))
                {
                    string[] parts = key.Split('.');
                    if (parts != null && parts.Length >= 1)
                    {
                        string type = parts[0];
                        string field = parts[1];
                        // "model" is matched without regard to case; the part after the dot
                        // becomes the id key, so "model.CallSheets=7" gives ids["CallSheets"] = 7.
                        if(string.Compare(type, "model", true) == 0)
                        {
                            decimal uid = 0;
                            // Ids that do not parse as decimal are dropped, and their model is
                            // skipped below because it has no id.
                            if (decimal.TryParse(Request.QueryString[key], out uid))
                                ids.Add(field, uid);
                        }else                     
                        {
                            if (!values.ContainsKey(type))
                                values.Add(type, new Dictionary<string, string>());
                            // cInitialCondition is posted as displayed text and is turned into its
                            // stored key through LocaleHelper.GetLocaleKey; other fields are
                            // stored exactly as posted.
                            if (field == "cInitialCondition")
                                values[type].Add(field, LocaleHelper.GetLocaleKey(Request.Form[key]));
                            else
                                values[type].Add(field, Request.Form[key]);
                        }
                    }
                }
            }

            foreach (var id in ids)
            {
                // A model with an id but no posted fields is left untouched, so no Update or
                // Insert runs for it.
                if (!values.ContainsKey(id.Key))
                    continue;

                string type = id.Key;
                // The same single trailing-"s" rule as the GET action turns the plural key into a
                // type name.
                if (type.EndsWith("s"))
                    type = id.Key.Substring(0, id.Key.Length - 1);

                MetTrackModel m;

                // Type names ending in "ex" (any case) go to extended data; the last two
                // characters are removed to get the base type, for example "CallSheetEx" gives
                // "CallSheet".
                if (type.ToLower().EndsWith("ex"))
                {
                    string baseType = type.Substring(0, type.Length - 2);

                    // A new extended row is created when none exists for the base record.
                    m = ExtendedData.GetExtendedData(baseType, id.Value) ?? ExtendedData.NewExtendedData(baseType);

                    // A negative PrimaryKey marks a new row, which is given its foreign key by
                    // name: base "CallSheet" with id 12 sets nCallSheetUID = 12.
                    if (m.PrimaryKey < 0)
                        ConfigHelper.SetPropertyByName(m, "n" + baseType + "UID", id.Value);
                }
                else
                    m = NorbetraWebDataContext.Retrieve(type, id.Value) as MetTrackModel;

                // The ContainsKey check above ensures this pair has a value, so the loop below has
                // a dictionary to walk.
                var expectedValues = values.Where(w => w.Key == id.Key).FirstOrDefault();
                
                foreach (var field in expectedValues.Value)
                {
                    var found = false;
                    // A field is written only if some posted form key contains its name as a
                    // substring, so "cNotes" matches the form key "CallSheets.cNotes".
                    foreach (var key in collection.AllKeys)
                    {
                        if (key.Contains(field.Key))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // cInitialCondition goes through GetLocaleKey here as well as when it was
                        // collected.
                        if (field.Key == "cInitialCondition")
                            ConfigHelper.SetPropertyByName(m, field.Key, LocaleHelper.GetLocaleKey(field.Value.ToString()));
                        else
                            ConfigHelper.SetPropertyByName(m, field.Key, field.Value.ToString());
                    }
                }


                // A positive primary key means the record exists and is updated; anything else is
                // inserted.
                if (m.PrimaryKey > 0)
                    m.Update();
                else
                    m.Insert();
            }
            // The JSON result reports success once the loop ends; no per-record outcome is
            // returned.
            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// Shows the sticker-note editor for one work order; the attribute makes the action
        /// available in every module mode.
        /// </summary>
        [AllowedModes(Helpers.ModuleType.ALL)]
        public ActionResult ViewStickerNote(decimal id)
        {
            CallSheet model = CallSheet.Retrieve(id);
            return View(model);
        }

        [HttpPost]
        public JsonResult ViewStickerNote(decimal id, FormCollection submitted)
        {
            // Retrieve is expected to return null for an unknown id; that case is answered with a
            // plain failure result.
            CallSheet model = CallSheet.Retrieve(id);
            if (model == null) return Json(new SimpleAjaxResult(false, ""));

            // Binds the posted fields onto the stored record, and ModelState then decides whether
            // the record is saved.
            this.UpdateModel<CallSheet>(model, submitted);
            if (this.ModelState.IsValid)
            {
                model.Update();
                return Json(new SimpleAjaxResult(true, ""));
            }
            else
                return Json(new SimpleAjaxResult(false, ""));
        }

        /// <summary>
        /// Returns a byte code, which MVC sends to the client as its decimal text. It returns 4
        /// when the type, the procedure or the chosen template file is missing, and 0 when the
        /// procedure's category description is "MET/CAL". It returns 1 when the file has
        /// nManualTemplateUID, 2 when cFilePath is "templates" in any case, and 3 otherwise.
        /// </summary>
        [HttpPost]
        public byte GetDataSheetType(decimal nTypeUID, decimal nProcedureUID)
        {
            byte returnValue;

            // The fully qualified name keeps the model class apart from System.Type.
            bravator.Models.Type t = bravator.Models.Type.Retrieve(nTypeUID);

            if (t == null) return 4;

            Procedure p = Procedure.Retrieve(nProcedureUID);

            if (p == null) return 4;

            // A missing type/procedure default is not an error here; the template then comes from
            // the procedure alone.
            TypeProcedureDefault tpd = TypeProcedureDefault.GetList(w => w.nTypeUID == nTypeUID && w.nProcedureUID == nProcedureUID).FirstOrDefault();

            // A procedure without a category is looked up with id 0, and a null result skips the
            // category test.
            Category category = Category.Retrieve(p.nCategoryUID ?? 0);

            // The category test runs before any file lookup, so 0 is returned even when no
            // template file exists.
            if (category != null && category.cDescription == "MET/CAL")
                return 0;

            decimal dataSheetFileUID;

            // Template precedence is the type/procedure default first, then the procedure, then 0.
            // For example, tpd.nAttTemplateUID null and p.nAttTemplateUID 30 selects file 30.
            if(tpd != null)
                dataSheetFileUID = tpd.nAttTemplateUID ?? p.nAttTemplateUID ?? 0;
            else
                dataSheetFileUID = p.nAttTemplateUID ?? 0;

            File file = Models.File.Retrieve(dataSheetFileUID);

            if (file == null) return 4;

            if (file.nManualTemplateUID != null) return 1;

            // The path is compared after ToLower, so "Templates" also returns 2; a null path
            // counts as "".
            if ((file.cFilePath ?? "").ToLower() == "templates") return 2;
            else return 3;
        }

        /// <summary>
        /// Returns the active, undeleted view rows for the given ids as a JSON string, keeping the
        /// order of the input array and leaving out ids that match no row.
        /// </summary>
        [HttpPost]
        public string RetrieveRange(decimal[] uid)
        {
            List<vw_CallSheet> sheets = new List<vw_CallSheet>();
            using (var ctx = new NorbetraWebDataContext())
            {
                foreach (decimal id in uid)
                {
                    // Runs one query for each id inside one shared context.
                    var sheet = ctx.vw_CallSheets.Where(c => c.lActive != 0 && c.lDeleted == 0 && c.nCallSheetUID == id).FirstOrDefault();
                    if (sheet != null)
                        sheets.Add(sheet);
                }
            }
            // The context is closed before serialisation, so ToJSON works on the rows already
            // loaded into the list.
            return sheets.ToJSON();
        }

        [HttpPost]
        public JsonResult GetWorkOrderResults(decimal nCallSheetUID)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                // The pass/fail text is worked out by CallSheetHelper with this context and
                // returned as the message of a success result.
                return Json(new SimpleAjaxResult(true, CallSheetHelper.DeterminePassFail(nCallSheetUID, ctx)));
            }
        }


        /// <summary>
        /// Works out the next maintenance date from an interval, a unit and a start time given as
        /// JavaScript ticks, and returns the result as JavaScript ticks in the message of a success
        /// result.
        /// </summary>
        [HttpPost]
        public JsonResult CalculateNextMaintDate(string interval, string uom, double? start, decimal? nFacilityUID = null)
        {
            //we need accuracy to several decimal places (hrs especially)
            float f_interval = 0;
            // Parsing into a float keeps fractions such as "1.5"; text that does not parse leaves
            // 0.
            float.TryParse(interval, out f_interval);

            // Empty interval or unit, or a missing start, is answered with failure before any
            // calculation.
            if (string.IsNullOrEmpty(interval) || string.IsNullOrEmpty(uom) || start == null)
                return Json(new SimpleAjaxResult(false, ""));

            // nFacilityUID is an optional parameter to determine if the UTC offset should change.
            CallSheet clientSheet = new CallSheet { nFacilityUID = nFacilityUID ?? 0 };


            // The temporary sheet exists only to carry nFacilityUID into CalculateNextMaintenance;
            // it is never saved. A null result is reported as failure.
            DateTime? nextServiceDate = clientSheet.CalculateNextMaintenance(f_interval, uom, Helper.ParseTicksUTC(start));
            if (nextServiceDate != null)
                return Json(new SimpleAjaxResult(true, nextServiceDate.Value.GetJavaScriptTicks().ToString()));
            else
                return Json(new SimpleAjaxResult(false, ""));
        }


        /// <summary>
        /// Decides whether a standard asset may be used on the given service date and puts the
        /// reason in message. The checks run in order, and the first match returns true: no next
        /// service, no due date, due date before the service date, then use count over the limit
        /// for "uses" intervals.
        /// </summary>
        private bool IsAssetOverdue(decimal id, string serviceDate, NorbetraWebDataContext ctx, ref string message)
        {
            var asset = Asset.Retrieve(id, ctx);
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read.
            var service = Convert.ToDateTime(serviceDate);
            var assetWithService = asset.GetNextService();

            if (assetWithService == null)
            {
                message = string.Format(L.__("STANDARD_NO_SCHEDULED_CALIBRATION_SERVICES_TEXT"), asset.cBarcode);
                return true;
            }

            if (assetWithService.tNextMaintDate == null)
            {
                message = string.Format(L.__("STANDARD_HAS_NO_DUE_DATE_TEXT"), asset.cBarcode);
                return true;
            }

            // A due date on the same day but earlier in time than the service date also counts as
            // overdue, because the full DateTime values are compared.
            if (assetWithService.tNextMaintDate < service)
            {
                message = string.Format(L.__("STANDARD_OVERDUE_ON_THE_SERVICE_DATE_TEXT"), asset.cBarcode);
                return true;
            }

            // Only "uses" intervals (any case) get the count check; other units pass once the date
            // checks have passed.
            if ((assetWithService.cIntervalUOM ?? "").ToLower() == "uses")
            {
                int? diff = null;
                // The stored procedure returns the number of uses between the last maintenance
                // date and the due date. A missing last date falls back to 1 Jan 1950, so every
                // earlier use falls inside the window.
                ctx.spl_GetStandardUseCount(id, assetWithService.tMaintDate ?? DateTime.Parse("1/1/1950"), assetWithService.tNextMaintDate, ref diff);
                diff = diff ?? 0;

                int threshold = 0;
                // The limit comes from cInterval, and text that is not an integer gives 0. With
                // cInterval "10", 10 uses pass and 11 uses are overdue.
                int.TryParse(assetWithService.cInterval, out threshold);
                if (diff > threshold && diff != null)
                {
                    message = string.Format(L.__("STANDARD_HAS_EXCEEDED_THE_USE_COUNT_TEXT"), asset.cBarcode);
                    return true;
                }
            }

            // Reaching this point means no check matched, and message is left as the caller passed
            // it.
            return false;
        }


        /// <summary>
        /// Checks each standard against the service date and returns one entry per id, in input
        /// order, with the overdue flag and its reason.
        /// </summary>
        [HttpPost]
        public JsonResult CheckForOverdueAssets(decimal[] uids, string serviceDate)
        {
            var result = new List<AssetOverdueMessage>();

            // One context serves every asset lookup and every use-count call in the loop.
            using (var ctx = new NorbetraWebDataContext())
            {
                // message is reused across iterations; only overdue entries copy it, and the
                // others get "".
                var message = "";
                foreach (var id in uids)
                {
                    if (IsAssetOverdue(id, serviceDate, ctx, ref message))
                        result.Add(new AssetOverdueMessage { uid = id, overdue = true, message = message });
                    else
                        result.Add(new AssetOverdueMessage { uid = id, overdue = false, message = "" });
                }
            }

            return Json(result);
        }  
      

        /// <summary>
        /// Links the given assets to the work order as standards through CallSheet.AddStandards.
        /// </summary>
        [HttpPost]
        public JsonResult AddStandards(decimal nCallSheetUID, decimal[] nAssetUIDS)
        {
            // Takes a list of assets and makes sure they are linked to the callsheet
            CallSheet cs = CallSheet.Retrieve(nCallSheetUID);
            // Both paths return success, so the client cannot tell whether the work order was
            // found.
            if (cs != null)
            {
                cs.AddStandards(nAssetUIDS);
                return Json(new SimpleAjaxResult(true, ""));
            }

            return Json(new SimpleAjaxResult(true, ""));
        }

        // RemoveStandard
        [HttpPost]
        public JsonResult RemoveStandard(decimal id)
        {
            // A link that is already gone counts as success; otherwise the delete outcome is
            // turned into a result by Helper.ProcessDeleteResult.
            CallSheetStandardLink csl = CallSheetStandardLink.Retrieve(id);
            if (csl == null)
                return Json(new SimpleAjaxResult(true, ""));

            var result = csl.Delete();
            return Json(Helper.ProcessDeleteResult(result));
        }

        /// <summary>
        /// Inserts one accreditation link for each id in the array; no lookup for an existing link
        /// is made before the insert.
        /// </summary>
        [HttpPost]
        public JsonResult AddAccreditations(decimal nCallSheetUID, decimal[] nAccreditationUIDS)
        {
            foreach (var nAccreditationUID in nAccreditationUIDS)
            {
                var link = new CallSheetAccreditationLink();
                link.nCallSheetUID = nCallSheetUID;
                link.nAccreditationUID = nAccreditationUID;
                link.Insert();
            }

            return Json(new SimpleAjaxResult(true, ""));
        }

        [HttpPost]
        public JsonResult RemoveAccreditation(decimal id)
        {
            // The same handling as RemoveStandard: a missing link is reported as success, and the
            // delete outcome goes through ProcessDeleteResult.
            var acc = CallSheetAccreditationLink.Retrieve(id);
            if (acc == null)
                return  Json(new SimpleAjaxResult(true, ""));

            var result = acc.Delete();
            return Json(Helper.ProcessDeleteResult(result));
        }

        /// <summary>
        /// Stores an uploaded file as the work order's attribute record and returns the new
        /// attribute id. Both success and failure are JSON sent with a text/html content type.
        /// </summary>
        [ValidateInput(false)] // allow html in the files
        [HttpPost]
        public ActionResult AttachAttributeFile(decimal nCallSheetUID)
        {
            try
            {

                Response.ContentType = "text/html";

                // The upload has to come in the form field "iAttributeFile"; without it an
                // exception is raised and returned as the error text.
                HttpPostedFileBase uploadedfile = Request.Files["iAttributeFile"];

                if (uploadedfile == null)
                    throw new Exception(L.__("NO_FILE_ATTACHED_MSG"));

                CallSheetAttribute attribute = new CallSheetAttribute();
                decimal nCallSheetAttributeUID = 0;

                // The whole stream is read into memory; the int cast limits the length to
                // int.MaxValue bytes.
                using (BinaryReader reader = new BinaryReader(uploadedfile.InputStream))
                {
                    byte[] data = reader.ReadBytes((int)uploadedfile.InputStream.Length);
                    attribute.iFile = data;                    
                    // Path.GetFileName removes any folder part the browser sent with the upload
                    // name.
                    attribute.cFileName = Path.GetFileName(uploadedfile.FileName);
                    attribute.cFileType = "Windows";
                    // The attribute row is inserted before the work order is loaded, and its new
                    // id is kept to link it below.
                    nCallSheetAttributeUID = attribute.Insert();
                }

                CallSheet cs = CallSheet.Retrieve(nCallSheetUID);
                cs.nCallSheetAttributeUID = nCallSheetAttributeUID;
                cs.Update();

                // On success the new attribute id is sent in the "error" property, next to success
                // = true.
                return Json(new { success = true, error = nCallSheetAttributeUID.ToString() }, "text/html");
            }
            catch (Exception ex)
            {
                // Any exception, including a missing work order, comes back as success = false
                // with the exception message.
                return Json(new { success = false, error = ex.Message }, "text/html");
            }
        }

        /// <summary>
        /// Tells the client whether the work order has readings, which attribute record it uses,
        /// and that attribute's nFileUID.
        /// </summary>
        public ActionResult HasAttributes(decimal nCallSheetUID)
        {
            var callsheet = CallSheet.Retrieve(nCallSheetUID);
            decimal? aftype = null;

            // attType stays null unless the work order points at an attribute record.
            if (callsheet.nCallSheetAttributeUID != null)
            {
                var csattr = CallSheetAttribute.Retrieve(callsheet.nCallSheetAttributeUID.Value);
                aftype = csattr.nFileUID;
            }


            var result = new
            {
                hasReadings = hasReadings(nCallSheetUID) || hasProcessedReadings(nCallSheetUID), //checks if readings are in either the processed table or the unprocessed table, both return true
                attid = callsheet.nCallSheetAttributeUID,
                attType = aftype
            };

            return Json(result);
        }

        /// <summary>
        /// Points the work order at an existing attribute record; any exception comes back as its
        /// message.
        /// </summary>
        [HttpPost]
        public ActionResult AssignAttributes(decimal nCallSheetUID, decimal nCallSheetAttributeUID)
        {
            try
            {
                CallSheet cs = CallSheet.Retrieve(nCallSheetUID);
                cs.nCallSheetAttributeUID = nCallSheetAttributeUID;
                cs.Update();

                return Json(new { success = true });
            }
            catch (Exception ex)
            {
                return Json(new { success = false, error = ex.Message });
            }
        }

        /// <summary>
        /// Removes the work order's attribute record and its readings with their points,
        /// tolerances, statistics and result.
        /// </summary>
        public ActionResult DeleteAttributes(decimal nCallSheetUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var cs = CallSheet.Retrieve(nCallSheetUID);                
                if (cs == null) return Json(new { success = false, error = L.__("RECORD_NOT_LOCATED_MSG") });

                //also make sure to delete the attribute file itself (don't do it before because you need nCallSheetAttribtueUID, and if nCallSheetUID is set to null then you can't delete after the fact because there's nothing to delete)
                if (cs.nCallSheetAttributeUID != null)
                {
                    // The id is copied first, because the reference is set to null and saved
                    // before the attribute row is deleted.
                    decimal deleteId = (decimal)cs.nCallSheetAttributeUID;

                    cs.nCallSheetAttributeUID = null;
                    cs.Update();

                    CallSheetAttribute.Retrieve(deleteId).Delete();
                }

                //remove (delete) readings
                List<vw_CallSheetReading> readings = ctx.vw_CallSheetReadings.Where(csr => csr.nCallSheetUID == nCallSheetUID).ToList();
                // Holds the result id of the last reading visited, so one result row is deleted
                // after the loop.
                decimal? resultDelete = null;
                // The readings were loaded with ToList, so the deletes inside the loop do not
                // change the list being walked.
                foreach (var reading in readings)
                {
                    // Get this out of the way first otherwise we have a reference to
                    // something we've only deleted, shouldn't be a problem technically
                    // but still worrying.
                    CallSheetReading cr = CallSheetReading.Retrieve(reading.nCallSheetReadingUID);
                    // The reading row is deleted before the point rows it refers to.
                    if (cr != null)
                        cr.Delete();

                    if (reading.nPointToleranceUID != null)
                        PointTolerance.Retrieve(reading.nPointToleranceUID.Value).Delete();

                    if (reading.nPointStatisticUID != null)
                        PointStatistic.Retrieve(reading.nPointStatisticUID.Value).Delete();

                    if (reading.nPointUID != null)
                    {

                        // Every tolerance on the point is deleted, not only the one named by the
                        // reading, before the point itself is removed.
                        var pts = ctx.PointTolerances.Where(pt => pt.nPointUID == reading.nPointUID).ToList();
                        foreach (var pt in pts)
                            pt.Delete();

                        var ps = ctx.PointStatistics.Where(stat => stat.nPointUID == reading.nPointUID).ToList();
                        Models.Point.Retrieve(reading.nPointUID.Value).Delete();
                    }

                    //Result delete doesn't need to run multiple times.
                    resultDelete = reading.nCallSheetResultUID;
                }

                // When no reading has a result id, no result is deleted.
                if (resultDelete != null)
                    CallSheetResult.Retrieve(resultDelete.Value).Delete();


                return Json(new { success = true });
            }
        }

        /// <summary>
        /// True when any view row for the work order already has a result id.
        /// </summary>
        private bool hasProcessedReadings(decimal nCallSheetUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                bool readings = ctx.vw_CallSheetReadings.Any(r => r.nCallSheetUID == nCallSheetUID && r.nCallSheetResultUID != null);
                return readings;
            }

        }

        /// <summary>
        /// True when an active, undeleted result exists or when the work order points at an
        /// attribute record. Each call opens its own context.
        /// </summary>
        private bool hasReadings(decimal nCallSheetUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                if (ctx.CallSheetResults.Any(w => w.lDeleted == 0 && w.lActive != 0 && w.nCallSheetUID == nCallSheetUID))
                    return true;
                else if (CallSheet.Retrieve(nCallSheetUID, ctx).nCallSheetAttributeUID != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored cLocation text for reprinting, but only for a closed work order whose
        /// cLocation is not blank.
        /// </summary>
        [HttpPost]
        public JsonResult RetrievePackingSlipInfo(decimal id)
        {
            CallSheet model = CallSheet.Retrieve(id);

            if (!model.IsClosed)
                return Json(new { success = false, error = L.__("CLOSE_THE_CALLSHEET_AND_TRY_AGAIN_MSG") });

            // A null or whitespace-only location is refused with its own message.
            if ((model.cLocation ?? "").Trim() == "")
                return Json(new { success = false, error = L.__("REPRINT_THE_REPORT_IS_NOT_AVAILABLE_MSG") });

            return Json(new { success = true, data = model.cLocation });
        }

        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {
            CallSheet model = CallSheet.Retrieve(id);

            // An unknown id returns null, which MVC sends as an empty response.
            if (model == null) return null;

            return Json(model);
        }

        [HttpPost]
        public JsonResult RetrieveView(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                // Only active, undeleted view rows match; a miss is serialised as JSON null.
                vw_CallSheet cs = ctx.vw_CallSheets.Where(vw => vw.nCallSheetUID == id && vw.lDeleted == 0 && vw.lActive != 0).FirstOrDefault();
                return Json(cs);
            }
        }

        // File Actions
        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public ActionResult OpenAttributeFile(decimal id)
        {
            // Sends the stored attribute file as a download; the bytes come from the record or,
            // failing that, from its file path.
            CallSheetAttribute model = CallSheetAttribute.Retrieve(id);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);

            byte[] data = getFileData(model);
            string mimeType = getContentType(model.cFileName);
            // A fixed content type is sent for the download, whatever the file's extension.
            string fileType = "application/force-download";

            FileContentResult resultFile = new FileContentResult(data.ToArray(), fileType);
            // The file name is trimmed before it is used as the download name.
            resultFile.FileDownloadName = Path.GetFileName(model.cFileName.Trim());

            return resultFile;
        }

        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public ActionResult OpenFile(decimal FileID)
        {
            // A missing link is answered with a JSON failure that GET requests may receive;
            // otherwise FileController.Open serves the linked file.
            CallSheetFile model = CallSheetFile.Retrieve(FileID);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);
            else
                return new FileController().Open(model.nFileUID);
        }

        /// <summary>
        /// Sets or clears the private flag on a file linked to a work order.
        /// </summary>
        public ActionResult MarkFilePrivate(decimal FileID, bool Private = true)
        {

            CallSheetFile model = CallSheetFile.Retrieve(FileID);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            else
            {
                // True is stored as -1 and false as 0 here, while AttachFile stores 1 for private.
                model.lPrivate = Private ? -1 : 0;
                model.Update();
                return Json(new { success = true });
            }
        }

        /// <summary>
        /// Deletes one work-order file link and turns the delete outcome into a message.
        /// </summary>
        [HttpPost]
        public ActionResult RemoveFile(decimal CallSheetID, decimal FileID)
        {

            CallSheetFile model = CallSheetFile.Retrieve(FileID);
            if (model == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            // Delete returns a ModelDeleteResult code; any value not listed below gets the general
            // error message.
            byte result = model.Delete();
            switch (result)
            {
                case ModelDeleteResult.Deleted: return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation: return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case ModelDeleteResult.RecordNotLocated: return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default: return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        /// <summary>
        /// Links an existing file to a work order after checking that both records exist, and
        /// returns the new link id.
        /// </summary>
        [HttpPost]
        public ActionResult AttachFile(decimal CallSheetID, decimal FileID, bool? Private = false)
        {
            CallSheet work_order = CallSheet.Retrieve(CallSheetID);
            if (work_order == null)
                return Json(new SimpleAjaxResult(false, L.__("WORK_ORDER_DOES_NOT_EXIST_MSG")));

            File file = Models.File.Retrieve(FileID);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            CallSheetFile attachment = new CallSheetFile
            {
                nCallSheetUID = CallSheetID,
                nFileUID = FileID,
                lPrivate = (Private ?? false) ? 1 : 0
            };
            decimal result = attachment.Insert();
            return Json(new { success = true, uid = result });
        }

        //
        // GET: /CallSheet/
        public ActionResult Index()
        {
            // A permanent (301) redirect sends the bare controller URL to the List action.
            return RedirectToActionPermanent("List");
        }

        //
        // GET: /CallSheet/Create
        public ActionResult Create()
        {
            // A new work order reuses the Edit view with an empty view model and no readings.
            vw_CallSheet model = new vw_CallSheet();

            ViewData["HasReadings"] = false;
            ViewData["AttributesName"] = "";

            return View("Edit", model);
        }

        //
        // POST: /CallSheet/Create
        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {            
            // Binds the posted fields onto a new work order, turns dropdown display text into
            // stored keys, validates, inserts, then saves the extended data against the new key.
            try
            {
                CallSheet model = new CallSheet();
                this.UpdateModel<CallSheet>(model, submitted);
                                
                using (var ctx = new NorbetraWebDataContext())
                {
                    // Each dropdown value is looked up by table and column; when no key is found,
                    // the submitted text is kept as it is.
                    model.cCallSheetStatus = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCallSheetStatus", model.cCallSheetStatus) ?? model.cCallSheetStatus;
                    model.cCallSheetType = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCallSheetType", model.cCallSheetType) ?? model.cCallSheetType;
                    model.cArea = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                    model.cCertFormat = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCertFormat", model.cCertFormat) ?? model.cCertFormat;
                    model.cInitialCondition = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cInitialCondition", model.cInitialCondition) ?? model.cInitialCondition;
                    model.cIntervalUOM = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ?? model.cIntervalUOM;
                    model.cServiceReason = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cServiceReason", model.cServiceReason) ?? model.cServiceReason;
                    model.cStickerType = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cStickerType", model.cStickerType) ?? model.cStickerType;
                    model.cWorkOrderResults = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cWorkOrderResults", model.cWorkOrderResults) ?? model.cWorkOrderResults;
                }

                model.Validate(this.ModelState);
                if (!ModelState.IsValid)
                {
                    // Validation errors go back as a JSON structure listing the model-state
                    // errors, and nothing is inserted.
                    return Json(new ExtValidationError(this.ModelState));
                }
                decimal primarykey = model.Insert();
                // A primary key above 0 means the insert worked; only then is extended data saved
                // and the new uid returned.
                if (primarykey > 0)
                {
                    string extendedData = submitted["ExtendedData"];
                    ExtendedData.SaveExtendedData("CallSheet", primarykey, extendedData);

                    return Json(new { success = true, uid = primarykey });
                }
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception during binding, lookup or insert renders the default view for this
                // action without a model.
                return View();
            }
        }

        /// <summary>
        /// The customer-portal view of a work order is locked for editing every time; First throws
        /// when the id is unknown.
        /// </summary>
        [AllowedModes(Helpers.ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerCallSheetView(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var model = ctx.vw_CallSheets.Where(cs => cs.nCallSheetUID == id).First();

                LockScreen();

                return View("CustomerCallSheetView", model);
            }
        }

        [AlternateView(Mode = Helpers.ModuleType.METTeamCustomerPortal, AlternateView = "CustomerCallSheetView")]
        public ActionResult Edit(decimal id)
        {
            // Handles the session left by Unlock. When the unlock flag has been cleared but a
            // generated PDF id is still in session, that PDF row is deleted and its session key
            // removed, so an abandoned unlock leaves no stray file.
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                Object unlocked = HttpContext.Session["isUnlocked"];

                decimal? fileId = HttpContext.Session["unlockedPdf"] as decimal?;

                if (unlocked == null && fileId != null && fileId.HasValue)
                {
                    var files = ctx.Files.Where(f => f.nFileUID == fileId.Value);

                    foreach (var file in files)
                        ctx.Files.DeleteOnSubmit(file);

                    // If the batch submit fails, the file is looked up again and deleted through
                    // its own Delete with this context.
                    try
                    {
                        ctx.SubmitChanges();
                    }
                    catch
                    {
                        var file = files.FirstOrDefault();
                        if (file != null)
                        {
                            file.Delete(ctx);
                        }
                    }
                    HttpContext.Session.Remove("unlockedPdf");
                }

                // First throws when no view row matches the id.
                var model = ctx.vw_CallSheets.First(cs => cs.nCallSheetUID == id);

                // A closed work order is locked unless the session carries the unlock flag set by
                // Unlock.
                if (model.IsClosed && unlocked == null)
                    LockScreen();

                ViewData["HasReadings"] = false;
                ViewData["AttributesName"] = "";

                // An active attribute record takes precedence; only without one is a results row
                // with the description "MET/CAL Results" used to show readings.
                var cfData = ctx.CallSheetAttributes.FirstOrDefault(csa => csa.nCallSheetAttributeUID == model.nCallSheetAttributeUID && csa.lDeleted == 0 && csa.lActive != 0);

                if (cfData != null)
                {
                    ViewData["HasReadings"] = true;
                    ViewData["AttributesName"] = cfData.cFileName;
                }
                else
                {
                    // The lowest nCallSheetResultOrdinal wins when several matching results exist.
                    var caData = ctx.CallSheetResults.Where(csr => csr.cDescription == "MET/CAL Results" && csr.nCallSheetUID == id && csr.lDeleted == 0 && csr.lActive != 0).OrderBy(o => o.nCallSheetResultOrdinal).FirstOrDefault();

                    if (caData != null)
                    {
                        ViewData["HasReadings"] = true;
                        ViewData["AttributesName"] = caData.cDescription;
                    }
                }


                return View(model);
            }
        }

        //
        // POST: /CallSheet/Edit/5
        [HttpPost]
        [ValidateInput(false)] // to allow HTML in the notes fields
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // Saves the edited work order. A closed order can be saved only after Unlock;
            // unlocking can also raise the revision number and attach the PDF made at unlock,
            // depending on the revision tracking setting.
            CallSheet model = CallSheet.Retrieve(id);

            // The client sends the flag as the string "true"; any other value counts as still
            // locked.
            bool isUnlocked = submitted["isUnlockedFlag"] == "true" ? true : false;

            bool revisionTrackingIsActive = SystemDefault.IsActive("Work Order - Revision Tracking");
            // The posted revisionAnswer is read as "yes" or not; the field has to be present,
            // because ToString is called on it directly.
            bool revisionAnswer = submitted["revisionAnswer"].ToString().ToLower() == "yes" ? true : false;
            string revisionSetting = SystemDefault.GetValue("Work Order - Revision Tracking", "");
            // The lock is worked out from the stored status before binding, so a closed order
            // stays locked even if the form changes its status.
            bool locked = model.IsClosed && !isUnlocked;

            if (isUnlocked == true)
            {
                if (revisionTrackingIsActive == true)
                {
                    bool revisionApprovedFlag = false;
                    
                    // Settings "0", "1" and "2" approve a revision without asking; "0a", "1a" and
                    // "2a" approve it only when the user answered yes; any other value approves
                    // nothing.
                    if(revisionSetting == "0" || revisionSetting == "1" || revisionSetting == "2")
                    {
                        revisionApprovedFlag = true;
                    }
                    else if (revisionSetting == "0a" || revisionSetting == "1a" || revisionSetting == "2a")
                    {
                        if(revisionAnswer == true)
                        {
                            revisionApprovedFlag = true;
                        }
                    }
                    // A missing revision number starts at 0, so the first approved revision
                    // becomes 1.
                    model.nRevision = model.nRevision ?? 0;

                    // The certificate number falls back to the work order number when empty.
                    if (string.IsNullOrEmpty(model.cCertificationNumber))
                    {
                        model.cCertificationNumber = model.cCallSheetNumber;
                    }

                    string revisionLabel = SystemDefault.GetValue("Work Order - Revision Tracking", "");
                    // Settings other than "0" and "0a" attach the PDF made by Unlock to the work
                    // order; "1" and "1a" attach it as private. For example, setting "1a" with a
                    // yes answer attaches the PDF as private, and revision 2 becomes 3.
                    if (revisionLabel != "0" && revisionLabel != "0a")
                    {
                        if (revisionApprovedFlag)
                        {
                            bool redirect = (revisionLabel == "1" || revisionLabel == "1a");
                            decimal? newFileId = HttpContext.Session["unlockedPdf"] as decimal?;
                            if (newFileId != null && newFileId.HasValue)
                            {
                                // The session key is removed after attaching, so the next GET of
                                // Edit does not delete the file.
                                this.AttachFile(model.nCallSheetUID, newFileId.Value, redirect);
                                HttpContext.Session.Remove("unlockedPdf");
                            }
                        }
                    }
                    if (revisionApprovedFlag)
                    {
                        model.nRevision = model.nRevision == null ? (int?)null : model.nRevision + 1;
                    }
                }
            }

            // Binding runs after the revision logic, so posted fields can still replace the values
            // set above.
            this.UpdateModel<CallSheet>(model, submitted);
            // UpdateModel starts the model state afresh, so the lock is reported after it.
            if (locked)
                ModelState.AddModelError("cCallSheetStatus", L.__("THIS_WORK_ORDER_IS_LOCKED_MSG"));


            // The same certificate fallback runs again after binding, in case the form cleared the
            // number.
            if (string.IsNullOrEmpty(model.cCertificationNumber))
            {
                model.cCertificationNumber = model.cCallSheetNumber;
            }


            using (var ctx = new NorbetraWebDataContext())
            {
                // Dropdown display text is turned into stored keys; text without a key is kept
                // unchanged.
                model.cCallSheetStatus = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCallSheetStatus", model.cCallSheetStatus) ?? model.cCallSheetStatus;
                model.cCallSheetType = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCallSheetType", model.cCallSheetType) ?? model.cCallSheetType;
                model.cArea = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cArea", model.cArea) ?? model.cArea;
                model.cCertFormat = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cCertFormat", model.cCertFormat) ?? model.cCertFormat;
                model.cInitialCondition = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cInitialCondition", model.cInitialCondition) ?? model.cInitialCondition;
                model.cIntervalUOM = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cIntervalUOM", model.cIntervalUOM) ?? model.cIntervalUOM;
                model.cServiceReason = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cServiceReason", model.cServiceReason) ?? model.cServiceReason;
                model.cStickerType = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cStickerType", model.cStickerType) ?? model.cStickerType;
                model.cWorkOrderResults = LocaleHelper.GetDropdownKey(ctx, "CallSheets", "cWorkOrderResults", model.cWorkOrderResults) ?? model.cWorkOrderResults;                
            }
            // A null or zero quantity is saved as 1.
            if ((model.nQuantity ?? 0) == 0) model.nQuantity = 1;
            // This Validate overload also receives the raw form collection.
            model.Validate(this.ModelState, submitted);

            // The lock error added after binding makes ModelState invalid, so a locked order is
            // rejected here with its validation errors.
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(this.ModelState));
            }

            try
            {
                // The work order is updated first and the extended data second; a failure in
                // either is logged and reported as one save error.
                model.Update();
                string extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("CallSheet", id, extendedData);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("CALLSHEET_SAVED_MSG")));
        }

        /// <summary>
        /// Deletes every result of the work order together with its dependents. An unknown work
        /// order returns null, which MVC sends as an empty response.
        /// </summary>
        public ActionResult DeleteResults(decimal nCallSheetUID)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                var cs = CallSheet.Retrieve(nCallSheetUID, ctx);

                if (cs == null) return null;

                // Results are matched by work order only, whatever their deleted or active flags.
                var results = ctx.CallSheetResults.Where(csr => csr.nCallSheetUID == nCallSheetUID).ToList();

                foreach (var r in results)
                    r.DeleteWithDependents();
            }
            return Json(new SimpleAjaxResult(true, ""));
        }

        //
        // POST: /CallSheet/Delete/5
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            // Deletes a work order, first removing its results unless an undeleted problem report
            // refers to it.
            CallSheet model = CallSheet.Retrieve(id);

            // DeleteResults runs before the null check on the model; for an unknown id it returns
            // early on its own.
            if (!ProblemReport.GetList(pr => pr.nCallSheetUID == id && pr.lDeleted == 0, true).Any())
                DeleteResults(id);

            // A missing record is reported as RecordNotLocated without calling Delete.
            byte result = model == null ? ModelDeleteResult.RecordNotLocated : model.Delete();

            switch (result)
            {
                case ModelDeleteResult.Deleted: return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                // A reference violation is reported with the message that points the user to
                // problem reports.
                case ModelDeleteResult.ReferenceViolation: return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_CHECK_FOR_PROBLEM_REPORTS_MSG")));
                case ModelDeleteResult.RecordNotLocated: return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default: return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        /// <summary>
        /// Unlocks a closed work order for editing: it makes a PDF of the current report, then
        /// stores the file id and the unlock flag in session for both Edit actions to read.
        /// </summary>
        [HttpPost]
        public JsonResult Unlock(decimal id)
        {
            CallSheet work_order = CallSheet.Retrieve(id);
            // The PDF is named after the certificate number, or the work order number when that is
            // empty; for example, an empty certificate and number "WO-100" give "WO-100.pdf".
            string nameString = work_order.cCertificationNumber;
            if (string.IsNullOrEmpty(nameString))
            {
                nameString = work_order.cCallSheetNumber;
            }
            decimal fileId = createPDF(id, nameString);
            HttpContext.Session["unlockedPdf"] = fileId;
            HttpContext.Session["isUnlocked"] = true;
            return Json(new SimpleAjaxResult(true, L.__("Unable to unlock Work Order")));
        }

        /// <summary>
        /// Clears only the unlock flag. The PDF id stays in session, so the next GET of Edit
        /// deletes that PDF.
        /// </summary>
        [HttpPost]
        public JsonResult DestroyUnlockSession()
        {
            HttpContext.Session.Remove("isUnlocked");
            return Json(new SimpleAjaxResult(true, L.__("Session object destroyed")));
        }

        /// <summary>
        /// Reloads the batch grid with the master work order in first place.
        /// </summary>
        [HttpPost]
        public JsonResult RefreshBatchGrid(List<decimal> ids, decimal nMasterUID)
        {
            string ds = "";

            // Remove drops the first copy of the master id, and Insert puts it at the front. For
            // ids [3, 7, 5] and master 7 the list becomes [7, 3, 5]; a master not in the list is
            // added anyway.
            ids.Remove(nMasterUID);
            ids.Insert(0, nMasterUID);

            foreach (var id in ids)
                ds = ds + id + ",";

            // The trailing comma is removed, giving "7,3,5" for the example above.
            if (ids.Count > 0)
                ds = ds.Remove(ds.Length - 1, 1);

            string gridId = "FillgrdCallSheetBatch";
            string progId = "";
            string filterInfo = "";
            string[] packedArguments = { ds };

            // The grid helper gets the comma list as its only packed argument; only the store's
            // data goes back to the client.
            var result = HtmlGridHelper.RenderGrid(gridId, progId, filterInfo, packedArguments);
            return Json(result.Store.Data);
        }

        /// <summary>
        /// Copies a master work order onto each other selected work order. Listed fields are copied
        /// as they are, and a few fields get special rules. Logs, labor, standard and accreditation
        /// links, optionally the attribute file and first reading, and the allowed extended fields
        /// are then copied, and log entries are written on each child and on the master.
        /// </summary>
        [HttpPost]
        public JsonResult ProcessBatch(List<decimal> ids, decimal nMasterCallSheetUID, bool processAttributes = false)
        {
            // Properties named here are copied from master to child by reflection; every other
            // property keeps the child's value unless it has its own rule below.
            string[] copyArray = { 
                //regular data
                "nCategoryUID", "nSubCategoryUID", "nAssignedTechUID", "nTechnicianUID", "nQCApprovedByUID", "nReturnedByUID", 
                "nSubContractorUID", "nCalendarUID", "nSubContHours","nSubContCost", "nSubContLabCost", "nCost",

                //dropdowns
                "tDelayDate", "cInitialCondition", "cServiceReason", "cCallSheetType", "cStickerType",
                "cCallSheetStatus", "cInterval", "cIntervalUOM", "cTemperature", "cHumidity", "cPressure", 
                "cLocation", "cArea", "cCertFormat",

                //dates
                "tMaintDate", "tMaintNextDate", "tQCApprovedDate", "tClosedDate", "tReturnedDate", 

                //numbers
                "nQuantity", "nPriority", "nTechnicianPriority",

                //booleans
                "lISOCert", "lOnSite", "lReturnNoMaint", "lSubContracted", "lOOT", "lDelayed", "lCancelled",

                //notes
                "mCallSheetNotes", "mAccuracyNotes", "mUncertaintyNotes", "mSubContractorNotes", "mOOTNotes", "mStickerNotes"};

            // These labels supply the field captions that are written into the batch log notes.
            ExtLabel lblAsset = new ExtLabel("Asset", "cBarcode", null);
            string sAssetBarcode = lblAsset.Text;

            ExtLabel lblCallSheet = new ExtLabel("CallSheet", "cCallSheetNumber", null);
            string sCallSheetNo = lblCallSheet.Text;

            if (ids.Count == 0)
                return Json(new SimpleAjaxResult(false, L.__("NO_CALLSHEETS_WERE_SPECIFIED_MSG")));

            // Find a callsheet
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                // Every child, log, link and extended-data read or write below shares this
                // context.
                CallSheet master = CallSheet.Retrieve(nMasterCallSheetUID, ctx);
                if (master == null)
                {
                    return Json(new SimpleAjaxResult(false, L.__("PLEASE_ENSURE_MASTER_RECORD_IS_SELECTED_MSG")));
                }
                string BarcodeMaster = Asset.Retrieve(master.nAssetUID, ctx).cBarcode;
                StringBuilder logNoteString = new StringBuilder();
                // Starts the master log note; one line per child is added inside the loop.
                logNoteString.Append(L.__("WORK_ORDER_WAS_USED_AS_MASTER_MSG") + System.Environment.NewLine);
                // An empty master certificate number falls back to its work order number.
                if (string.IsNullOrEmpty(master.cCertificationNumber))
                {
                    master.cCertificationNumber = master.cCallSheetNumber;
                }


                foreach (var id in ids)
                {
                    // The master may also be in the id list and is skipped, so it is never copied
                    // onto itself.
                    if (id == nMasterCallSheetUID) // the "master" (the one with the eyedrop box is not the master)
                        continue;

                    CallSheet child = CallSheet.Retrieve(id, ctx);
                    string Barcode2nd = Asset.Retrieve(child.nAssetUID, ctx).cBarcode ?? "";
                    string childCallSheetStatus = child.cCallSheetStatus;
                    if (child != null)
                    {
                        // The loop walks every public property of the child and, for each name,
                        // applies the first rule that matches.
                        foreach (PropertyInfo pi in child.GetType().GetProperties())
                        {
                            string property = pi.Name;

                            if (property == "cCertificationNumber")
                            {
                                // For calibration types the child's certificate number is reset to
                                // its own work order number and is never taken from the master.
                                if (ServiceType.IsCalibration(child.cCallSheetType))
                                {
                                    child.cCertificationNumber = child.cCallSheetNumber;
                                    if (string.IsNullOrEmpty(master.cCertificationNumber))
                                    {
                                        master.cCertificationNumber = master.cCallSheetNumber;
                                    }
                                    if (string.IsNullOrEmpty(child.cCertificationNumber))
                                    {
                                        child.cCertificationNumber = child.cCallSheetNumber;
                                    }
                                }
                            }
                            else if (property == "cWorkOrderResults")
                            {
                                // Results, working facility and owning lab are copied only when
                                // the master has a value, so an empty master field does not clear
                                // the child's.
                                if (!string.IsNullOrEmpty(master.cWorkOrderResults))
                                {
                                    child.cWorkOrderResults = master.cWorkOrderResults;
                                }
                            }
                            else if (property == "nWorkingFacilityUID")
                            {
                                if (master.nWorkingFacilityUID != null)
                                {
                                    child.nWorkingFacilityUID = master.nWorkingFacilityUID;
                                }

                            }
                            else if (property == "nOwningLabUID")
                            {
                                if (master.nOwningLabUID != null)
                                {
                                    child.nOwningLabUID = master.nOwningLabUID;
                                }
                            }
                            else if (property == "nCallSheetAttributeUID" && processAttributes != false)
                            {

                                // A master with no attribute record sets processAttributes to
                                // false; that local stays false for the rest of the batch, so
                                // later children get neither attributes nor a copied reading.
                                if (master.nCallSheetAttributeUID == null)
                                {
                                    //Nothing to copy from
                                    processAttributes = false;
                                }
                                else
                                {
                                    var masterAttribute = CallSheetAttribute.Retrieve(master.nCallSheetAttributeUID.Value, ctx);

                                    if (masterAttribute == null)
                                        processAttributes = false;
                                    else
                                    {
                                        // A child without an attribute record first gets an empty
                                        // one inserted and linked.
                                        if (child.nCallSheetAttributeUID == null)
                                        {
                                            //create new entry & assign it
                                            CallSheetAttribute newCSA = new CallSheetAttribute();
                                            child.nCallSheetAttributeUID = newCSA.Insert(ctx);
                                        }

                                        //Attributes data
                                        var childAttribute = CallSheetAttribute.Retrieve(child.nCallSheetAttributeUID.Value, ctx);

                                        if (childAttribute != null)
                                        {                                          
                                            // The child's attribute points at the master's file
                                            // and is renamed after the child's work order number,
                                            // for example "WO-12" plus the fixed extension.
                                            childAttribute.nFileUID = masterAttribute.nFileUID;
                                            childAttribute.cFileType = "NORBETRA";
                                            childAttribute.cFileName = (child.cCallSheetNumber ?? "") + ".NORBETRA";
                                            childAttribute.Update();
                                        }                                        
                                    }
                                }
                            }
                            else if(copyArray.Contains(property))
                            {
                                // Properties in copyArray are copied by name, whatever value the
                                // master has, nulls included.
                                ConfigHelper.SetPropertyByName(child, property, ConfigHelper.GetPropertyValueByName(master, property));
                            }
                        }
                        // Need to put this in or the callsheet's assets won't match
                        child.Update(ctx);

                        // Need to put this in or the callsheet won't be updated when synced and won't show when we search on it or display it
                        master.Update();

                        // Copy the master's reading over to the child
                        if (processAttributes)
                        {
                            // Only the first reading found for the master is taken; it is given
                            // the child's id and inserted.
                            CallSheetReading masterReading = CallSheetReading.GetList(false, ctx).Where(reading => reading.nCallSheetUID == nMasterCallSheetUID).FirstOrDefault();
                            if (masterReading != null)
                            {
                                masterReading.nCallSheetUID = child.nCallSheetUID;
                                // Dropdown display text on the reading is turned into stored keys
                                // through a separate context before the insert.
                                using (var localeCtx = new NorbetraWebDataContext())
                                {
                                    masterReading.cFoundInTolerance = LocaleHelper.GetDropdownKey(localeCtx, "CallSheetReadings", "cFoundInTolerance", masterReading.cFoundInTolerance) ?? masterReading.cFoundInTolerance;
                                    masterReading.cMeasurementType = LocaleHelper.GetDropdownKey(localeCtx, "CallSheetReadings", "cMeasurementType", masterReading.cMeasurementType) ?? masterReading.cMeasurementType;
                                    masterReading.cLeftInTolerance = LocaleHelper.GetDropdownKey(localeCtx, "CallSheetReadings", "cLeftInTolerance", masterReading.cLeftInTolerance) ?? masterReading.cLeftInTolerance;
                                }
                                masterReading.Insert(ctx);
                            }
                        }

                        // Want to move log-notes to the child
                        var logs = ctx.CallSheetLog.Where(log => log.nCallSheetUID == nMasterCallSheetUID && log.cStatus != "Received" && log.cStatus != childCallSheetStatus && log.lDeleted == 0 && log.lActive != 0 && log.cStatus != "Batch Master").OrderBy(log => log.tDate).ToList();
                        foreach (CallSheetLog log in logs)
                        {
                            CallSheetLog childlog = new CallSheetLog
                            {
                                cLocation = log.cLocation,
                                cStatus = log.cStatus,
                                cType = log.cType,
                                mLogNote = log.mLogNote,
                                nCallSheetUID = child.nCallSheetUID,
                                tDate = log.tDate,
                                nUserUID = log.nUserUID
                            };
                            childlog.Insert(ctx);

                        }
                        // Each child gets a "Batch Processed" entry that names the master's
                        // barcode and work order number.
                        CallSheetLog newLog = new CallSheetLog
                        {
                            nCallSheetUID = child.nCallSheetUID,
                            cStatus = "Batch Processed",
                            cType = "Batch",
                            tDate = DateTime.UtcNow,
                            nUserUID = NorbetraUser.CurrentUser.nUserUID,
                            mLogNote = string.Format(L.__("MASTER_WORK_ORDER_WAS_MSG"), sAssetBarcode, BarcodeMaster, sCallSheetNo, master.cCallSheetNumber)
                        };
                        newLog.Insert(ctx);

                        // Adds this child's barcode and work order number as one line of the
                        // master's log note.
                        logNoteString.Append(sAssetBarcode+ ": " + Barcode2nd + "    " + sCallSheetNo + ": " + child.cCallSheetNumber + System.Environment.NewLine);

                        // Also copy the labor
                        var labors = ctx.Labor.Where(labor => labor.nCallSheetUID == nMasterCallSheetUID && labor.lDeleted == 0 && labor.lActive != 0).OrderBy(l => l.tAddTime).ToList();
                        foreach (Labor l in labors)
                        {
                            Labor childl = new Labor
                            {
                                cLaborAccount = l.cLaborAccount,
                                nCost = l.nCost,
                                nDuration = l.nDuration,
                                nJobNumberUID = l.nJobNumberUID,
                                nRate = l.nRate,
                                nSubCategoryUID = l.nSubCategoryUID,
                                nUserUID = l.nUserUID,
                                tEndTime = l.tEndTime,
                                tStartTime = l.tStartTime,
                                nCallSheetUID = child.nCallSheetUID,
                                nCategoryUID = l.nCategoryUID
                            };
                            childl.Insert(ctx);

                        }

                        // and the standards
                        var standards = ctx.CallSheetStandardLink.Where(standard => standard.nCallSheetUID == nMasterCallSheetUID && standard.lActive != 0 && standard.lDeleted == 0).ToList();
                        foreach (CallSheetStandardLink standard in standards)
                        {
                            if (standard != null)
                            {
                                // A standard is linked only when the child has no active link to
                                // the same asset, so running the batch again adds no duplicates.
                                if (!ctx.CallSheetStandardLink.Any(w => w.nCallSheetUID == child.nCallSheetUID && w.nAssetUID == standard.nAssetUID && w.lActive != 0 && w.lDeleted == 0))
                                {
                                    new CallSheetStandardLink
                                    {
                                        nCallSheetUID = child.nCallSheetUID,
                                        nAssetUID = standard.nAssetUID,
                                        tMaintDate = standard.tMaintDate,
                                        tMaintNextDate = standard.tMaintNextDate,
                                        nLastStandardCallSheetUID = standard.nLastStandardCallSheetUID
                                    }.Insert(ctx);
                                }
                            }
                        }
                        // and the Accreditations
                        var Accreditations = ctx.CallSheetAccreditationLink.Where(accreditation => accreditation.nCallSheetUID == nMasterCallSheetUID && accreditation.lActive != 0 && accreditation.lDeleted == 0).ToList();
                        foreach (var accreditation in Accreditations)
                        {
                            // Accreditations follow the same rule: no link is added when an active
                            // one for the same accreditation already exists on the child.
                            if (!ctx.CallSheetAccreditationLink.Any(w => w.nCallSheetUID == child.nCallSheetUID && w.nAccreditationUID == accreditation.nAccreditationUID && w.lActive != 0 && w.lDeleted == 0))
                            {
                                CallSheetAccreditationLink csal = new CallSheetAccreditationLink
                                {
                                    nCallSheetUID = child.nCallSheetUID,
                                    nAccreditationUID = accreditation.nAccreditationUID
                                };
                                csal.Insert(ctx);
                            }
                        }
                    }
                    // Now process the extended values which won't currently work from all this repetition
                    var values = ctx.CallSheetEx.Where(data => data.nCallSheetUID == nMasterCallSheetUID && data.lDeleted == 0 && data.lActive != 0).FirstOrDefault();
                    var definitions = ExtendedData.GetDefinitionsForType("CallSheet", false);
                    // A child without an extended row gets a new CallSheetEx, which is inserted
                    // below.
                    var childExfields = CallSheetEx.GetList(false, ctx).Where(data => data.nCallSheetUID == child.nCallSheetUID && data.lDeleted == 0 && data.lActive != 0).FirstOrDefault() ?? new CallSheetEx();

                    // We only copy over extended-data which we're "allowed" to copy
                    foreach (var definition in definitions)
                    {
                        var exFieldName = definition.cExName;
                        var exFieldValue = ConfigHelper.GetPropertyValueByName(values, exFieldName);
                        ConfigHelper.SetPropertyByName(childExfields, exFieldName, exFieldValue);
                    }
                    // A positive nCallSheetExUID means the row exists and is updated; otherwise it
                    // is inserted.
                    if (childExfields.nCallSheetExUID > 0)
                        childExfields.Update(ctx);
                    else
                        childExfields.Insert(ctx);


                }

                // After all children, one "Batch Master" entry on the master holds the note built
                // in the loop.
                CallSheetLog masterLog = new CallSheetLog
                {
                    cStatus = "Batch Master",
                    cType = "Batch",
                    nCallSheetUID = nMasterCallSheetUID,
                    tDate = DateTime.UtcNow,
                    nUserUID = NorbetraUser.CurrentUser.nUserUID,
                    mLogNote = logNoteString.ToString()
                };
                masterLog.Insert();
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");
            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// Builds the batch screen model: the selected ids with the master id inserted first and
        /// the master's procedure id, or 0 when it has none. Null ids, a master id of 0 or less, or
        /// an unknown master return null.
        /// </summary>
        public ActionResult Batch(List<decimal> ids, decimal masterUID)
        {
            if (ids == null)
                return null;

            if (masterUID <= 0)
                return null;

            BatchCallSheetModel model = new BatchCallSheetModel();

            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                CallSheet master = CallSheet.Retrieve(masterUID, ctx);
                if (master == null)
                    return null;

                model.nProcedureUID = master.nProcedureUID ?? 0;

                foreach (decimal id in ids)
                    model.nCallSheetUIDS.Add(id);
            }
            model.nMasterCallSheetUID = masterUID;
            // The master is added in front even when it is already in ids, so it can appear twice.
            model.nCallSheetUIDS.Insert(0, masterUID);

            return View(model);
        }

        // Find Process
        public ActionResult Find()
        {
            // The search screen is shared; TempData tells it which controller and search context
            // to use and hides its add button.
            TempData["Controller"] = "CallSheet";
            TempData["Context"] = "FindCallsheet";
            TempData["DisableAddButton"] = "true";
            return RedirectToAction("Find", "Shared");
        }

        /// <summary>
        /// Runs a trace for the work order's asset (reverse when a date range and depth are
        /// given, otherwise forward) and previews the requested report.
        /// </summary>
        /// <returns></returns>
        public ActionResult doPrint(string id, Dictionary<string, string> parameters, decimal nCallSheetUID, bool? checkDupes, long? start, long? end, int? depth)
        {

            // Retrieve is called without a null check, so an unknown work order or asset throws
            // here.
            var cs = CallSheet.Retrieve(nCallSheetUID);
            var a = Asset.Retrieve(cs.nAssetUID);

            // start and end are JavaScript milliseconds since 1 Jan 1970, counted from this epoch.
            DateTime epoch = new DateTime(1970, 1, 1);

            string sqlconn = WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
            Dictionary<string, string> doc_parameters = new Dictionary<string, string>();

            if (start != null && end != null && depth != null)
            {
                // A reverse trace runs only when start, end and depth are all given.
                DateTime start_date = epoch.AddMilliseconds((long)start);
                DateTime end_date = epoch.AddMilliseconds((long)end);

                //clear out the time bits
                int hrs = start_date.Hour;
                // Only hours and minutes are subtracted; seconds and milliseconds stay. A start of
                // 14:35:20.5 becomes 00:00:20.5.
                int mins = start_date.Minute;
                start_date = start_date.AddHours(-1 * hrs);
                start_date = start_date.AddMinutes(-1 * mins);

                hrs = end_date.Hour;
                mins = end_date.Minute;
                end_date = end_date.AddHours(-1 * hrs);
                end_date = end_date.AddMinutes(-1 * mins);

                //set up ending bounds
                end_date = end_date.AddHours(23);
                end_date = end_date.AddMinutes(59);
                end_date = end_date.AddSeconds(59);
                end_date = end_date.AddMilliseconds(999); //just in case!

                // Each user has a trace table, which is created if needed before either trace
                // writes to it.
                Trace.SqlDb.EnsureTraceTable(NorbetraUser.CurrentUser.cUsername, sqlconn);
                Trace.TraceReverse t = new Trace.TraceReverse();

                // The end date is passed before the start date, as the reverse trace expects.
                t.startReverse((int)depth, a.cID, end_date, start_date, NorbetraUser.CurrentUser.cUsername, sqlconn);

                doc_parameters.Add("@cTraceDirection", "Reverse");
            }
            else
            {
                //missing parameters. go forward from the maintenance date
                var start_date = cs.tMaintDate;
                // With no maintenance date the forward trace starts at the current UTC time.
                if (start_date == null)
                    start_date = DateTime.UtcNow;

                DateTime startDT = (DateTime)start_date;

                Trace.SqlDb.EnsureTraceTable(NorbetraUser.CurrentUser.cUsername, sqlconn);
                Trace.TraceForward t = new Trace.TraceForward();
                // The forward trace uses a fixed depth of 25; checkDupes defaults to false.
                t.startForward(25, a.cID, startDT, NorbetraUser.CurrentUser.cUsername, checkDupes ?? false, sqlconn);

                doc_parameters.Add("@cTraceDirection", "Forward");
            }

            ReportController rc = new ReportController();

            doc_parameters.Add("@cUserName", NorbetraUser.CurrentUser.cUsername);
            // The report controller is given this request's context so that it can render the
            // preview.
            rc.ControllerContext = this.ControllerContext;

            return rc.PreviewReport(id, doc_parameters);



        }

        // Listing Handler
        public ActionResult List()
        {
            // Renders the list page; its rows come from ListData.
            return View();
        }

        /// <summary>
        /// Returns one page of work orders with the total count, with optional filtering and
        /// sorting by column name.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            var query = CallSheet.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name passes through AsDbIdentifier, and the value is bound as
                // parameter @0 of a dynamic LINQ Contains call.
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // Any direction other than "desc" (any case, trimmed) sorts ascending.
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + (sortDirection.Trim().ToLower() == "desc" ? "desc" : "asc"));
            }

            // The total is counted after filtering and before paging, so recordStart 50 with
            // recordCount 25 still reports the full filtered total.
            int recordTotal = query.Count();
            var result = new
            {
                recordTotal,
                records = query.Paginate(recordStart, recordCount)
            };
            return Json(result);
        }



        /// <summary>
        /// Returns every reading of the work order ordered by nOrder; the paging, filter and sort
        /// arguments are not applied, and recordTotal equals the number of rows.
        /// </summary>
        public ActionResult ListReadings(decimal nCallSheetUID, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {

            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                List<vw_CallSheetReading> readings = ctx.vw_CallSheetReadings.Where(r => r.nCallSheetUID == nCallSheetUID).OrderBy(r => r.nOrder).ToList();

                var result = new
                {
                    recordTotal = readings.Count(),
                    records = readings
                };
                return Json(result);
            }
        }

        /// <summary>
        /// Returns the data origin of the most recently added active result, or null, which reaches
        /// the client as empty text.
        /// </summary>
        [HttpPost]
        public string GetDataOrigin(decimal nCallSheetUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                // Ordering by tAddTime descending makes the newest result win.
                var resultDataOrigin = ctx.CallSheetResults.Where(w => w.lDeleted == 0 && w.lActive != 0 && w.nCallSheetUID == nCallSheetUID).OrderByDescending(w => w.tAddTime).FirstOrDefault();
                if (resultDataOrigin != null) return resultDataOrigin.cDataOrigin;

                return null;
            }
        }

        /// <summary>
        /// Follows the chain from type/procedure default to procedure to category and returns the
        /// category description, or null at the first missing link.
        /// </summary>
        [HttpPost]
        public string GetProcedureCategory(decimal nTypeProcedureDefaultUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                TypeProcedureDefault tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);
                if (tpd == null) return null;

                Procedure pro = Procedure.Retrieve(tpd.nProcedureUID, ctx);
                if (pro == null) return null;

                if (pro.nCategoryUID == null) return null;

                Category cat = Category.Retrieve(pro.nCategoryUID.Value, ctx);
                if (cat == null) return null;

                return cat.cDescription;
            }
        }
        /// <summary>
        /// Returns the procedure name when the procedure has no attached file; otherwise writes the
        /// file into the server's temp folder and returns that path.
        /// </summary>
        [HttpPost]
        public string GetProcedureFileName(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                CallSheet cs = CallSheet.Retrieve(id, ctx);

                if (cs.nProcedureUID == null) return null;

                Procedure pro = Procedure.Retrieve(cs.nProcedureUID.Value, ctx);

                if(pro.nProcedureFileUID == null)
                    return pro.cProcedureName;

                File f = Models.File.Retrieve(pro.nProcedureFileUID.Value, ctx);
                try
                {
                    //we have to create a temp directory and put the file in it
                    //but then cMedia becomes the raw data the client sees, not a link. 

                    string sFilePath = Path.Combine(Path.GetTempPath(), f.cFileName);
                    System.IO.File.WriteAllBytes(sFilePath, f.iFile.ToArray());
                    return sFilePath;
                }
                catch (Exception fx)
                {
                    // Write failures are logged, and "" is returned in place of a path.
                    this.LogError(fx);
                    return "";
                }
            }
        }
        /// <summary>
        /// Returns the data-sheet template id for a type/procedure pair, or null when there is no
        /// default row, no procedure, or no matching file.
        /// </summary>
        [HttpPost]
        public decimal? GetDataSheetFileUID(decimal nTypeUID, decimal nProcedureUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var tpd = TypeProcedureDefault.GetList(w => w.nTypeUID == nTypeUID && w.nProcedureUID == nProcedureUID).FirstOrDefault();

                decimal result = 0;
                // Unlike GetDataSheetType, a missing default row returns null here without falling
                // back to the procedure.
                if (tpd == null)
                    return null;
                else if (tpd.nAttTemplateUID != null)
                    result = tpd.nAttTemplateUID.Value;
                else
                {
                    var p = Procedure.Retrieve(nProcedureUID);
                    if (p == null)
                        return null;
                    else if (p.nAttTemplateUID != null)
                        result = p.nAttTemplateUID.Value;
                }
                // When neither record names a template, result is 0; it is returned only when
                // File.Retrieve finds a file with that id.
                if (Models.File.Retrieve(result) != null)
                    return result;

            }
            return null;
        }

        /// <summary>
        /// Reports whether the procedure's own template file holds stored bytes; a missing
        /// procedure or template gives null.
        /// </summary>
        [HttpPost]
        public bool? IsDataSheetFile(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var cs = CallSheet.Retrieve(id, ctx);

                if (cs.nProcedureUID == null)
                    return null;

                var pro = Procedure.Retrieve(cs.nProcedureUID.Value, ctx);

                if (pro.nAttTemplateUID == null)
                    return null;

                var f = Models.File.Retrieve(pro.nAttTemplateUID.Value, ctx);

                return f.iFile != null;

            }


        }

        /// <summary>
        /// Reports whether the procedure's own template file lies under the "templates" path, in
        /// any case.
        /// </summary>
        [HttpPost]
        public bool? IsDataSheetTemplate(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var cs = CallSheet.Retrieve(id, ctx);

                if (cs.nProcedureUID == null)
                    return null;

                var pro = Procedure.Retrieve(cs.nProcedureUID.Value, ctx);

                if (pro.nAttTemplateUID == null)
                    return null;

                var f = Models.File.Retrieve(pro.nAttTemplateUID.Value, ctx);

                return (f.cFilePath ?? "").ToLower() == "templates";

            }


        }

        /// <summary>
        /// Returns "uid;procedure name" when both the default row and its procedure name a
        /// template, and ";procedure name" otherwise. For example, default 42 gives "42;Gauge", or
        /// ";Gauge" without templates.
        /// </summary>
        [HttpPost]
        public string GetDataSheetForTpd(decimal nTypeProcedureDefaultUID)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                var tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID, ctx);

                if (tpd == null)
                    return "";

                Procedure p = Procedure.GetList(w => w.nProcedureUID == tpd.nProcedureUID).FirstOrDefault();

                if (p == null || (tpd.nAttTemplateUID == null || p.nAttTemplateUID == null))
                    return String.Format("{0};{1}", "", p.cProcedureName);

                return String.Format("{0};{1}", tpd.nTypeProcedureDefaultUID, p.cProcedureName);
            }
        }

        /// <summary>
        /// Returns the attribute file name, or "N/A" when the name is null; an unknown id gives a
        /// failure result.
        /// </summary>
        [HttpPost]
        public JsonResult GetAttributeFileName(decimal nCallSheetAttributeUID)
        {
            CallSheetAttribute csa = CallSheetAttribute.Retrieve(nCallSheetAttributeUID);

            if (csa == null)
                return Json(new SimpleAjaxResult(false, ""));
            else
                return Json(new SimpleAjaxResult(true, csa.cFileName ?? "N/A"));
        }

        /// <summary>
        /// Returns the template file of the type/procedure default when it exists, otherwise the
        /// procedure's template file; null at the first missing record.
        /// </summary>
        [HttpPost]
        public JsonResult GetMetTeamDataSheet(decimal nTypeProcedureDefaultUID)
        {
            TypeProcedureDefault tpd = TypeProcedureDefault.Retrieve(nTypeProcedureDefaultUID);

            if (tpd == null)
                return null;

            if (tpd.nAttTemplateUID != null)
            {
                File f = Models.File.Retrieve(tpd.nAttTemplateUID.Value);
                if (f != null)
                    return Json(f);
            }

            var p = Procedure.Retrieve(tpd.nProcedureUID);
            if (p == null)
                return null;

            if (p.nAttTemplateUID == null)
                return null;

            var file = Models.File.Retrieve(p.nAttTemplateUID.Value);
            if (file == null)
                return null;

            return Json(file);
        }

        public ActionResult AmbientConditions()
        {
            // Renders the ambient-conditions page; its grid loads from getAmbConditionsGridData.
            return View();
        }

        /// <summary>
        /// One grid row: the ini section name as the sensor, the raw temperature and humidity text,
        /// and the reading time.
        /// </summary>
        public class AmbientConditionsData
        {
            public string Sensor { get; set; }
            public string Temperature { get; set; }
            public string Humidity { get; set; }
            public DateTime? AmbientTime { get; set; }
        }


        /// <summary>
        /// Reads every sensor section from the ini file named by the system default and returns the
        /// sensor's temperature, humidity and UTC time as grid rows.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public JsonResult getAmbConditionsGridData()
        {
            // Validate RHT.ini file
            string iniFilePath = SystemDefault.GetValue("Work Order – Temperature and Humidity Data", "");
            try
            {
                // Opening and closing the file at once sorts out a missing file, denied access or
                // another error, each with its own message, before the ini reader is used.
                using (System.IO.File.OpenRead(iniFilePath)) { }
            }
            catch (FileNotFoundException)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_NOT_FOUND_MSG") });
            }
            catch (UnauthorizedAccessException)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_ACCESS_DENIED_MSG") });
            }
            catch (Exception iniex)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_ERROR") + iniex.Message });
            }

            // If RHT.ini file found, process data and load into grid
            IniFileName ini = new IniFileName(iniFilePath);
            List<AmbientConditionsData> gridData = new List<AmbientConditionsData>();

            try
            {
                string[] keys = ini.GetSectionNames();
                if (keys != null)
                {
                    // A single empty section name means the file has no sections.
                    if (keys.Length <= 1 && string.IsNullOrEmpty(keys[0])) // System.String.Empty
                        return Json(new { success = false, error = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") });

                    // Add rows to grid
                    foreach (string key in keys)
                    {
                        if (string.IsNullOrEmpty(key))
                            continue;

                        string epochTime = ini.GetEntryValue(key, "timestamp");

                        // Sections without a timestamp are skipped, so they never become rows.
                        if (string.IsNullOrEmpty(epochTime))
                            continue;

                        DateTime ambientTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Convert.ToDouble(epochTime));
                        string temperature = ini.GetEntryValue(key, "temperature");
                        string humidity = ini.GetEntryValue(key, "humidity");

                        gridData.Add(new AmbientConditionsData { Sensor = key, Temperature = temperature, Humidity = humidity, AmbientTime = ambientTime });
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new { success = false, error = L.__("RHT_INI_FILE_EXCEPTION") + ex.Message });
            }
            // A file whose sections all lacked timestamps returns the no-data message.
            if (gridData.Count == 0)
                return Json(new { success = false, error = L.__("RHT_INI_FILE_NO DATA") });
            return Json(new { success = true, data = gridData });
        }

        /// <summary>
        /// Accepts the ini file only when it holds exactly one section, and returns that sensor's
        /// temperature and humidity without reading a timestamp.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public JsonResult checkForSingleSection()
        {
            // Validate RHT.ini file
            string iniFilePath = SystemDefault.GetValue("Work Order – Temperature and Humidity Data", "");
            try
            {
                using (System.IO.File.OpenRead(iniFilePath)) { }
            }
            catch (FileNotFoundException)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_NOT_FOUND_MSG") });
            }
            catch (UnauthorizedAccessException)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_ACCESS_DENIED_MSG") });
            }
            catch (Exception iniex)
            {
                return Json(new { success = false, error = L.__("RHT_INI_FILE_ERROR") + iniex.Message });
            }

            // If RHT.ini file found, process data and load into grid
            IniFileName ini = new IniFileName(iniFilePath);
            List<AmbientConditionsData> gridData = new List<AmbientConditionsData>();

            try
            {
                string[] keys = ini.GetSectionNames();
                if (keys != null)
                {
                    if (keys.Length <= 1 && string.IsNullOrEmpty(keys[0])) // System.String.Empty
                        return Json(new { success = false, error = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") });

                    // Check if more than 1 section found
                    if (keys.Length > 1)
                        return Json(new { success = false, error = L.__("RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA") });

                    // Add rows to grid
                    foreach (string key in keys)
                    {
                        if (string.IsNullOrEmpty(key))
                            continue;
                        string temperature = ini.GetEntryValue(key, "temperature");
                        string humidity = ini.GetEntryValue(key, "humidity");
                        gridData.Add(new AmbientConditionsData { Sensor = key, Temperature = temperature, Humidity = humidity });
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new { success = false, error = L.__("RHT_INI_FILE_EXCEPTION") + ex.Message });
            }
            // Any result other than exactly one row is reported as no data.
            if (gridData.Count == 0 || gridData.Count > 1)
                return Json(new { success = false, error = L.__("RHT_INI_FILE_NO DATA") });
            return Json(new { success = true, data = gridData });
        }

        /// <summary>
        /// Success only when the attribute row is active, not deleted and holds stored file bytes.
        /// </summary>
        [HttpPost]
        public JsonResult IsCallSheetAttributeAFile(decimal? nCallSheetAttributeUID)
        {
            if (nCallSheetAttributeUID != null)
            {
                using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
                {
                    if (ctx.CallSheetAttributes.Any(w => w.iFile != null && w.nCallSheetAttributeUID == nCallSheetAttributeUID.Value && w.lDeleted == 0 && w.lActive != 0))
                        return Json(new SimpleAjaxResult(true, ""));
                }
            }
            return Json(new SimpleAjaxResult(false, ""));
        }
        #region Private Methods

        /// <summary>
        /// Stored bytes take precedence; only when there are none is the file read from cFilePath,
        /// and an exception is thrown if it does not exist.
        /// </summary>
        private byte[] getFileData(CallSheetAttribute model)
        {
            if (model.iFile != null)
                return model.iFile.ToArray();

            if (!System.IO.File.Exists(model.cFilePath))
                throw new Exception("The indicated file does not exist");

            FileStream stream = System.IO.File.OpenRead(model.cFilePath);
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // The reader disposes the stream; the int cast limits the length to int.MaxValue
                // bytes.
                return reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }

        /// <summary>
        /// Looks up the MIME type from the trimmed file name's extension; any lookup error gives
        /// application/octet-stream.
        /// </summary>
        private static string getContentType(string fileName)
        {
            try
            {
                return MimeTypes.GetMIMEType(Path.GetExtension(fileName.Trim()));
            }
            catch (Exception)
            {
                return "application/octet-stream";
            }
        }

        /// <summary>
        /// Renders the work order's report to PDF bytes, stores them as a new File row named after
        /// certNumber, and returns its id for Unlock to keep in session.
        /// </summary>
        private decimal createPDF(decimal id, string certNumber)
        {             
            CallSheet workO = CallSheet.Retrieve(id);
            string filename = "";

            // The report comes from the work order's cCertFormat, then the "Work Order Report"
            // system default, then "Worksheet_UID.rpt"; ".rpt" is appended when missing, so
            // "Cert_A" becomes "Cert_A.rpt".
            if(!string.IsNullOrEmpty(workO.cCertFormat))
            {
                filename = workO.cCertFormat;
            }

            if (filename == "" || filename == null)
            {
                filename = SystemDefault.GetValue("Work Order Report", "Worksheet_UID.rpt");
            }
            
            if (!filename.EndsWith(".rpt"))
            {
                filename += ".rpt";
            }

            MetTeamShared.IReportDocument reportdoc = CrystalHelper.GetDocument(filename, true);
            Dictionary<string, object> args = new Dictionary<string, object>();

            args.Add("nCallSheetUID", workO.nCallSheetUID);
            args.Add("WebReport", 0);

            // The Lab argument is the working facility's name, or "N/A" when there is no facility
            // or no name.
            Facility labFacility = workO.nWorkingFacilityUID == null ? null : Facility.Retrieve((decimal)workO.nWorkingFacilityUID);
            if (labFacility != null && labFacility.cFacilityName != null)
            {
                args.Add("Lab", labFacility.cFacilityName);
            } else
            {
                args.Add("Lab", "N/A");
            }
            // The owning facility is required; only its name falls back to "N/A".
            Facility ownerFacility = Facility.Retrieve((decimal)workO.nFacilityUID);
            if (ownerFacility.cFacilityName != null)
            {
                args.Add("Owner", ownerFacility.cFacilityName);
            }
            else
            {
                args.Add("Owner", "N/A");
            }

            byte[] data = CrystalHelper.ReportToBytes(reportdoc, args);
            // A null render is logged and thrown, so no empty file row is stored.
            if (data == null)
            {
                Logger.LogAndThrow(L.__("CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG"));
            }
            File file = new File();
            file.iFile = data;
            file.cFileName = certNumber + ".pdf";
            file.cFileType = "Windows";
            file.Insert();
            // The returned id is read from the file object after Insert.
            return file.nFileUID;

        }
        #endregion
    }
}
