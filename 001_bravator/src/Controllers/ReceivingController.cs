/*
 * Runs a receiving screen. Asset ids are gathered in the session list "ReceivingAssets" by
 * AddReceivingAsset and RemoveReceivingAsset, and CreateReceivingAssetStore clears that list. Edit
 * loads those ids into the Receiving store and returns view rows, and RefactorIds keeps the store
 * in step with the ids the page posts back. Call sheets in the store are edited field by field by
 * SetProperty, UpdateMemoryCallsheet, SubmitCheckedFields and UpdateCallsheetExtendedData. Process
 * validates them and processes them under a group id, and Print later reads that group's call
 * sheets from the database and renders the configured reports. The expected order is fill the id
 * list, open Edit, edit, process, then print.
 */
#region Namespace references

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using System.IO;
using System.Web;
using bravator.Models;
using Ionic.Zip;
using iTextSharp.text.pdf;
using iTextSharp.text;


#endregion
namespace bravator.Controllers
{
	#region Class definition

	/// <summary>
	/// Summary description for ReceivingController.
	/// </summary>
    [Table(Name="Assets")]
	public class ReceivingController : ControllerBase
	{

        #region Ajax Requests
        /// <summary>
        /// Converts a client timestamp to a DateTime and asks CallSheet.CalculatePriorityOffset for
        /// a date based on the priority. The result is returned as an English-formatted string only
        /// when that call reports success; otherwise date is null.
        /// </summary>
        [HttpPost]
        public JsonResult ProcessPriority(int priority, long openDate)
        {
            bool success = false;
            // Starts as the current time and is passed by ref, so CalculatePriorityOffset can
            // overwrite it. Its value is only sent back when the call returns true.
            DateTime? output = DateTime.Now;

            // openDate is counted in milliseconds from the Unix epoch, the scale JavaScript's
            // getTime uses. For example, 86400000 lands exactly one day after the epoch. The
            // DateTime has Unspecified kind, so no time-zone shift is applied here.
            DateTime dateAdd = new DateTime(1970, 1, 1, 0, 0, 0);
            dateAdd = dateAdd.AddMilliseconds(openDate);

            if (CallSheet.CalculatePriorityOffset(priority, dateAdd, ref output))
            {
                success = true;
            }

            return Json(new { success = success, date = success ? output.ToEnString() : null });
        }
        #endregion


        #region Methods

        // GET: /Receiving/
        public ActionResult Index()
        {
            // Issues a permanent (301) redirect, so browsers may cache the move to Edit.
            return RedirectToActionPermanent("Edit");
        }

        // GET: /Receiving/GetCallSheetSchema
        public string GetCallSheetSchema()
        {
            // Serializes a freshly constructed, unsaved CallSheet, giving the client its full
            // field set and the values a new instance starts with.
            CallSheet cs = new CallSheet();
            return cs.ToFullJSON();
        }

        /// <summary>
        /// Takes the posted ids or, when none are posted, the session list, and an empty array when
        /// both are missing. Each id that Asset.Retrieve finds is added to the Receiving store.
        /// Only ids that also have a vw_Assets row become rows in the returned view.
        /// </summary>
        public ActionResult Edit(decimal[] assets)
        {
            //set the culture based off of the User's viewpref.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            if (assets == null)
            {
                // The session entry is cast straight to List<decimal>, matching what
                // AddReceivingAsset and RemoveReceivingAsset store there.
                var ids = (List<decimal>)Session["ReceivingAssets"];
                assets = ids != null ? ids.ToArray() : new decimal[0];
            }

            Receiving model = new Receiving();
            List<vw_Asset> vmodels = new List<vw_Asset>();

            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                foreach (decimal id in assets)
                {
                    var asset = Asset.Retrieve(id);
                    if (asset != null)
                    {
                        // An asset without a view row is still added to the store on the next
                        // step, so the store can hold assets the page does not list.
                        var vwAsset = context.vw_Assets.Where(ass => ass.nAssetUID == id).FirstOrDefault();
                        if (vwAsset != null)
                        {
                            vmodels.Add(vwAsset);
                        }

                        Receiving.AddAsset(asset);
                    }
                }
            }

