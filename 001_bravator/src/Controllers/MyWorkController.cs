/*
 * Serves a technician's work pages: a labor grid limited to a date range, a call sheet grid, and
 * PDF or spreadsheet reports of either. Grid actions pass a command name, paging settings and a
 * positional parameter array to HtmlGridHelper.RenderGrid and return the store data as a JSON
 * string. RenderReport maps its context to the same commands and hands the report to
 * CrystalHelper, which writes it to the response.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MetTeamShared;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using System.Data.Linq;
using bravator.Models;


namespace bravator.Controllers
{
	[System.Data.Linq.Mapping.Table( Name = "MyWorks" )]
	public class MyWorkController : ControllerBase
	{
		//
		// GET: /MyWork/
		public ActionResult Index()
		{
			// Answers with a permanent redirect, so browsers may cache the move to List.
			return RedirectToActionPermanent( "List" );
		}

		public ActionResult Edit( decimal id = 0 )
		{
			// The id argument is not read; a new call sheet is always built with the signed-in
			// user as technician.
			CallSheet model = new CallSheet();
			model.nTechnicianUID = NorbetraUser.CurrentUser.nUserUID;
			return View( model );
		}

		/// <summary>
		/// Render Work Grid.
		/// </summary>
		/// <param name="nUserUID">Technician uid.</param>
		/// <param name="tStartDate">Start date.</param>
		/// <param name="tEndDate">End date.</param>
		/// <returns></returns>
		[HttpPost]
		public string RetrieveWorkGrid( decimal nUserUID, DateTime tStartDate, DateTime tEndDate )
		{
			// Both dates become UTC before the order check and before they are used as filter
			// values; equal dates pass.
			tStartDate = tStartDate.ToUniversalTime();
			tEndDate = tEndDate.ToUniversalTime();
			if( tStartDate.Subtract( tEndDate ).Ticks > 0 )
			{
				// The error goes back through the same string result as grid data, so the client
				// must tell the two shapes apart.
				return new SimpleAjaxResult( false, L.__( "THE_END_DATE_MUST_BE_AFTER_THE_START_DATE" ) ).ToJSON();
			}

			return getWorkGrid( nUserUID, tStartDate, tEndDate ).Store.Data.ToJSON();
		}

		/// <summary>
		/// Render Call Sheet Grid.
		/// </summary>
		/// <param name="nUserUID">Technician uid.</param>
		/// <returns></returns>
		[HttpPost]
		public string RetrieveCallSheetGrid( decimal nUserUID )
		{
			var nDateOffset = 1500000;
			var cmd = "FillTechCallsheets";
			var parameters1 = new SelectParams( nDateOffset, false );
			var nTechnicianUID = nUserUID;
			// The technician UID fills the first slot here but the second slot for the labor grid;
			// each command expects its own order.
			var parameters = new string[] { nTechnicianUID.ToString(), "" };
			var data = HtmlGridHelper.RenderGrid( cmd, null, parameters1, parameters );
			return data.Store.Data.ToJSON();
		}

		public void RenderReport( decimal nUserUID, DateTime tStartDate, DateTime tEndDate, string context, string reportName, float utcOffsetInHours, System.Collections.Generic.Dictionary<string, string> parameters = null )
		{
			// set for reports.
			System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
			var ctrCrystal = new CrystalController();
			IReportDocument rptHtml = null;
			string cDefaultFileName = "";
			string reportType = string.Empty;

			if( Request.QueryString["reportType"] != null )
				reportType = Request.QueryString["reportType"].ToString();

			// Client-local dates are shifted by the given offset, e.g. 09:00 with +2 becomes
			// 07:00, and are marked UTC.
			tStartDate = DateTime.SpecifyKind( tStartDate.AddHours( -utcOffsetInHours ), DateTimeKind.Utc );
			tEndDate = DateTime.SpecifyKind( tEndDate.AddHours( -utcOffsetInHours ), DateTimeKind.Utc );

			// Contexts are matched case-sensitively; one that matches no case reaches the render
			// call with rptHtml still null.
			switch( context )
			{
				case "FillgrdLabor":
					DataFilter[] ArrSearchData = new DataFilter[]
					{
						new DataFilter(){ Column="tStartTime", Operation=">", Value=tStartDate.ToString()},
						new DataFilter(){ Column="tStartTime", Operation="<", Value=tEndDate.ToString()}
					};
					// A reportType of "Export" selects an .xls name; any other value, or none,
					// selects .pdf.
					if( reportType == "Export" )
					{
						cDefaultFileName = "Labor.xls";
					}
					else
					{
						cDefaultFileName = "Labor.pdf";
					}

					// The filter dates were already formatted in the user's culture; only the
					// rendering runs under the default culture.
					System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
					rptHtml = ctrCrystal.RenderSQLReport( reportName, context, new string[] { "", nUserUID.ToEnString() }, parameters, cDefaultFileName, false, Response, ArrSearchData );
					break;
				case "FillTechCallSheets":
					if( reportType == "Export" )
					{
						cDefaultFileName = "MyWork.xls";
					}
					else
					{
						cDefaultFileName = "MyWork.pdf";
					}
					// Call sheet reports take no date filters.
					rptHtml = ctrCrystal.RenderSQLReport( reportName, context, new string[] { nUserUID.ToEnString(), "" }, parameters, cDefaultFileName, false, Response );
					break;
			}

			// write the report to the Response
			CrystalHelper.RenderToOutputStream(
				System.Web.HttpContext.Current.Response,
				rptHtml,
				reportType,
				false
			);
		}

		private ExtGridPanel getWorkGrid( decimal nUserUID, DateTime tStartDate, DateTime tEndDate )
		{
			// the start date must not be after the end date
			var spanDate = tStartDate.Subtract( tEndDate );
			// A start after the end returns null instead of a grid.
			if( spanDate.Ticks > 0 )
			{
				return null;
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
			var strsJson = new DataFilter[]
			{
				new DataFilter(){ Column="tStartTime", Operation=">", Value=tStartDate.ToString()},
				new DataFilter(){ Column="tStartTime", Operation="<", Value=tEndDate.ToString()}
			};

			// The filters go to RenderGrid as indented JSON, with null members left out.
			var searchJson = Newtonsoft.Json.JsonConvert.SerializeObject( strsJson, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore } );

			// The date strings keep the user's culture, since they were built before this switch.
			System.Threading.Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
			var cmd = "FillgrdLabor";
			var parameters1 = new SelectParams( 1500000, false );
			var nTechnicianUID = nUserUID;
			var parameters = new string[] { "", nTechnicianUID.ToString() };
			
			var _grid = HtmlGridHelper.RenderGrid( cmd, searchJson, parameters1, parameters );
			return _grid;
		}
	}
}
