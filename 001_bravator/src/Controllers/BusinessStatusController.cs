/*
 * Serves the business status screen: Edit opens its view for the user's active facility,
 * GenerateGridData returns grid rows for one of four tabs as JSON, and the two print actions
 * render reports. PrintCombinedReport renders two SQL reports through CrystalController, merges
 * their pages into one PDF in memory with iTextSharp, and writes the bytes straight to the
 * response. PrintReport renders one shaped report and passes it to CrystalHelper along with the
 * reportType query value. Filters arrive as DataFilter data, which Json.NET serializes or
 * deserializes before they reach the grid and report helpers.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Helpers;
using System.IO;
using iTextSharp.text.pdf;
using MetTeamShared;


using System.Web;
using System.Data;
using System.Linq;
using System.Security;

using System.Linq.Expressions;

using Newtonsoft.Json.Linq;

using System.Data.Linq;
using System.Data.Linq.Mapping;


using iTextSharp.text;


namespace bravator.Controllers
{
	[System.Data.Linq.Mapping.Table(Name = "BusinessStatuss")]
	public class BusinessStatusController : ControllerBase
	{
		public ActionResult Edit()
		{
			// The new model only carries the facility the view starts on; nothing is saved here.
			var m = new BusinessStatus()
			{
				nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility
			};

			return View(m);
		}

		public ActionResult PrintCombinedReport(Dictionary<string,string> parameters, String filter, Decimal? nFacilityUID, 
			bool lIncludeChildren,Decimal? nDepartmentUID, 
			string cArea, Decimal? nTypeUID, Decimal? nWorkingFacilityUID)
		{
			// value filter
			string tagmapTechProdReport = SystemDefault.GetValue("BusinessFacilityProd","");
			// Both report names come from system defaults and fall back to an empty name when no
			// default is set.
			string tagmapEquipUtilReport= SystemDefault.GetValue("BusinessTechProd", "");

			// filter must be a JSON array of DataFilter objects, and only the shaped report below
			// uses the result.
			DataFilter[] filters = JsonConvert.DeserializeObject<DataFilter[]>(filter);

			// The report controller renders into this request's response.
			CrystalController controller = new CrystalController { ControllerContext = ControllerContext };
			var reports = new List<IReportDocument>();

			// Builds one comma-separated argument string in a fixed order: start, end, facility,
			// include-children flag, department, area, type, working facility. Text values are
			// wrapped in single quotes with inner quotes doubled, null numbers become the word
			// null, and the flag becomes 1 or 0. For example, facility 5, children false and area
			// A'B give ...,5,0,...,'A''B',... The Start and End keys must exist, because the
			// dictionary indexer throws for a missing key and ?? only covers a null value.
			string LabProdParameters="";
			LabProdParameters += "'" + (parameters["Start"] ?? "").Replace("'", "''") + "',";
			LabProdParameters += "'" + (parameters["End"] ?? "").Replace("'", "''") + "',";
			LabProdParameters += (nFacilityUID!=null) ? nFacilityUID.Value.ToString() + "," : "null,";
			LabProdParameters += (lIncludeChildren) ? "1," : "0,";
			LabProdParameters += (nDepartmentUID!=null) ? nDepartmentUID.Value.ToString() + "," : "null,";
			LabProdParameters += "'" + (cArea ?? "").Replace("'", "''") + "',";
			LabProdParameters += (nTypeUID!=null) ? nTypeUID.Value.ToString() + "," : "null,";
			LabProdParameters += (nWorkingFacilityUID!=null) ? nWorkingFacilityUID.Value.ToString()  : "null";

			
			IReportDocument tagMapEquipUtilization = controller.RenderShapedSQLReport(tagmapEquipUtilReport,
						"FillgrdTechProd-Band0",
						"FillgrdTechProd-Band1", parameters, new string[] { "" },
						new string[] { "" }, filters, "report", false, null);

			IReportDocument  labProdRpt =
				controller.RenderSQLReport(tagmapTechProdReport,
						 "FillgrdLabProductivity",
							new string[] { LabProdParameters },
							 parameters);

			
			// The order of this list sets page order in the merged PDF: the tech productivity
			// pages come first, then the lab productivity pages.
			reports.Add(tagMapEquipUtilization);
			reports.Add(labProdRpt);

			int pageOfCurrentReaderPDF;
		
			Document doc = new Document(); 
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			
			try
			{

				// The document opens once its writer listens, so that the writer opens with it.
				PdfWriter writer = PdfWriter.GetInstance(doc, memoryStream); 

				doc.Open();
				PdfContentByte cb = writer.DirectContent;

				foreach (var report in reports)
				{
					System.IO.Stream reportStream = report.Render();

					PdfReader reader = new PdfReader(reportStream);
					int n = reader.NumberOfPages;
					// Each source page is imported and drawn at the origin of a fresh page of the
					// document's default size, so it is not rescaled.
					for (pageOfCurrentReaderPDF = 1; pageOfCurrentReaderPDF <= n; pageOfCurrentReaderPDF++)
					{
						doc.NewPage();
						PdfImportedPage page = writer.GetImportedPage(reader, pageOfCurrentReaderPDF);
						cb.AddTemplate(page, 0, 0);
					}
				}

				writer.Close();

				doc.Close();

				// ToArray still returns a MemoryStream's contents after the stream has been
				// closed, so the bytes are read once the PDF is finished.
				Byte[] bytes = memoryStream.ToArray();
				Response.ContentType = "application/pdf";
				Response.AddHeader("Content-Length", bytes.Length.ToString());
				Response.BinaryWrite(bytes);
				// CompleteRequest makes ASP.NET skip the remaining pipeline steps, so the response
				// ends with the PDF bytes, and the null return then produces no further output.
				HttpContext.ApplicationInstance.CompleteRequest();

			}
			catch (Exception ex)
			{
				// A failure while rendering, merging or sending is logged, and the exception that
				// Logger.LogAndThrow returns is thrown with a localized message.
				throw Logger.LogAndThrow(L.__("ERROR_WHILE_MERGING_REPORTS_MSG"), ex);
			}

			return null;
		}

		[HttpPost]
		public JsonResult GenerateGridData(DataFilter[] filters, Int32 tabIndex)
		{
			// convert to json
			string data = "";
			if (filters != null && filters.Length > 0)
			{
				// Null values are left out of the JSON, so only the filter fields that are set
				// reach the grid helper.
				data = JsonConvert.SerializeObject(filters, Formatting.Indented, new JsonSerializerSettings()
					{
						NullValueHandling = NullValueHandling.Ignore
					});
			}

			// tabIndex picks the grids: tab 0 returns two data sets, and tabs 1 to 3 return one
			// each.
			switch (tabIndex)
			{
				case 0:
					var wipgrid = HtmlGridHelper.RenderGrid("CallSheetTypes", data, null, new string[] { "" });
					var callsheetstypegrid = HtmlGridHelper.RenderGrid("FillgrdWIP-Band0", data, null, new string[] { "" });
					return Json(new
					{
						wipsheettype = wipgrid.Store.Data,
						wipsheetdata = callsheetstypegrid.Store.Data,

					});

				case 1:
					var forecastsheetgrid = HtmlGridHelper.RenderGrid("FillgrdForecast-Band0", data, null, new string[] { "", "" });
					return Json(new
					{
						forecastsheetdata = forecastsheetgrid.Store.Data,
					});

				case 2:
					var completedsheetgrid = HtmlGridHelper.RenderGrid("FillgrdCompleted-Band0", data, null, new string[] { "", "" });
					return Json(new
					{
						completedsheetdata = completedsheetgrid.Store.Data,
					});

				case 3:
					var techproductivitygrid = HtmlGridHelper.RenderGrid("FillgrdTechProd-Band0", data, null, new string[] { "", "" });
					return Json(new
					{
						techproductivity = techproductivitygrid.Store.Data,
					});
			}

			// Reached only for a tabIndex outside 0 to 3.
			return null;
		}

		[HttpGet]
		public void PrintReport(string reportName, 
			string band0, string band1, Dictionary<string,string> parameters, 
			string jsonFilter = null ) 
		{
			List<DataFilter> filter = new List<DataFilter>();
			// jsonFilter holds DataFilter objects without the enclosing brackets, which are added
			// here. A null jsonFilter becomes [] and leaves the list empty.
			var convertedFilter = JsonConvert.DeserializeObject<DataFilter[]>("[" + jsonFilter + "]");
			filter.AddRange(convertedFilter);

			var reportType = string.Empty;

			// reportType stays empty when the query string lacks it and is handed to CrystalHelper
			// along with the report.
			if (Request.QueryString["reportType"] != null)
			{
				reportType = Request.QueryString["reportType"].ToString();
			}			
			
			// render the report stream
			CrystalController controller = new CrystalController();

            // Unlike the combined print, this call receives the response, and the finished report
            // is then written to the current response by CrystalHelper.
            IReportDocument report = controller.RenderShapedSQLReport(reportName, 
				band0, band1 , parameters, null, null,
				filter.ToArray(), null, false, Response);

			
			CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, report, reportType);
		}
	}
}