            // Stores the Receiving instance under "receivingModel", a key separate from the
            // "ReceivingAssets" id list.
            Session["receivingModel"] = model;
            return View(vmodels);
        }

        /// <summary>
        /// Adds the provided assets to the receiving store and removes those that are no longer in the list.
        /// </summary>
        /// <param name="nAssetUID">An array of nAssetUIDs</param>
        /// <returns></returns>
        [HttpPost]
        public string RefactorIds(decimal[] nAssetUID)
        {
            // A null array returns an empty JSON array before any add or prune, so the store is
            // left as it was.
            if (nAssetUID == null)
            {
                return "[]";
            }

            //Get the json data for the nAssetUIDs provided.
            StringBuilder json = new StringBuilder();
            json.Append("[");

            // Tracks ids already written out so a repeated id in the posted array yields one JSON
            // entry. AddAsset is still called for each occurrence.
            var pushedIds = new List<decimal>();
            using (var context = new NorbetraWebDataContext())
            {
                foreach (decimal assetId in nAssetUID)
                {
                    var asset = Asset.Retrieve(assetId);
                    if (asset == null) continue;

                    Receiving.AddAsset(asset);

                    var viewAsset = context.vw_Assets.Where(ass => ass.nAssetUID == assetId).FirstOrDefault();
                    if (viewAsset != null && !pushedIds.Contains(assetId))
                    {
                        pushedIds.Add(assetId);
                        json.Append(viewAsset.ToJSON() + ",");
                    }
                }
            }


            //Prune any nAssetUID's that have been entered into the session but not found in nAssetUID
            foreach (var asset in Receiving.GetAllAssets())
            {
                // Pruning runs after adding. For example, if the store holds 1 and 2 and the page
                // posts [2,3], asset 3 is added (if it exists) and asset 1 is removed.
                if (!nAssetUID.Contains(asset.nAssetUID))
                {
                    Receiving.RemoveAsset(asset.nAssetUID);
                }
            }

            // Drops the trailing comma only when at least one entry was appended. "[{a},{b},"
            // becomes "[{a},{b}]", and with no entries the result is "[]".
            json = (pushedIds.Count > 0 ? json.Remove(json.Length - 1, 1) : json).Append("]");

            return json.ToString();
        }

	    public string RetrieveMemoryCallsheet(decimal nAssetUID)
        {
            // Uses the default culture rather than the user's culture (set in Edit), so numbers
            // and dates in the JSON have one format.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            var cs = Receiving.GetCallSheet(nAssetUID);

            return cs.ToFullJSON();
        }

