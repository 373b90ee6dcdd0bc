/*
 * Lets a user pick call sheets for returning, review them with their costs, process them in one
 * batch, and print or export the matching reports. The chosen call sheet UIDs are kept in the
 * session list "ReturningWorkOrders" through the add, remove and reset actions, and Edit reads
 * that list when no UIDs are posted. Edit also fills the ReturningModel cache, which Retrieve then
 * uses for costs. Process hands the UIDs to ReturningModel and clears the cache afterwards, and
 * PrintData builds a merged PDF or a zip of Excel files from the reports set up under "Returning".
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using Jurassic.Library;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using Ionic.Zip;
using iTextSharp.text;
using System.IO;
using iTextSharp.text.pdf;

using System.Web;
using System.Net.Mime;

namespace bravator.Controllers
{
    [Table(Name = "Assets")]
    public class ReturningController : ControllerBase
    {
        /// <summary>
        /// Edits call sheets
        /// </summary>
        /// <param name="nCallSheetUID">UID of the callsheets</param>
        /// <returns>edit blade with callsheets details</returns>
        public ActionResult Edit(decimal[] nCallSheetUID)
        {

            // Empties the ReturningModel cache so it ends up holding only the call sheets loaded
            // below, which Retrieve and Process then work from.
            ReturningModel.ClearAll();

            if (nCallSheetUID == null)
            {
                var sessionData = (List<decimal>)Session["ReturningWorkOrders"];
                // With no posted UIDs and no session list, the array is empty, so the view gets an
                // empty list.
                nCallSheetUID = sessionData != null ? sessionData.ToArray() : new decimal[0];
            }

            using (var ctx = new NorbetraWebDataContext())
            {
                var vwCallSheetsList = new List<vw_CallSheet>();

                foreach (var item in nCallSheetUID)
                {
                    decimal callSheetUID = item;
                    // First throws when no view row matches, so every UID must exist in
                    // vw_CallSheets; this lookup has no deleted or active filter, unlike Retrieve.
                    vw_CallSheet vwCallSheet = ctx.vw_CallSheets.Where(cs=>cs.nCallSheetUID == callSheetUID).First<vw_CallSheet>();
                    CallSheet callSheet = CallSheet.Retrieve(callSheetUID);
                    callSheet.nCost = (decimal)Funding.GetCallSheetCost(callSheetUID, false);
                    // Copies the computed cost onto the view row so the page shows the same cost
                    // that is cached in ReturningModel.
                    vwCallSheet.nCost = callSheet.nCost;
                    // A UID listed twice in the session is loaded and cached twice.
                    ReturningModel.Add(callSheet);
                    vwCallSheetsList.Add(vwCallSheet);
                }

                return View(vwCallSheetsList);
            }

        }

        /// <summary>
        /// Retrieves call sheet data. 
        /// </summary>
        /// <param name="id">UID of the callsheet</param>
        /// <returns>Callsheet details in json format</returns>
        [HttpPost]
        public string Retrieve(decimal id)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                // Uses the cost cached by Edit when that call sheet was loaded there; a null cache
                // counts as empty.
                CallSheet callSheet =(ReturningModel.GetCachedCallSheets() ?? new List<CallSheet>()).Where(w => w.nCallSheetUID == id).FirstOrDefault();

                // Only a row that is not deleted and is active counts; otherwise the action
                // returns null.
                vw_CallSheet vwCallSheet = ctx.vw_CallSheets.Where(cs => cs.nCallSheetUID == id && cs.lDeleted == 0 && cs.lActive != 0).FirstOrDefault();

                if (callSheet != null && vwCallSheet != null)
                {
                    vwCallSheet.nCost = callSheet.nCost;
                }
                else if (vwCallSheet != null)
                {
                    // When the sheet is not in the cache, the cost is computed fresh in the same
                    // way Edit computes it.
                    vwCallSheet.nCost = (decimal)Funding.GetCallSheetCost(id, false);
                }

                return vwCallSheet != null ? vwCallSheet.ToJSON() : null;

            }
        }

        /// <summary>
        /// Processes call sheets 
        /// </summary>
        /// <param name="uids">UID of call sheets</param>
        /// <returns>Json response of success and failure</returns>
        [HttpPost]
        public JsonResult Process(decimal[] uids)
        {

            // The name is made before processing, so the value passed to ReturningModel.Process is
            // also the one returned to the client.
            string fileName = Helper.GenerateCountNumber("annual", "","RETURNING", 10);
            // process records
            int processedCount = ReturningModel.Process(new List<decimal>(uids), fileName, ModelState);

            // clear session

            ReturningModel.ClearAll();


            // add response
            if (processedCount != uids.Count())
            {
                // Runs when fewer records were processed than were posted; every error message in
                // ModelState is appended, each followed by a period.
                string message = L.__("PROCESS_FAILED_FOR_FOLLOWING_REASON_MSG") + " ";

                foreach (var state in ModelState.Values)
                {
                    foreach (var e in state.Errors)
                    {
                        message += e.ErrorMessage + ".  ";
                    }
                }
                return Json(new SimpleAjaxResult(false, message));
            }

            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");

            // The message gets the processed count filled into its placeholder, and the generated
            // file name is returned with it.
            return Json(new { success = true, message = string.Format(L.__("RECORDS_WERE_PROCESSED_MSG"), processedCount.ToString()), filename = fileName }); //JSON data with total number of processed
        }

        /// <summary>
        /// Print the data in the specified format
        /// </summary>
        /// <param name="nCallSheetUID">UID of call sheet</param>
        /// <param name="groupUID">UID of return group</param>
        /// <param name="labAddress">Lab address</param>
        [HttpGet]
        public void PrintData(decimal[] nCallSheetUID, string groupUID, String labAddress)
        {
            // A missing address becomes an empty string before URL decoding, so the report
            // parameter is never null.
            labAddress = HttpUtility.UrlDecode(labAddress ?? "");

            int month = DateTime.Now.Month;
            // Zero-pads the month, so March gives "-03" and November gives "-11" after the year.
            string headerDate = DateTime.Now.Year + "-" + (month < 10 ? "0" + month : month + "");
            List<ReturnBatchFile> returnFileNames = new List<ReturnBatchFile>();
            List<byte[]> batchReports = new List<byte[]>();

            // call sheet report
            ReportController report = new ReportController();
			string exportType = String.Empty;
			// The "reportType" query value "Export" picks Excel output; any other value, or none,
			// picks PDF.
			if (Request.QueryString["reportType"] != null)
			{
				exportType = Request.QueryString["reportType"].ToString();
			}
            // Reports are produced in nOrder order, and that is their order in the merged PDF or
            // the zip.
            List<SystemDefault> orderedExportNames = SystemDefault.GetList(w => w.cProperty == "Returning" && w.lActive != 0 && w.lDeleted == 0).OrderBy(w => w.nOrder).ToList();
			
            foreach (var item in orderedExportNames)
            {
                if (item.cValue != null)
                {
                    // The report with nOrder 0 runs once for the whole return group; every other
                    // report runs once per call sheet with that sheet's UID.
                    if (item.nOrder == 0)
                    {
                        Dictionary<String, Object> Parameters = new Dictionary<String, Object>();
                        Parameters.Add("ReturnGroup", groupUID);
                        Parameters.Add("Lab", labAddress);
					
						if(exportType == "Export")
							batchReports.Add(report.ReportToExportExcel(item.cValue, Parameters));
						else
                        batchReports.Add(report.ReportToPdf(item.cValue, Parameters));
                    }
                    else
                    {
                        foreach (decimal callSheetUID in nCallSheetUID)
                        {
                            CallSheet callSheet = CallSheet.Retrieve(callSheetUID);

                            Dictionary<String, Object> Parameters = new Dictionary<String, Object>();
                            Parameters.Add("nCallSheetUID", callSheetUID);
                            Parameters.Add("Lab", labAddress);

							if (exportType == "Export")
								batchReports.Add(report.ReportToExportExcel(item.cValue, Parameters));
							else
                                batchReports.Add(report.ReportToPdf(item.cValue, Parameters));
                        }
                    }
                }
            }

			if (exportType == "Export")
			{
				for (int i = 0; i < batchReports.Count; i++)
				{
					// Names are the first call sheet UID, the report index and the header date, so
					// nCallSheetUID must hold at least one element; for example, with UID 12 the
					// third report is named 12_2_ followed by the date.
					returnFileNames.Add(new ReturnBatchFile { FileData = batchReports[i], FileName = nCallSheetUID[0] + "_" + i + "_" + headerDate });
				}

				long fileuid = 0;
				byte[] bytes = null;
				String absFileName;
				Dictionary<string, int> usedNames = new Dictionary<string, int>();

				//Write zipped file to stream
				using (ZipFile zip = new ZipFile())
				{
					foreach (ReturnBatchFile batchReportFile in returnFileNames)
					{
						absFileName = batchReportFile.FileName;
						// A name already used gets a counter appended: the first "X" stays "X",
						// and a second becomes "X_1".
						if (usedNames.ContainsKey(absFileName))
							absFileName = absFileName + "_" + usedNames[batchReportFile.FileName];
						else
							usedNames.Add(batchReportFile.FileName, 0);

						usedNames[batchReportFile.FileName] = usedNames[batchReportFile.FileName] + 1; ;
						zip.AddEntry(absFileName + ".xls", batchReportFile.FileData);
					}

					MemoryStream stream2 = new MemoryStream();
					zip.Save(stream2);

					bytes = stream2.ToArray();
					// The zip is stored through FileManager, and the id it returns is used to send
					// the same file to the client.
					fileuid = FileManager.AddFile("Returning(Excel) " + headerDate + ".zip", bytes, "application/zip");
					bravator.Helpers.FileManager.DownloadFile(fileuid);
				}
			}
			else
			{
				Document document = new Document();
				MemoryStream ms = new MemoryStream();
				// PdfCopy writes each imported page into ms as the document is built.
				PdfCopy copy = new PdfCopy(document, ms);
				document.Open();
				int n = 0;
				// merge pdfs
				for (int k = 0; k < batchReports.Count; k++)
				{
					iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(batchReports[k]);
					n = reader.NumberOfPages;
					// PdfReader pages start at 1, so the pre-increment turns the range 0..n-1 into
					// pages 1..n.
					for (int page = 0; page < n; )
					{
						copy.AddPage(copy.GetImportedPage(reader, ++page));
					}
					// Frees the reader's resources after its pages have been copied, before the
					// next report is read.
					copy.FreeReader(reader);
				}
				// Closing the document finishes the PDF in ms; it must come before the bytes are
				// read.
				document.Close();
				byte[] bytes = ms.ToArray();
				Response.ContentType = "application/pdf";
				Response.AddHeader("Content-Length", bytes.Length.ToString());
				Response.BinaryWrite(ms.ToArray());
				// Ends the response, so nothing after the PDF bytes is written to it.
				Response.End();
			}
        }

        /// <summary>
        /// Add return work order
        /// </summary>
        /// <param name="nCallSheetUID">UID of call sheet</param>
        public void AddReturningWorkOrder(decimal nCallSheetUID)
        {
            var sessionData = (List<decimal>)Session["ReturningWorkOrders"];
            if (sessionData == null)
                sessionData = new List<decimal>();
            // Duplicates are not checked, so the same UID can be added more than once.
            sessionData.Add(nCallSheetUID);
            Session["ReturningWorkOrders"] = sessionData;
        }

        /// <summary>
        /// Remove return work order
        /// </summary>
        /// <param name="nCallSheetUID">UID of call sheet</param>
        public void RemoveReturningWorkOrder(decimal nCallSheetUID)
        {
            var sessionData = (List<decimal>)Session["ReturningWorkOrders"];
            if (sessionData == null)
                sessionData = new List<decimal>();
            // List.Remove drops only the first matching UID; a UID added twice stays in the list
            // once.
            sessionData.Remove(nCallSheetUID);
            Session["ReturningWorkOrders"] = sessionData;
        }

        /// <summary>
        /// CreateReturningWorkOrderStore
        /// </summary>
        public void CreateReturningWorkOrderStore()
        {
            // Resets the selection; Edit then lists only the UIDs posted explicitly.
            Session["ReturningWorkOrders"] = null;
        }
    }
}
