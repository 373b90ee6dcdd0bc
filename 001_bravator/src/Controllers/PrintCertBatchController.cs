/*
 * Collects call sheets into per-batch lists kept in the user's session and renders them into one
 * stored print file. GenerateBatchSession creates an empty list and returns its id; AddCallSheets
 * and RemoveCallSheets edit that list by call sheet UID, Manage shows it, and PrintData renders
 * one Crystal report per call sheet and combines them into a merged PDF or a zip saved through
 * FileManager. Every batch action rebuilds the key "batch_cert_" + id, so the client must call
 * GenerateBatchSession first and pass the returned number back. An unknown id makes the actions do
 * nothing or return null. RetrieveCallSheets reads call sheets straight from the database without
 * touching the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Security;
using System.Data;
using System.Data.Linq.Mapping;
using System.IO;
using System.Data.Linq;

using System.Data.SqlClient;
using System.Net.Mail; 
using bravator.Json;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json.Linq;
using MetTeamShared;

namespace bravator.Controllers
{
    /// <summary>
    /// The actions share state only through the session, and each batch lives under its own key, so
    /// one user can hold several batches at once.
    /// </summary>
    [Table(Name = "PrintCertBatch")]
    public class PrintCertBatchController : ControllerBase
    {
        [HttpPost]
        public JsonResult GenerateBatchSession()
        {
            // The UTC tick count doubles as the batch id; the client sends it back as a decimal
            // sessionID, whose whole-number digits rebuild the same key string.
            long ticks = DateTime.UtcNow.Ticks;
            this.Session["batch_cert_" + ticks] = new List<vw_CallSheet>();
            return Json(new SimpleAjaxResult(true, ticks.ToString()));
        }

        [HttpPost]
        public void AddCallSheets(decimal sessionID, decimal[] callsheets)
        {
            List<vw_CallSheet> sheets = this.Session["batch_cert_" + sessionID] as List<vw_CallSheet>;
            if (sheets != null)
            {
                if(sheets != null)
                {
                    using(NorbetraWebDataContext context = new NorbetraWebDataContext())
                    {
                        // LINQ to SQL sends the Contains check to the database as an IN list;
                        // requested UIDs with no matching row are skipped without error.
                        List<vw_CallSheet> result = context.vw_CallSheets.Where(callsheet => callsheets.Contains(callsheet.nCallSheetUID)).ToList();
                        
                        foreach(var callsheet in result)
                        {
                            // Deduplicates by UID, so adding a call sheet that is already in the
                            // batch keeps a single copy.
                            if(!sheets.Any(w=> w.nCallSheetUID == callsheet.nCallSheetUID))
                            {
                                sheets.Add(callsheet);
                            }
                            
                        }
                        
                        this.Session["batch_cert_" + sessionID] = sheets;
                    }
                }
            }
        }
        
        [HttpPost]
        public void RemoveCallSheets(decimal sessionID, decimal[] callsheets)
        {
            List<vw_CallSheet> sheets = this.Session["batch_cert_" + sessionID] as List<vw_CallSheet>;
            if(sheets != null && callsheets != null)
            {
                // UIDs that are not in the batch are ignored; a missing batch or a null array
                // leaves the session untouched.
                sheets.RemoveAll(w => callsheets.Contains(w.nCallSheetUID));
                this.Session["batch_cert_" + sessionID] = sheets;
            }
        }
        
        public ActionResult Manage(decimal sessionID)
        {
            List<vw_CallSheet> sheets = this.Session["batch_cert_" + sessionID] as List<vw_CallSheet>;
            if(sheets == null)
            {
                // An unknown or expired batch yields a null result instead of a view.
                return null;
            }
        
            // The view gets its own copy of the list, so later edits to the session list do not
            // change the model it was given.
            List<vw_CallSheet> resultant = new List<vw_CallSheet>(sheets);
            
            // The view needs the batch id to post further add, remove and print requests back to
            // the same session list.
            this.ViewBag.SessionID = sessionID;
            
            return View(resultant);
        }
        
        [HttpPost]
        public JsonResult PrintData(decimal sessionID, int nReportType, int nOutputType, string printType)
        {
            List<vw_CallSheet> sheets = this.Session["batch_cert_" + sessionID] as List<vw_CallSheet>;
            if(sheets != null)
            {
                int month = DateTime.Now.Month;
                // Builds a year-month stamp with a zero-padded month, so month 3 becomes "03". The
                // stamp is used in every file name below.
                string cDate = DateTime.Now.Year + "-" + (month < 10 ? "0" + month : month.ToString() );
                
                List<PrintCertBatchFile> files = new List<PrintCertBatchFile>();
                List<Address> addresses = new List<Address>();
                
                // Passed by ref into every address lookup, so each call sees the value left by the
                // one before.
                int nOtherID = 0;
                
                // The first pass gathers facility addresses before any report is rendered, so each
                // report then looks up its Lab and Owner text in memory.
                foreach (var callsheet in sheets)
                {
                     if(!addresses.Any(w=>w.nFacilityUID == callsheet.nFacilityUID))
                     {
                         Address address = Address.GetAddressObject(callsheet.nFacilityUID, ref nOtherID, "shipping");
                         if (address != null)
                         {
                             addresses.Add(address);
                         }
                     }
                     // The working facility's address is added without checking the list first;
                     // the later lookups take the first match, so a repeated entry does not change
                     // the result.
                     if (callsheet.nWorkingFacilityUID != null)
                     {
                         Address address = Address.GetAddressObject(callsheet.nWorkingFacilityUID.Value, ref nOtherID, "shipping");
                         if (address != null)
                         {
                             addresses.Add(address);
                         }
                     }
                }
                
                foreach (var callsheet in sheets)
                {
                    if (callsheet != null)
                    {
                        string cReport = "";
                        // 1 selects a certificate, 2 a sticker and 3 a work order report. Any
                        // other value leaves cReport empty, and that call sheet is skipped below.
                        switch (nReportType)
                        {
                            case 1:
                                // Certificate precedence: the call sheet's own format, then its
                                // procedure default's format, then the "Cert - Standard" system
                                // default, but the last only when lISOCert is 0. In other cases
                                // cReport stays empty.
                                if(!string.IsNullOrEmpty(callsheet.cCertFormat))
                                {
                                    cReport = callsheet.cCertFormat;
                                }
                                else if(callsheet.nTypeProcedureDefaultUID != null)
                                {
                                     bravator.Models.TypeProcedureDefault procedureDefault = bravator.Models.TypeProcedureDefault.Retrieve(callsheet.nTypeProcedureDefaultUID.Value);
                                     if (procedureDefault != null && procedureDefault.cCertFormat != null && procedureDefault.cCertFormat.Length > 0)                                      
                                     {
                                        cReport = procedureDefault.cCertFormat;
                                     }
                                     else if(callsheet.lISOCert == 0)
                                     {
                                        cReport = SystemDefault.GetValue("Cert - Standard", "CalCert.rpt");
                                     }
                                }                             
                                else if(callsheet.lISOCert == 0)
                                {
                                    cReport = SystemDefault.GetValue("Cert - Standard", "CalCert.rpt");
                                }                               
                                break;
                            case 2:
                                if(callsheet.cStickerType != null && callsheet.cStickerType.Length > 0)
                                {
                                    cReport = callsheet.cStickerType;
                                }
                                else
                                {
                                    cReport = "CalSticker.rpt";
                                }
                                break;
                            case 3:
                                cReport = SystemDefault.GetValue("Work Order Report", "Worksheet_UID.rpt");
                                break;
                        }
                        
                        // Normalises the extension: "MyCert" becomes "MyCert.rpt", while an empty
                        // name becomes just ".rpt".
                        if(!cReport.EndsWith(".rpt"))
                        {
                            cReport += ".rpt";
                        }
                        // A bare ".rpt" means no report was chosen, so the call sheet produces no
                        // file.
                        if (cReport != ".rpt")
                        {
                            IReportDocument document = CrystalHelper.GetDocument(cReport, true);
                            Dictionary<string, object> dict = new Dictionary<string, object>();
                            // These are the parameters passed to the report: the call sheet UID,
                            // the WebReport flag set to 1, and the two address strings.
                            dict.Add("nCallSheetUID", callsheet.nCallSheetUID);
                            dict.Add("WebReport", 1);
                            // A null working facility matches no address, so Lab becomes "N/A".
                            Address address = addresses.Where(w => w.nFacilityUID == callsheet.nWorkingFacilityUID).FirstOrDefault();
                            if (address != null)
                            {
                                dict.Add("Lab", address.ToAddressString() ?? "");
                            }
                            else
                            {
                                dict.Add("Lab", "N/A");
                            }
                            address = addresses.Where(w => w.nFacilityUID == callsheet.nFacilityUID).FirstOrDefault();
                            if (address != null)
                            {
                                dict.Add("Owner", address.ToAddressString() ?? "");
                            }
                            else
                            {
                                dict.Add("Owner", "N/A");
                            }

                            byte[] bytes;
                            // The "Export" print type renders through the Excel path; every other
                            // value uses ReportToBytes.
                            if(printType == "Export")
                            {
                                bytes = CrystalHelper.ReportToBytesForExcel(document, dict);
                            }
                            else
                            {
                                bytes = CrystalHelper.ReportToBytes(document, dict);
                            }
                            
                            // A null render is handed to Logger.LogAndThrow with a localized
                            // message instead of being added as an empty file.
                            if (bytes == null)
                            {
                                Logger.LogAndThrow(L.__("CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG"), null);
                            }
                            
                            bravator.Models.Asset asset = bravator.Models.Asset.Retrieve(callsheet.nAssetUID);
                            
                            // Files are named by asset ID plus the year-month stamp, so two call
                            // sheets for the same asset get the same name; the zip branch handles
                            // that.
                            files.Add(new PrintCertBatchFile() {FileData = bytes, FileName = asset.cID + "_" + cDate  });
                        }
                    }
                }
                
                byte[] result = null;
                // For an nOutputType other than 1 or 2 nothing is stored, and id 0 is still
                // returned as a success.
                long id = 0;
                switch (nOutputType)
                {
                    case 1:
                        iTextSharp.text.Document doc = new iTextSharp.text.Document();

                        MemoryStream pdfData = new MemoryStream();
                        // PdfCopy writes into pdfData and copies whole imported pages without
                        // re-rendering them.
                        iTextSharp.text.pdf.PdfCopy copy = new iTextSharp.text.pdf.PdfCopy(doc, pdfData);

                        doc.Open();

                        foreach (PrintCertBatchFile bytes in files)
                        {
                            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(bytes.FileData);
                            int numberOfPages = reader.NumberOfPages;

                            // iTextSharp page numbers start at 1; the pre-increment visits pages 1
                            // through numberOfPages.
                            for (int page = 0; page < numberOfPages; )
                            {
                                copy.AddPage(copy.GetImportedPage(reader, ++page));
                            }

                            // Releases the reader's data held by the copy once all of its pages
                            // have been added.
                            copy.FreeReader(reader);
                        }

                        // Closing writes the final PDF structure into pdfData, so ToArray must
                        // come after it.
                        doc.Close();

                        result = pdfData.ToArray();
                        id = FileManager.AddFile(cDate + ".pdf", result, "application/pdf");
                        break;
                    case 2:
                        using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile())
                        {
                            // Counts how often each name has been seen. For three files named X,
                            // the zip entries are X, X_1 and X_2; the first keeps its plain name
                            // because its counter is still 0.
                            Dictionary<string, int> duplicateCounter = new Dictionary<string, int>();
                            foreach (var bytes in files)
                            {
                                string name = bytes.FileName;
                                if(duplicateCounter.ContainsKey(name))
                                {
                                    name += "_" + duplicateCounter[bytes.FileName];
                                }
                                else
                                {
                                    duplicateCounter.Add(bytes.FileName, 0);
                                }
                                
                                duplicateCounter[bytes.FileName]++;
                                
                                // The extension follows the print type chosen during rendering:
                                // .xls for Export, .pdf otherwise.
                                if (printType == "Export")
                                {
                                    zipFile.AddEntry(name + ".xls", bytes.FileData);
                                }
                                else
                                {
                                    zipFile.AddEntry(name + ".pdf", bytes.FileData);
                                }
                            }

                            MemoryStream outputStream = new MemoryStream();
                            // The archive is written to memory and stored through FileManager.
                            // Only the stored file id goes back to the client.
                            zipFile.Save(outputStream);
                            result = outputStream.ToArray();
                            if (printType == "Export")
                            {
                                id = FileManager.AddFile("Batch Report(Excel) " + cDate + ".zip", result, "application/zip");
                            }
                            else
                            {
                                id = FileManager.AddFile("Batch Report " + cDate + ".zip", result, "application/zip");
                            }
                        }
                        
                        break;
                }
                
                // The client gets the FileManager id as a string, not the file bytes.
                return Json(new SimpleAjaxResult(true, id.ToString()));
            }
            // A missing batch returns a null result instead of a JSON error object.
            return null;
        }
        
        
        [HttpPost]
        public JsonResult RetrieveCallSheets(decimal[] callsheets)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                IQueryable<vw_CallSheet> cals = context.vw_CallSheets.Where(callsheet => callsheets.Contains(callsheet.nCallSheetUID));
                // ToList runs the query while the data context is still open; serialising the
                // IQueryable after the using block would need a disposed context.
                return Json(new { data = cals.ToList() });
            }
        }
    }
}