        /// <summary>
        /// Only the first element of value is applied, by reflection on the property name. An empty
        /// array returns a failure result without touching the store. The changed sheet is written
        /// back through UpdateCallSheet.
        /// </summary>
        [HttpPost]
        public JsonResult SetProperty(decimal nAssetUID, string property, object[] value)
        {
            if (value.Length == 0)
            {
                return Json(new SimpleAjaxResult(false, ""));
            }

            var cs = Receiving.GetCallSheet(nAssetUID);
            ConfigHelper.SetPropertyByName(cs, property, value[0]);
            Receiving.UpdateCallSheet(cs);

            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// Sets the value of the provided fields in the session underlying the callsheet.
        /// </summary>
        /// <param name="callsheet"></param>
        /// <param name="collection"></param>
        [HttpPost]
        public JsonResult UpdateMemoryCallsheet(CallSheet callsheet, FormCollection collection)
        {
            // Parsing and formatting below run under the default culture. callsheet is the
            // model-bound copy of the form and supplies the asset id and the values of non-date
            // fields.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            var cs = Receiving.GetCallSheet(callsheet.nAssetUID);

            if (cs != null)
            {
                foreach (string key in collection.AllKeys)
                {
                    if (key == null)
                    {
                        continue;
                    }

                    // Read for every key, but only used for keys outside the "t" date convention.
                    var testVal = ConfigHelper.GetPropertyValueByName(callsheet, key);

                    // Keys beginning with "t" are treated as dates. Numeric text goes through
                    // ParseTicksUTC and any other text through ConfigHelper.ConvertDateTime.
                    if (key.StartsWith("t"))
                    {
                        double value = 0;

                        if (double.TryParse(collection[key], out value))
                        {
                            // double.TryParse accepts "NaN", so this check leaves the property
                            // unchanged for that input instead of converting it.
                            if (!double.IsNaN(value))
                            {
                                ConfigHelper.SetPropertyByName(cs, key, value.ParseTicksUTC());
                            }
                        }
                        else
                        {
                            ConfigHelper.SetPropertyByName(cs, key, ConfigHelper.ConvertDateTime(collection[key]));
                        }
                    }
                    else
                    {
                        ConfigHelper.SetPropertyByName(cs, key, testVal);
                    }
                }

                var asset = Asset.Retrieve(callsheet.nAssetUID);
                if (asset != null)
                {
                    var type = Models.Type.Retrieve(asset.nTypeUID);
                    if (type != null)
                    {
                        // Picks a default procedure from the active ones for the asset's type. A
                        // single active procedure is taken outright. Otherwise the first with
                        // nOrder 0 wins, or failing that the lowest nOrder: orders 2 and 5 pick 2,
                        // and orders 0 and 3 pick the 0. With no active procedures nothing is set.
                        var procedures = TypeProcedureDefault.GetList(x => x.lActive != 0 && x.nTypeUID == type.nTypeUID);
                        if (procedures.Count() == 1)
                        {
                            ConfigHelper.SetPropertyByName(
                                cs, "nTypeProcedureDefaultUID", procedures.First().nTypeProcedureDefaultUID
                                );
                        }
                        else
                        {
                            var retest = procedures.Where(x => x.nOrder == 0);
                            if(retest.Any())
                            {
                                ConfigHelper.SetPropertyByName(
                                    cs, "nTypeProcedureDefaultUID", retest.First().nTypeProcedureDefaultUID
                                    );
                            }
                            else if (procedures.Any())
                            {
                                ConfigHelper.SetPropertyByName(
                                    cs, "nTypeProcedureDefaultUID", procedures.OrderBy(x => x.nOrder).First().nTypeProcedureDefaultUID
                                    );
                            }
                        }
                    }
                }
            }

            Receiving.UpdateCallSheet(cs);

            return null;
        }

        /// <summary>
        /// Binds the form onto the asset's extended data and stores it. When copyExt is non-zero,
        /// the same form values are also written to every other stored call sheet.
        /// </summary>
        [HttpPost]
        public void UpdateCallsheetExtendedData(decimal nAssetUID, int copyExt, FormCollection collection)
        {
            var edata = Receiving.GetCallsheetExtendedData(nAssetUID);
            if (edata != null)
            {
                UpdateModel(edata, collection);
                Receiving.UpdateCallSheetExtendedData(nAssetUID, edata);
            }
            
            if (copyExt != 0)
            {
                var list = Receiving.GetAllCallsheets();
                foreach (var cs in list)
                {
                    // Skips the sheet whose data was just stored, comparing by nCallSheetUID.
                    if (edata.nCallSheetUID != cs.nCallSheetUID)
                    {
                        // Each other sheet gets its own new CallSheetEx bound from the form,
                        // rather than sharing the edata instance.
                        var current = new CallSheetEx();
                        UpdateModel(current, collection);
                        Receiving.UpdateCallSheetExtendedData(cs.nAssetUID, current);
                    }
                }
            }
        }


        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // A remote instance disables the add button, and the persist flag is only set when the
            // instance is not remote.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // These TempData values tell the shared Find screen which controller and search
            // context it is serving.
            TempData["Controller"] = "Receiving";
            TempData["Context"] = "FindReceivings";

            return RedirectToAction("Find", "Shared");
        }

        [HttpPost]
        public JsonResult Process(long nGroupUID)
        {
            // Validation collects errors for each non-null stored sheet into ModelState. Any error
            // stops the request before anything is processed.
            var callsheets = Receiving.GetAllCallsheets();

            foreach (var cs in callsheets)
            {
                if (cs != null)
                {
                    cs.Validate(ModelState);
                }
            }

            if (!ModelState.IsValid)
            {
                return Json(new SimpleAjaxResult(false, L.__("VALIDATIONS_FAILED_MSG")));
            }

            var processed = Receiving.ProcessCallsheets(callsheets, nGroupUID);
            if (processed.Count > 0)
            {
                var message = L.__("SUCCESSFULLY_PROCESSED_WORKORDERS_MSG");
                // The localized message is formatted with the number of processed call sheets. An
                // empty result falls through to the failure message.
                message = string.Format(message, processed.Count);

                return Json(new SimpleAjaxResult(true, message));
            }

            return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_PROCESS_RECORD")));
        }

        [HttpPost]
        public void SubmitCheckedFields(string[] keys, object[] vals)
        {
            // Applies parallel key/value arrays to every stored call sheet, and writes each sheet
            // back after all its keys are set.
            if (keys == null || vals == null || keys.Length == 0 || vals.Length == 0)
            {
                return;
            }

            var list = Receiving.GetAllCallsheets();
            foreach (var cs in list)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    // Keys without a matching value, because vals is shorter, are skipped.
                    if (vals.Length > i)
                    {
                        try
                        {
                            //DateTime?
                            if (keys[i].StartsWith("t"))
                            {
                                long value = 0;

                                // Unlike UpdateMemoryCallsheet, this path parses as long, so text
                                // such as "1.5" goes to ConvertDateTime instead of ParseTicksUTC.
                                if (long.TryParse(vals[i].ToString(), out value))
                                {
                                    ConfigHelper.SetPropertyByName(cs, keys[i], ((double)value).ParseTicksUTC());
                                }
                                else
                                {
                                    ConfigHelper.SetPropertyByName(cs, keys[i], ConfigHelper.ConvertDateTime(vals[i]));
                                }
                            }
                            else
                            {
                                ConfigHelper.SetPropertyByName(cs, keys[i], vals[i]);
                            }
                        }
                        catch { }
                    }
                }
                Receiving.UpdateCallSheet(cs);
            }
        }

        /// <summary>
        /// Loads the group's active, undeleted call sheets and renders each configured report.
        /// reportType=Export in the query string yields a zip of Excel files; any other value
        /// yields one merged PDF. Output is written to the response or handed to FileManager, so
        /// the method returns null.
        /// </summary>
        public string Print(long nGroupUID)
        {
            List<CallSheet> callsheets;

            using (var db = new NorbetraWebDataContext())
            {
                callsheets = db.CallSheets.Where(cs => cs.nGroupUID == nGroupUID && cs.lActive != 0 && cs.lDeleted == 0).ToList();
            }

            var files = new List<ReceiveBatchFile>();

            var date = DateTime.Now.Month;
            // Zero-pads the month, so month 3 gives "03" and the stamp has the form year-03.
            string formattedMonth = date < 10 ? "0" + date : date + "";
            string formattedDate = DateTime.Now.Year + "-" + formattedMonth;

            string exportOrReport = string.Empty;

            if (Request.QueryString["reportType"] != null)
            {
                exportOrReport = Request.QueryString["reportType"].ToString();
            }

            if (callsheets.Count > 0)
            {
                // Reports are only produced while the first call sheet can still be retrieved.
                if (CallSheet.Retrieve(callsheets[0].nCallSheetUID) != null)
                {
                    // Add each available report in the *** RIGHT PRINTING ORDER ***.
                    var rs = SystemDefault.GetList(w => w.cProperty == "Receiving" && w.lDeleted == 0 && w.lActive != 0).OrderBy(w => w.nOrder).ToList();

                    var pdfPerPackage = SystemDefault.GetValue("Receiving - Print Spreadsheets", "0") != "0";

                    List<byte[]> docs = new List<byte[]>();
                    var controller = new ReportController();

                    foreach (SystemDefault s in rs)
                    {
                        // Reports with nOrder 0 run once for the whole group; every other report
                        // runs once per call sheet. For example, reports ordered 0 and 1 over 3
                        // sheets give 1 + 3 = 4 documents, in that order.
                        if (s.nOrder == 0) // This is a batch report
                        {
                            var batch = new Dictionary<string, object>();
                            batch.Add("nGroupUID", callsheets[0].nGroupUID.ToString());
                            if (exportOrReport == "Export")
                            {
                                docs.Add(controller.ReportToExportExcel(s.cValue, batch));
                            }
                            else
                            {
                                docs.Add(controller.ReportToPdf(s.cValue, batch));
                            }

                        }
                        else // This is a PDF report or Excel export
                        {
                            // Does not need to be stored in a dictionary, but is
                            // turned into one for use with the pre-existing
                            // report controller.
                            foreach (CallSheet cs in callsheets)
                            {
                                var d = new Dictionary<string, object>();
                                d.Add("nCallSheetUID", cs.nCallSheetUID.ToString());
                                if (exportOrReport == "Export")
                                {
                                    docs.Add(controller.ReportToExportExcel(s.cValue, d));
                                }
                                else
                                {
                                    docs.Add(controller.ReportToPdf(s.cValue, d));
                                }

                            }
                        }
                    }

                    if (exportOrReport == "Export")
                    {
                        for (int i = 0; i < docs.Count; i++)
                        {
                            // Names combine the first sheet's id, the document index and the
                            // year-month stamp.
                            files.Add(new ReceiveBatchFile() { FileData = docs[i], FileName = callsheets[0].nCallSheetUID + "_" + i + "_" + formattedDate });
                        }

                        long id = 0;
                        byte[] bytes = null;
                        Dictionary<string, int> dupCount = new Dictionary<string, int>(); 
                        using (var zip = new ZipFile())
                        {
                            foreach (var file in files)
                            {
                                var fileName = file.FileName;
                                // The first use of a name keeps it, and later repeats get a
                                // counter suffix: three files named A become A, A_1 and A_2.
                                if (dupCount.ContainsKey(file.FileName))
                                {
                                    fileName = fileName + "_" + dupCount[file.FileName];
                                }
                                else
                                {
                                    dupCount.Add(file.FileName,0);
                                }
                                dupCount[file.FileName]++;
                                zip.AddEntry(fileName + ".xls", file.FileData);
                            }

                            var outputStream = new MemoryStream();
                            zip.Save(outputStream);

                            bytes = outputStream.ToArray();

                            // The zip is registered with FileManager under a dated name, and the
                            // returned id is then passed to DownloadFile.
                            id = FileManager.AddFile("Receiving(Excel) " + formattedDate + ".zip", bytes, "application/zip");

                            FileManager.DownloadFile(id);
                        }
                    }
                    else
                    {
                        Document document = new Document();
                        MemoryStream ms = new MemoryStream();
                        // PdfCopy appends imported pages to ms in the order the documents were
                        // produced.
                        PdfCopy writer = new PdfCopy(document, ms);
                        document.Open();

                        int numpg = 0;
                        for (int k = 0; k < docs.Count; k++)
                        {
                            PdfReader reader = new PdfReader(docs[k]);
                            numpg = reader.NumberOfPages;
                            int n = 0;
                            while (n < numpg)
                            {
                                // Page numbers in PdfReader start at 1, hence the pre-increment
                                // from 0.
                                writer.AddPage(writer.GetImportedPage(reader, ++n));
                            }
                            // Releases the reader's data held by the writer once all its pages are
                            // copied.
                            writer.FreeReader(reader);
                        }
                        // Closing the document finishes the PDF in ms before its bytes are read.
                        document.Close();
                    
                        var bytes = ms.ToArray();
                        Response.ContentType = "application/pdf";
                        Response.AddHeader("Content-Length", bytes.Length.ToString());
                        Response.BinaryWrite(ms.ToArray());
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// When the receiving-notes setting is active, lists the HTML-encoded barcodes of active,
        /// undeleted assets whose type notes are not blank. Success is true only if at least one
        /// such asset is found; otherwise the text is empty and the header line is not sent.
        /// </summary>
        public JsonResult GetReceivingNoteMessage(decimal[] uids)
        {
            var foundReceivingNote = false;
            var sb = new StringBuilder();

            var showReceivingNote = SystemDefault.IsActive("Receiving - Show Receiving Notes");
            if (showReceivingNote)
            {
                sb.Append(L.__("REVIEW_NOTES_BEFORE_CONTINUING") + "<br/><br/>");

                using (var context = new NorbetraWebDataContext())
                {
                    foreach (var uid in uids)
                    {
                        var asset = context.vw_Assets.Where(vw => vw.nAssetUID == uid && vw.lDeleted == 0 && vw.lActive != 0).FirstOrDefault();
                        if (asset != null && asset.mTyReceivingNotes != null && !string.IsNullOrEmpty(asset.mTyReceivingNotes.Trim()))
                        {
                            foundReceivingNote = true;
                            sb.Append(L.__("BARCODE")+": <b>");
                            sb.Append(HttpUtility.HtmlEncode(asset.cBarcode));
                            sb.Append("</b><br/>");
                        }
                    }
                }
            }

            if (foundReceivingNote)
            {
                return Json(new SimpleAjaxResult(true, sb.ToString()));
            }

            return Json(new SimpleAjaxResult(false, ""));
        }
        #endregion

        public string GetExtendedData(string Type, decimal? nAssetUID)
        {
            try
            {
                if (nAssetUID.HasValue)
                {
                    var data = new ExtendedDataController();
                    Response.ContentType = "application/json";

                    // The nullable decimal id is cast to long, which drops any fractional part. A
                    // missing id or any exception returns null.
                    return data.GetExtendedData(Type, (long)nAssetUID.Value);
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Gets all the callsheets in session for the current user.
        /// </summary>
        /// <returns>The respective list of CallSheet objects converted into JSON.</returns>
        public string GetAllCallSheets()
        {
            // The content type is set so the string body is served as JSON.
            Response.ContentType = "text/json";

            return Receiving.GetAllCallsheets().ToJSON();
        }

		///<summary>Adds an asset to receive.</summary>
		///<param name="nAssetUID">The unique id of the asset to add.</param>
        public void AddReceivingAsset(decimal nAssetUID)
        {
            // A missing list is created and stored. Add appends even if the id is already present,
            // so Edit would then process it twice.
            var assets = (List<decimal>)Session["ReceivingAssets"];
            if (assets == null)
            {
                assets = new List<decimal>();
            }

            assets.Add(nAssetUID);
            Session["ReceivingAssets"] = assets;
        }

		///<summary>Removes an asset to receive.</summary>
		///<param name="nAssetUID">The unique id of the asset to remove.</param>
        public void RemoveReceivingAsset(decimal nAssetUID)
        {
            var assets = (List<decimal>)Session["ReceivingAssets"];
            if (assets == null)
            {
                assets = new List<decimal>();
            }

            // List.Remove deletes only the first occurrence, so an id added twice stays once.
            assets.Remove(nAssetUID);
            Session["ReceivingAssets"] = assets;
        }

        /// <summary>
        /// Clears the stored list of assets to receive.
        /// </summary>
        public void CreateReceivingAssetStore()
        {
            // Setting null makes Edit fall back to an empty array and lets AddReceivingAsset start
            // a new list.
            Session["ReceivingAssets"] = null;
        }

	}
	#endregion

}
