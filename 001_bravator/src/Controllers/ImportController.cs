/*
 * Provides the web endpoints for importing delimited data files. They cover editing import setups
 * and definitions, uploading sample and data files, starting an import on a background task,
 * polling and cancelling it, and rolling its records back. A running import is shared between
 * requests through application state under two keys built from the import id: "nImportUID_<id>"
 * for the progress object and "<id>_helper" for the helper. RunImport stores the helper;
 * GetCurrentState and CancelImport read and remove these entries. Several actions build their JSON
 * as hand-assembled strings. The tableValues array filled by the constructor drives the table
 * lookups in GetModelList and GetTableValues.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Caching;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.IO;
using System.Data.SqlClient;
using System.Data;

using System.Text;
using System.Security.Principal;
using System.Globalization;
using System.Threading;

using bravator.Helpers;
using bravator.Models;
using bravator.Json;
using bravator.Localization;

namespace bravator.Controllers
{
	/// <summary>
	/// Most actions return either a JsonResult or a JSON string built by hand, read by client-side
	/// grids, trees and forms.
	/// </summary>
	public class ImportController : AsyncController
	{
		/// <summary>
		/// Table lookup metadata with one row per table: column 0 is the table name, column 1 the
		/// display expression and column 2 the id column. It is filled by each controller
		/// instance's constructor and read only by GetModelList and GetTableValues.
		/// </summary>
		private string[,] tableValues;
		
				
		/// <summary>
		/// Fills the ten-row lookup array. Row 6 shows that column 1 is an SQL expression placed
		/// into a SELECT list, so it may combine several columns rather than name just one.
		/// </summary>
		public ImportController()
		{
			// Structure of the table values readers. <The name of the table to connect to >, <The name of the field that contains the displayed value > , <The name of the field that contains the id of the display value
			string[,] tableValuesReaders = new string[10, 3];
			
			tableValuesReaders[0, 0] = "CallSheets";
			tableValuesReaders[0, 1] = "cCallSheetNumber";
			tableValuesReaders[0, 2] = "nCallSheetUID";
			
			tableValuesReaders[1, 0] = "Assets";
			tableValuesReaders[1, 1] = "cID";
			tableValuesReaders[1, 2] = "nAssetUID";
			
			tableValuesReaders[2, 0] = "Facilities";
			tableValuesReaders[2, 1] = "cFacilityName";
			tableValuesReaders[2, 2] = "nFacilityUID";
			
			tableValuesReaders[3, 0] = "Users";
			tableValuesReaders[3, 1] = "cUserName";
			tableValuesReaders[3, 2] = "nUserUID";
			
			tableValuesReaders[4, 0] = "Category";
			tableValuesReaders[4, 1] = "cDescription";
			tableValuesReaders[4, 2] = "nCategoryUID";
			
			tableValuesReaders[5, 0] = "SubCategory";
			tableValuesReaders[5, 1] = "cDescription";
			tableValuesReaders[5, 2] = "nSubCategoryUID";
			
			tableValuesReaders[6, 0] = "Contacts";
			// Joins first and last name with a space in SQL. GetTableValues uses this expression
			// as the [name] column.
			tableValuesReaders[6, 1] = "cFirstName + ' ' + cLastName";
			tableValuesReaders[6, 2] = "nContactUID";


			tableValuesReaders[7, 0] = "Parts";
			tableValuesReaders[7, 1] = "cDescription";
			tableValuesReaders[7, 2] = "nPartUID";
			
			
			tableValuesReaders[8, 0] = "Procedures";
			tableValuesReaders[8, 1] = "cProcedureName";
			tableValuesReaders[8, 2] = "nProcedureUID";
			
			tableValuesReaders[9, 0] = "Types";
			tableValuesReaders[9, 1] = "cDescription";
			tableValuesReaders[9, 2] = "nTypeUID";




			this.tableValues = tableValuesReaders;
		}
		
		/// <summary>
		/// Name/value pair serialised into the JSON lists returned by GetModelList, GetFieldList
		/// and GetTableValues.
		/// </summary>
		internal class formField
		{
		    public string name { get; set; }
		    public string value { get; set; }
		}
		
		internal class column
		{
		    public string[] fields { get; set; }
		    public List<object> data = new List<object>();
		}
		
		#region Import functions

		/// <summary>
		/// Because we can't use websockets, the next best thing is to
		/// long poll to see how imports are doing
		/// </summary>
		public JsonResult GetCurrentState(decimal nImportUID)
		{
			// Progress is keyed by the prefix plus the id, so id 42 reads "nImportUID_42". When
			// there is no entry, the action returns null to the poller.
			object theStateObj = HttpContext.Application["nImportUID_" + nImportUID];
			
			if (theStateObj == null)
			{
				return null;
			}

			ImportState state = theStateObj as ImportState;

			// At 100 percent, both the progress entry and the helper stored by RunImport are
			// removed. This poll still returns the final state, but a later poll for the same id
			// gets null.
			if (state.percentage == 100)
			{
			    HttpContext.Application.Remove("nImportUID_" + nImportUID);
			    HttpContext.Application.Remove(nImportUID + "_helper");
			}
			
			if (state == null)
			{
				return null;
			}
			
			return Json(state);
		}

		public ActionResult Create()
		{
			// A new import is edited as id 0, which EditImport treats as a blank Import.
			return RedirectToAction("Edit", new { id = 0 });
		}

		[HttpGet]
		public ActionResult Edit(decimal id)
		{
			return RedirectToAction("EditImport", new { id = id });
		}

		[HttpGet]
		public ActionResult EditImport(decimal id)
		{
            // Id 0, or an id that Import.Retrieve cannot find, both yield a new empty Import for
            // the view.
            Import import = (id != 0) ? Import.Retrieve(id) ?? new Import() : new Import();

			return View(import);
		}

		[HttpPost]
		public JsonResult VerifyImportDataDirectorySet()
		{
		    using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
		    {
                // Succeeds only when a directory is configured and also exists on disk. The
                // message is empty in both outcomes.
                string importDataDirectory = ImportHelper.FindDataDirectory(dc);

				return Json(new SimpleAjaxResult(importDataDirectory != null && Directory.Exists(importDataDirectory), ""));
			}
		}

		[HttpPost]
		public JsonResult VerifyImportFilesDirectorySet()
		{
		    using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
		    {
                // Same test as VerifyImportDataDirectorySet, applied to the files directory.
                string importDataDirectory = ImportHelper.FindFilesDirectory(dc);

				return Json(new SimpleAjaxResult(importDataDirectory != null && Directory.Exists(importDataDirectory), ""));
			}
		}

		[HttpPost]
		public JsonResult VerifyImportFile(string filename)
		{
			// Any backslash past the first character refuses the name. For example, "a\b.txt"
			// gives index 1 and is rejected.
			int ind = filename.IndexOf('\\');
			if (ind > 0)
			{
				return Json(new SimpleAjaxResult(false, L.__("INVALID_FILE_NAME_DETECTED")));
			}

            // The directory setting falls back to an empty string here. A trailing backslash is
            // ensured before the name is appended, so "Imports" plus "data.txt" gives
            // "Imports\data.txt".
            string dataDirectory = SystemDefaultHelper.GetValue("Import - Data Directory", "");

			if (!dataDirectory.EndsWith("\\"))
			{
				dataDirectory += "\\";
			}

			dataDirectory += filename;

			// An existing file is returned as a failure carrying a warning text, so the client can
			// warn the user before RunImportUpload replaces that file.
			if (System.IO.File.Exists(dataDirectory))
			{
				return Json(new SimpleAjaxResult(false, L.__("THIS_FILE_ALREADY_EXISTS_CONTINUING_PROCESS_WILL")));
			}

			return Json(new SimpleAjaxResult(true, ""));
		}

		[HttpPost]
        public void RunImportUpload(HttpPostedFileWrapper iFile)
        {
            // The reader detects the encoding from a byte-order mark. After ReadToEnd,
            // CurrentEncoding holds the detected encoding, which is reused below so the saved copy
            // keeps it.
            using (StreamReader sr = new StreamReader(iFile.InputStream, true))
            {
                string str = sr.ReadToEnd();

                if (str.Length > 0)
                {
                    string dataDirectory = SystemDefaultHelper.GetValue("Import - Data Directory", null);

                    if (!dataDirectory.EndsWith("\\"))
                    {
                        dataDirectory += "\\";
                    }

                    if (!Directory.Exists(dataDirectory))
                    {
                        Directory.CreateDirectory(dataDirectory);
                    }

                    // FileInfo.Name keeps only the last path segment of the posted file name, so
                    // the file lands directly in the data directory.
                    FileInfo f = new FileInfo(iFile.FileName);

                    // Append is false, so a file with the same name is overwritten. The str.Length
                    // argument is only the writer's buffer size.
                    using (StreamWriter sw = new StreamWriter(dataDirectory + f.Name, false, sr.CurrentEncoding, str.Length))
                    {
                        sw.Write(str);
                    }

                }
                else
                {
                    // An empty upload throws instead of reaching the success body below.
                    throw new ApplicationException(L.__("DATA_FILE_IS_EMPTY"));
                }
            }

            // The action returns void, so the success JSON is written to the response by hand and
            // the response is ended.
            Response.Write("{ \"success\": true, \"message\": \"\" }");
            Response.End();
        }

		[HttpPost]
		public JsonResult CancelImport(decimal nImportUID)
		{
			// Looks up the helper that RunImport stored under "<id>_helper" and asks it to stop.
			// The entry is then removed, so GetCurrentState can no longer clear it.
			var helper = (ImportHelper)HttpContext.Application[nImportUID + "_helper"];
			helper.CancelImport();

			HttpContext.Application.Remove(nImportUID + "_helper");

			return Json(new SimpleAjaxResult(true, ""));
		}

		[HttpPost]
        public string RunImport(bool lDoUpdate, float utcOffsetInHours, FormCollection submitted)
        {
            //EXPLAIN: Run Import as asynchronous thread without SessionState to give user idle mode
            
            Response.Clear();
            // The response type is set to JSON because the returned string is itself a serialised
            // SimpleAjaxResult.
            Response.ContentType = "application/json";
            
            Import import = new Import();
            // UpdateModel binds the posted form onto a fresh Import and throws if binding fails.
            // ModelState.IsValid then decides whether anything is inserted.
            UpdateModel(import, submitted);
            
            if (ModelState.IsValid)
            {
                // The context, user, culture and application state are captured on the request
                // thread. The background task cannot read HttpContext.Current on its own thread.
                HttpContext httpsession = System.Web.HttpContext.Current;
                ControllerContext context = ControllerContext;

                // The Import row is inserted first so that its id can key the helper in
                // application state and be returned to the client.
                decimal nImportUID = import.Insert();

                NorbetraUser theUser = NorbetraUser.CurrentUser;
                var helper = new ImportHelper(utcOffsetInHours);
                // The helper is stored before the task starts, so CancelImport can find it as soon
                // as the client holds the id.
                System.Web.HttpContext.Current.Application[nImportUID + "_helper"] = helper;

                CultureInfo userCulture = LocalizationService.GetUserCulture();
                HttpApplicationState appState = System.Web.HttpContext.Current.Application;

                // Run the import operations over another task and don't wait for it to end
                Task.Factory.StartNew((obj) =>
                {
                    ImportThreadObject theOb = obj as ImportThreadObject;
                    Thread.CurrentPrincipal = new PrincipalWrapper(theOb.user, userCulture, appState);

                    var _helper = theOb.helper;
                    _helper.RunImport(nImportUID, true, httpsession, lDoUpdate);
                }, new ImportThreadObject { user = theUser, helper = helper });

                // The message carries the new import id as text. The client passes it to
                // GetCurrentState, CancelImport and RollBack.
                return (new SimpleAjaxResult(true, nImportUID.ToEnString())).ToJSON();
            }
            else
            {
                return new SimpleAjaxResult(false, L.__("THERE_WAS_VALIDATION_ERROR_FAILED_TO_PROCESS_REQUEST")).ToJSON();
            }
        }

		#endregion

		#region Import definition/setup functions

		[AllowedModes(ModuleType.ALL)]
		public ActionResult DownloadDefFile(decimal nImportDefinitionUID)
		{
			string file = string.Empty;
			string result = string.Empty;
			// MakeDefFileContents returns the definition text and, through the out parameter, a
			// path whose last segment becomes the download file name.
			result = ImportHelper.MakeDefFileContents(nImportDefinitionUID, out file);

			string fileName = Path.GetFileName(file);
			byte[] fileData = getFileData(result);
			// The looked-up content type is not used; this download is always sent as
			// application/force-download.
			ImportController.getContentType(".txt");
			string contentType = "application/force-download";
			FileContentResult fcr = new FileContentResult(fileData.ToArray(), contentType);
			fcr.FileDownloadName = fileName;
			return fcr;
		}

        private byte[] getFileData(string data)
        {
            // Encoding.UTF8.GetBytes emits no byte-order mark, so the file starts directly with
            // the text.
            byte[] bytes = Encoding.UTF8.GetBytes(data);

            return bytes;
        }

		/// <summary>
		/// If the MIME lookup throws anything, the generic binary type is returned instead.
		/// </summary>
		private static string getContentType(string extension)
		{
			try
			{
				return MimeTypes.GetMIMEType(extension);
			}
			catch (Exception)
			{
				return "application/octet-stream";
			}
		}
		
		[HttpPost]
		public JsonResult DeleteImport(decimal id)
		{
			// A missing record returns a failure message. Otherwise the delete result code is
			// turned into an AJAX result by Helper.ProcessDeleteResult.
			var import = Import.Retrieve(id);

			if (import == null)
			{
				return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_SPECIFIED_PLEASE_TRY_AGAIN")));
			}

			var result = import.Delete();
			return Json(Helper.ProcessDeleteResult(result));
		}

		[HttpGet]
		public ActionResult EditImportSetup(decimal? id)
		{
			// A null id is passed to Retrieve as -1. Whenever Retrieve returns null, a new blank
			// ImportSetup is shown.
			ImportSetup importsetup = ImportSetup.Retrieve(id ?? -1) ?? new ImportSetup();

			return View(importsetup);
		}

		/// <summary>
		/// Reads an uploaded sample and aligns the definition's field rows with its columns, keyed
		/// by nOrder from 0. It then returns a preview grid for plain data files, or an empty
		/// message for definition files.
		/// </summary>
		[HttpPost]
        public string UploadSample(decimal nImportDefinitionUID, HttpPostedFileWrapper iFile)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                // Only active, undeleted fields of this definition take part in the matching
                // below.
                List<ImportDefinitionField> fields = dc.ImportDefinitionFields.Where(field => field.nImportDefinitionUID == nImportDefinitionUID && field.lActive != 0 && field.lDeleted == 0).ToList();

                using (StreamReader sr = new StreamReader(iFile.InputStream, true))
                {
                    string str = sr.ReadToEnd();
                    bool definitionFile = false;
                    // HandleDefFile reports through definitionFile whether the upload is a
                    // definition file. When it is, its headers carry table and field mappings and
                    // the data branch is skipped.
                    string[] headers = ImportHelper.HandleDefFile(str, out definitionFile);
                    string[] lines;
                    char separator;

                    if (!definitionFile)
                    {
                        // Quoted values are refused because the split below is a plain character
                        // split with no quote handling.
                        if (str.Contains("\""))
                        {
                            return new SimpleAjaxResult(false, L.__("DATA_FILE_CONTAINS_QUOTES_ERR")).ToJSON();
                        }

                        // Splitting on "\r" and "\n" separately with RemoveEmptyEntries handles
                        // CRLF, LF and CR line endings alike and drops blank lines.
                        lines = str.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                        if (lines.Length == 0)
                        {
                            // An empty sample returns an empty string rather than a JSON result.
                            return "";
                        }

                        //build a collection of all found field names
                        separator = ImportHelper.GetSeparator(lines[0]);

                        // The first line's parts become the column headers. For example, "a;b;c"
                        // with separator ';' gives three columns with orders 0, 1 and 2.
                        string[] parts = lines[0].Split(new char[] { separator });

                        headers = parts;
                    }
                    else
                    {
                        // Add the headers as a single line.
                        lines = new string[] { string.Join("|", headers) };
                        // A definition file becomes one pipe-joined header line, so the preview
                        // step has a line and a separator to use.
                        separator = '|';
                    }

                    for (int i = 0; i < headers.Length; i++)
                    {
                        // For column i, an existing field with nOrder i is reused. Otherwise a
                        // field is inserted: unmapped for data files, or mapped from the header
                        // for definition files.
                        var field = fields.FirstOrDefault(w => w.nOrder == i);

                        //check to see if this was already loaded
                        if (field == null)
                        {
                            field = new ImportDefinitionField
                            {
                                nOrder = i,
                                cTable = definitionFile ? ImportHelper.GetTableFromDef(headers[i]) : string.Empty,
                                cField = definitionFile ? ImportHelper.GetFieldFromDef(headers[i]) : string.Empty,
                                nImportDefinitionUID = nImportDefinitionUID
                            };
                            field.Insert(dc);
                        }
                        else if (definitionFile)
                        {
                            // Existing mappings are overwritten only from a definition file; a
                            // plain data sample leaves them unchanged.
                            field.cTable = ImportHelper.GetTableFromDef(headers[i]);
                            field.cField = ImportHelper.GetFieldFromDef(headers[i]);
                            field.Update(dc);
                        }
                    }

                    //delete surplus columns
                    for (int i = fields.Count() - 1; i >= headers.Length; i--)
                    {
                        // Surplus fields are removed from order Count-1 down to the header count.
                        // For example, five loaded fields and three headers look up orders 4 and
                        // 3, and an order with no field is skipped.
                        var field = fields.FirstOrDefault(w => w.nOrder == i);

                        if (field != null)
                        {
                            field.Delete();
                        }
                    }

                    string html = string.Empty;

                    if (!definitionFile)
                    {
                        // Only data files get a preview. All lines are passed, including the
                        // header line, and GetImportColumns shows at most the first ten.
                        html = GetImportColumns(nImportDefinitionUID, lines, separator);
                    }

                    return new SimpleAjaxResult(true, html).ToJSON();
                }
            }
        }

		[HttpGet]
		public ActionResult ViewImportLog(decimal id)
		{
			ImportLog importlog;

			using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
			{
			    // Takes the first active, undeleted log for the import. The view receives null
			    // when there is none.
			    importlog = dc.ImportLogs.Where(logs => logs.nImportUID == id && 
			                                                   logs.lActive != 0 &&
			                                                   logs.lDeleted == 0).FirstOrDefault();
			    return View(importlog);
			}
		}

		/// <summary>
		/// Downloads the specified log file.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns></returns>
		[HttpGet]
		public FileResult ViewImportLogFile(decimal id)
		{
			ImportLog importlog;
			byte[] fileData;
			using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
			{
			    importlog = dc.ImportLogs.Where(logs => logs.nImportUID == id &&
			                                                   logs.lActive != 0 &&
			                                                   logs.lDeleted == 0).FirstOrDefault();
			    if (importlog != null)
				{
					// The log text is sent as a UTF-8 attachment. Response.End raises
					// ThreadAbortException, so the null return below is reached only when no log
					// is found.
					fileData = Encoding.UTF8.GetBytes(importlog.cLog);

					Response.AddHeader("Content-Disposition", "attachment; filename=\"Import-Log.txt\"");
					Response.AddHeader("Content-Length", fileData.Length.ToString());
					Response.BinaryWrite(fileData);
					Response.End();
				}
			}

			return null;
		}

		[HttpPost]
		public JsonResult ValidateDefinition(decimal id)
		{
			using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
			{
				// The active fields are joined as table.field with pipes. For example, Assets.cID
				// and Facilities.cFacilityName give "Assets.cID|Facilities.cFacilityName".
				var fields = dc.ImportDefinitionFields.Where(field => field.nImportDefinitionUID == id &&
				                                                      field.lDeleted == 0 &&
				                                                      field.lActive != 0).ToList();

			    StringBuilder sb = new StringBuilder();

				foreach (ImportDefinitionField field in fields)
				{
					sb.Append(field.cTable + "." + field.cField + "|");
				}

				// The trailing pipe is removed only when at least one field was appended. With no
				// fields the list stays empty.
				sb = fields.Count() > 0 ? sb.Remove(sb.Length - 1, 1) : sb;

				StringBuilder errors = new StringBuilder();
				string header = string.Empty;
				string sample = string.Empty;

				// Only the success flag and the header built by validation go back to the client.
				// The collected errors and the sample are discarded.
				bool result = ImportHelper.ValidateImportDefinition(id, sb.ToString(), 0, 0, "", ref errors, null, null, out header, out sample, System.Web.HttpContext.Current);

				return Json(new SimpleAjaxResult(result, header));
			}
		}

		[HttpPost]
        public JsonResult EditImportSetup(decimal id, FormCollection submitted)
        {
            // An unknown id gives a new setup, which is inserted below when the id is not
            // positive.
            ImportSetup importsetup = ImportSetup.Retrieve(id) ?? new ImportSetup();

            // TryUpdateModel records binding problems in ModelState instead of throwing, so the
            // separator handling below still runs.
            TryUpdateModel(importsetup, submitted);

            // lUseTab is read after TryUpdateModel runs. This is why a tab separator is forced, and
            // the cSeparator validation error cleared, based on the submitted setting.
            if (importsetup.lUseTab != 0)
            {
                ModelState.Remove("cSeparator");
                importsetup.cSeparator = "\t";
            }
            else
            {
                // A null separator becomes an empty string before Validate checks the setup.
                importsetup.cSeparator = (importsetup.cSeparator ?? "");
            }

            importsetup.Validate(ModelState, null);

            if (ModelState.IsValid)
            {
                // A positive id updates the existing setup. Any other id inserts a new one, and
                // its new id is returned.
                if (id > 0)
                {
                    importsetup.Update();

                    return Json(new SimpleAjaxResult(true, id.ToEnString()));
                }
                else
                {
                    decimal importsetupid = importsetup.Insert();

                    //fix defaults
                    decimal nDefaultFacilityUID = 0;
                    decimal nDefaultTypeUID = 0;
                    decimal nDefaultUserUID = 0;

                    // A missing or unparsable default leaves its variable at 0, since TryParse
                    // writes zero to the out value on failure.
                    decimal.TryParse(submitted["nDefaultFacilityUID"] ?? "", out nDefaultFacilityUID);
                    decimal.TryParse(submitted["nDefaultTypeUID"] ?? "", out nDefaultTypeUID);
                    decimal.TryParse(submitted["nDefaultUserUID"] ?? "", out nDefaultUserUID);

                    importsetup.nDefaultFacilityUID = nDefaultFacilityUID;

                    importsetup.nDefaultTypeUID = nDefaultTypeUID;

                    importsetup.nDefaultUserUID = nDefaultUserUID;

                    return Json(new SimpleAjaxResult(true, importsetupid.ToEnString()));
                }
            }
            else
            {
                return Json(new ExtValidationError(ModelState));
            }
        }

		#endregion

		#region Import Defaults

		[HttpPost]
		public JsonResult CreateImportDefault(ImportDefault importDefault)
		{
			// Rejects a default that has an empty table or column name, or a negative record or
			// setup id. Zero ids pass this check.
			if (string.IsNullOrEmpty(importDefault.cTableName)
				|| string.IsNullOrEmpty(importDefault.cColumnName)
				|| importDefault.nDefaultRecordUID < 0
				|| importDefault.nImportSetupUID < 0)
			{
				return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_CREATE_RECORD_PLEASE_VERIFY_INFORMATION")));
			}

			decimal nImportDefaultUID = importDefault.Insert();

			return Json(new SimpleAjaxResult(true, nImportDefaultUID.ToEnString()));
		}

		[HttpPost]
		public JsonResult CreateDefinitionField(decimal nImportDefinitionUID, int nOrder, string cTable, string cField)
		{
			decimal id = 0;

			using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
			{
			    // Within a definition, a field is identified by its nOrder. Posting an existing
			    // order updates that field's mapping instead of adding a second field.
			    ImportDefinitionField field = dc.ImportDefinitionFields.Where(
			        fiels => fiels.nOrder == nOrder && 
                    fiels.nImportDefinitionUID == nImportDefinitionUID && 
			        fiels.lDeleted == 0 &&
                    fiels.lActive != 0).FirstOrDefault();

				if (field != null)
				{
					id = field.nImportDefinitionFieldUID;
					field.cTable = cTable;
					field.cField = cField;
					field.Update();
				}
				else
				{
					field = new ImportDefinitionField
					{
						cTable = cTable,
						cField = cField,
						nOrder = nOrder,
						nImportDefinitionUID = nImportDefinitionUID
					};
					// The returned id is the existing field's key when updating, or the key from
					// Insert when creating.
					id = field.Insert();
				}
			}

			return Json(new SimpleAjaxResult(true, id.ToEnString()));
		}

		[HttpPost]
		public JsonResult RemoveImportDefault(decimal id)
		{
			// A missing record is reported as a failure. The result of Delete is not checked, and
			// success is always returned once a record is found.
			ImportDefault importDefault = ImportDefault.Retrieve(id);

			if (importDefault == null)
			{
				return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATE_RECORD_PLEASE_MAKE_SURE_SPECIFIED_EXISTING_ITEM")));
			}

			importDefault.Delete();

			return Json(new SimpleAjaxResult(true, ""));
		}

		[HttpGet]
		public ActionResult EditImportDefinition(decimal id)
		{
			// An unknown or zero id opens the editor on a new, empty definition.
			ImportDefinition importDefintion = ImportDefinition.Retrieve(id) ?? new ImportDefinition();

			return View(importDefintion);
		}

		[HttpPost]
		public JsonResult EditImportDefinition(decimal id, FormCollection submitted)
		{
			ImportDefinition importdefinition = ImportDefinition.Retrieve(id) ?? new ImportDefinition(); ;

			UpdateModel(importdefinition, submitted);

			if (ModelState.IsValid)
			{
				if (id > 0)
				{
					importdefinition.Update();
				}
				else
				{
					importdefinition.Insert();
				}

				return Json(new SimpleAjaxResult(true, importdefinition.nImportDefinitionUID.ToEnString()));
			}
			else
			{
				return Json(new SimpleAjaxResult(false, L.__("THERE_WAS_ERROR_WHILE_VALIDATING_PAGE")));
			}
		}

		#endregion

		/// <summary>
		/// Deletes every record tagged with this import in the tables that PackageTable lists with
		/// transfer type 4. It retries the failures, writes a log file under ~/Logs/Import, and
		/// deactivates the import only when everything succeeded.
		/// </summary>
		public JsonResult RollBack(decimal nImportUID)
		{
			Dictionary<string, List<decimal>> leftOvers = new Dictionary<string, List<decimal>>();
			int failed = 0;
			int success = 0;
			StringBuilder rollBackLog = new StringBuilder();
			rollBackLog.Append(String.Format(L.__("INITIALIZING_ROLLBACK_OPERATION_FOR_IMPORT"), nImportUID) + Environment.NewLine + Environment.NewLine);
            // obtain table and field list
            List<string> tablenames = PackageTable.GetList(w => w.nTransferType == 4, false).Select(w => w.cTableName).ToList();
			
            // One connection serves all the table scans. The deletes themselves go through
            // deleteRecord and the model layer.
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionString))
            {
                conn.Open();

                foreach (string cTableName in tablenames)
                {
                    string table = cTableName;

                    // The table name is made singular to derive its key column. For example,
                    // "Facilities" gives "Facility" and "nFacilityUID", and "Assets" gives "Asset"
                    // and "nAssetUID".
                    if (table.EndsWith("ies"))
                    {
                        table = table.Remove(table.Length - 3, 3) + "y";
                    }
                    else if (table.EndsWith("s"))
                    {
                        table = table.Remove(table.Length - 1, 1);
                    }

                    string field = "n" + table + "UID";

                    rollBackLog.Append("******************" + Environment.NewLine);
                    rollBackLog.Append("Scanning table [" + table + "]" + Environment.NewLine);
                    rollBackLog.Append("******************" + Environment.NewLine);

                    // Only rows with lDeleted equal to 0 are selected. The import id is bound as a
                    // parameter.
                    string query = "SELECT " + field + " FROM [" + cTableName + "] WHERE nImportUID=@nImportUID AND lDeleted=0";

                    try
                    {
                        using (SqlCommand cmd2 = new SqlCommand(query, conn))
                        {
                            cmd2.Parameters.AddWithValue("@nImportUID", nImportUID);

                            using (SqlDataReader reader = cmd2.ExecuteReader())
                            {
                                // All ids are read into a list first; deletion starts only after
                                // the reader has been fully consumed.
                                List<decimal> recordsinTable = new List<decimal>();

                                while (reader.Read())
                                {
                                    decimal ID = reader.GetDecimal(0);
                                    recordsinTable.Add(ID);
                                }

                                rollBackLog.Append(L.__("FOUND_RECORDS_ATTEMPTING_TO_DELETE") + recordsinTable.Count() + Environment.NewLine);

                                foreach (decimal recordUID in recordsinTable)
                                {
                                    // A failed delete is stored in leftOvers under the singular
                                    // table name, the same name deleteRecord receives on the retry
                                    // pass.
                                    if (!deleteRecord(table, recordUID))
                                    {
                                        //cannot delete, populate failure.
                                        if (!leftOvers.ContainsKey(table))
                                        {
                                            leftOvers.Add(table, new List<decimal>());
                                        }

                                        leftOvers[table].Add(recordUID);
                                        rollBackLog.Append("Failed to delete <" + table + ", " + recordUID + ">" + Environment.NewLine);
                                        failed++;
                                    }
                                    else
                                    {
                                        success++;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A table that cannot be scanned adds one to failed but puts nothing in
                        // leftOvers, so the retry pass cannot lower that count.
                        rollBackLog.Append("Failed to scan table [" + table + "]: " + ex.Message + Environment.NewLine);
                        failed++;
                    }

                    rollBackLog.Append("\n");
                }
            }

            #region Structs!
            /* Structure of leftOvers
             * String is table name of record that couldn't be deleted
             * List is the list of uid's that saved that couldn't be deleted
             */
            #endregion
            //alright, we've done all we can, let's attempt all the problem cases now.
            if (failed > 0)
            {
                rollBackLog.Append(String.Format(L.__("RECORDS_THAT_FAILED_TO_DELETE_RETRYING"), failed) + Environment.NewLine);

                // The outer loop runs once per table held in leftOvers. With three such tables,
                // every remaining id is retried up to three times.
                for (int i = leftOvers.Count(); i > 0; i--)
                {
                    for (int x = 0; x < leftOvers.Count; x++)
                    {
                        var tableName = leftOvers.Keys.ToList()[x];

                        for (int y = 0; y < leftOvers[tableName].Count(); y++)
                        {
                            var uid = leftOvers[tableName][y];
                            //retry
                            if(deleteRecord(tableName, uid))
                            {
                                //successful
                               leftOvers[tableName].RemoveAt(y--);
                               // After RemoveAt, y is stepped back so the id shifted into slot y
                               // is not skipped. Each retry that succeeds lowers failed by one.
                               failed--;
                            }
                        }
                    }
                }

                //if we get here, we've done all we can.
                rollBackLog.Append(String.Format(L.__("RECORDS_THAT_COULD_NOT_BE_DELETED_AFTER_RETYING"), failed) + Environment.NewLine);
            }

            rollBackLog.Append(String.Format(L.__("SUCCESSFUL_RECORDS_ROLLED_BACK"), success) + Environment.NewLine);
            rollBackLog.Append(String.Format(L.__("FAILED_RECORDS_THAT_WERE_NOT_ROLLED_BACK"), failed) + Environment.NewLine + Environment.NewLine);
            rollBackLog.Append(L.__("COMPLETED_ROLLBACK_OPERATION") + Environment.NewLine);

            // The log name holds the current year, month and day without zero padding, followed by
            // the import id in square brackets.
            string rollbackFileName = "Rollback " + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " [" + nImportUID + "].txt";
            
            string basePath = Request.MapPath("~/Logs/Import/");
            
            if (!System.IO.Directory.Exists(basePath))
			{
				System.IO.Directory.CreateDirectory(basePath);
			}

			// A slash is added only when the mapped path lacks one at its end, before the file
			// name is appended.
			if (!basePath.EndsWith("/"))
			{
				basePath += "/";
			}
        
			basePath += rollbackFileName;

			System.IO.File.WriteAllText(basePath, rollBackLog.ToString());

			// The import is deactivated and its barcodes and units voided only when no delete
			// failed and at least one record was removed.
			if (failed == 0 && success > 0)
			{
				Import import = Import.Retrieve(nImportUID);
				import.lActive = 0;
				import.Update();
				ImportHelper.VoidBarcodes(nImportUID);
				ImportHelper.VoidUnits(nImportUID);
			}

			// Three outcomes: a partial rollback reports both counts, no records reports nothing
			// found, and a full success reports the number removed. All three send true as the
			// success flag.
			if (failed > 0)
			{
                string msg = L.__("SUCCESSFULLY_REMOVED_N_RECORDS_HOWEVER");

                msg = String.Format(msg, success, failed);

                return Json(new SimpleAjaxResult(true, msg));
			}
			else if (success == 0)
			{
				return Json(new SimpleAjaxResult(true, L.__("NO_RECORDS_COULD_BE_FOUND_ASSOCIATED_WITH_THIS_IMPORT")));
			}
			else
			{
                string appendMessage = L.__("SUCCESSFULLY_REMOVED_N_RECORDS") + "<br/>" + L.__("ROLL_BACK_OPERATION_COMPLETED");

                appendMessage = String.Format(appendMessage, success);

                return Json(new SimpleAjaxResult(true, appendMessage));
            }
        }

		/// <summary>
		/// Returns true only when the record loads as a MetTrackModel and its Delete reports
		/// ModelDeleteResult.Deleted. A missing record, any other result, or any exception gives
		/// false.
		/// </summary>
		internal bool deleteRecord(string table, decimal uid)
		{
			try
			{
				var record = NorbetraWebDataContext.Retrieve(table, uid) as MetTrackModel;

				//everything will be ok as long as object hasn't been deleted already... shouldn't be.
                if (record != null)
                {
                    byte result = record.Delete();

                    if (result == ModelDeleteResult.Deleted)
                    {
                        return true;
                    }
                }
			}
			catch {

			}

			return false;
		}

		/// <summary>
		/// Builds the tree of fields the client can map a column to. A SKIP root comes first,
		/// holding one child with id "Skip.Skip", then one root per table in
		/// ImportHelper.mappingTables.
		/// </summary>
		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public string GetTableList(decimal nImportDefinitionUID)
		{
			List<TreeNode> nodes = new List<TreeNode>();
			List<string> tables = new List<string>(ImportHelper.mappingTables.Split(','));

			Dictionary<string, List<string>> tables_fields = ImportHelper.GetTableFields(nImportDefinitionUID, tables);

			List<ImportDefinitionField> fields = ImportHelper.GetAssignedFields(nImportDefinitionUID);

			//First menu item should skip the column.
			TreeNode skipNode = new TreeNode();
			skipNode.text = "SKIP";
			skipNode.id = "Skip.Skip";
			nodes.Add(new TreeNode() { text = "SKIP", children = new List<TreeNode>() { skipNode } });

			for (int i = 0; i < tables.Count(); i++)
			{
				// Every listed table must have an entry in tables_fields, or this indexer throws
				// KeyNotFoundException.
				List<string> fieldlist = tables_fields[tables[i]];

				TreeNode tablenode = new TreeNode();
				tablenode.text = tables[i];
				// Table nodes are named "root0", "root1" and so on by position. Leaf ids are
				// "table.field", the same form CreateDefinitionField receives.
				tablenode.id = "root" + i;
				tablenode.expanded = false;

				for (int j = 0; j < fieldlist.Count(); j++)
				{
					string fieldname = tables[i] + "." + fieldlist[j];

					// Fields blacklisted by bare name or by table.field pair are left out. So are
					// fields already assigned in this definition, which keeps each field mappable
					// once.
					if (ImportHelper.blacklistTableSpecificFields.Contains(fieldname)
						|| ImportHelper.blacklistFields.Contains(fieldlist[j]))
					{
						continue;
					}

					//if we have a field with that table and field name, don't add it.
					if (fields.Any(w => w.cTable == tables[i] && w.cField == fieldlist[j])) continue;
					TreeNode node = new TreeNode();
					node.text = fieldlist[j];
					node.id = tables[i] + "." + fieldlist[j];
					tablenode.children.Add(node);
				}

				nodes.Add(tablenode);
			}

			return nodes.ToJSON();
		}

		/// <summary>
		/// Returns the SQL Server object_id of each table named in tableValues, sorted by name. The
		/// client can pass these ids to GetFieldList.
		/// </summary>
		[HttpPost]
		public JsonResult GetModelList()
		{
			List<formField> fieldlist = new List<formField>();

			string whereClause = " WHERE name IN (";

			for (int i = 0; i < tableValues.GetLength(0); i++)
			{
				whereClause += "'" + tableValues[i, 0] + "',";
			}

			// Removes the last comma. For example, with tables A and B, " WHERE name IN ('A','B',"
			// becomes " WHERE name IN ('A','B'" before ") " is added.
			whereClause = whereClause.Substring(0, whereClause.Length - 1);

			whereClause += ") ";

			string sSql = "SELECT name as [name], object_id as [value] FROM sys.tables " + whereClause + " ORDER BY name";

			DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sSql);

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				var name = (string)dr[0];
				// The object_id is turned into text by Helper.ToEnString so it can travel as the
				// value string.
				var value = Helper.ToEnString(dr[1]);

				fieldlist.Add(new formField { name = name, value = value});
			}

			return Json(new JsonDatum<List<formField>>(fieldlist));
		}
		
		/// <summary>
		/// Returns a hand-built JSON array with one {index, header} object per active field of the
		/// definition.
		/// </summary>
		[HttpPost]
        public string GetGridHeaders(decimal nImportDefinitionUID)
        {
            string gridheaders = @"[";

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                ImportDefinition importDefinition = ImportDefinition.Retrieve(nImportDefinitionUID, dc);

                //gets the list of defined values from the import definition
                var headerfields = dc.ImportDefinitionFields.Where(header => header.nImportDefinitionUID == nImportDefinitionUID && 
                                                            header.lDeleted == 0 && 
                                                            header.lActive != 0).ToList();

                for (int i = 0; i < headerfields.Count(); i++)
                {
                    string currentHeader = L.__("Unassigned");

                    // The header is table.field only when a table is set. Otherwise it keeps the
                    // "Unassigned" text.
                    if (!string.IsNullOrEmpty(headerfields[i].cTable))
                    {
                        currentHeader = headerfields[i].cTable + "." + headerfields[i].cField;
                    }

                    // For example, a field with order 2 mapped to Assets.cID adds {"index":2,
                    // "header": "Assets.cID"} followed by a comma.
                    gridheaders += "{\"index\":" + headerfields[i].nOrder + ", \"header\": \"" + HttpUtility.JavaScriptStringEncode(currentHeader) + "\"},";
                }
                
                // This removes the trailing comma. With no fields nothing is removed, and the
                // result becomes "[]".
                if (headerfields.Count() > 0)
                {
                    gridheaders = gridheaders.Remove(gridheaders.Length - 1, 1);
                }
            }
            
            gridheaders += "]";

            return gridheaders;
        }
        
		/// <summary>
		/// Builds grid preview data: a fields list "Column 0" to "Column n-1" with one entry per
		/// active definition field, then rows split from the given lines by separator.
		/// </summary>
		[HttpPost]
        public string GetImportColumns(decimal nImportDefinitionUID, string[] data = null, char separator = ';')
        {
            // Returns empty only when the id is not positive and no data is given.
            if (nImportDefinitionUID <= 0 && data == null)
            {
                return "";
            }

            StringBuilder dataSource = new StringBuilder();
            int begin = 0;

            data = data ?? new string[0];

            List<string> columns = new List<string>();

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                //gets the list of defined values from the import definition
                var fields = dc.ImportDefinitionFields.Where(col => col.nImportDefinitionUID == nImportDefinitionUID && 
                                                              col.lDeleted == 0 && 
                                                              col.lActive != 0).ToList();

                foreach (ImportDefinitionField field in fields)
                {
                    if (string.IsNullOrEmpty(field.cTable) || string.IsNullOrEmpty(field.cField))
                    {
                        columns.Add(L.__("Unassigned"));
                    }
                    else
                    {
                        columns.Add(field.cTable + "." + field.cField);
                    }
                }
            }

            dataSource.Append("{ \"fields\" : [");

            for (int i = 0; i < columns.Count(); i++)
            {
                dataSource.Append("\"Column " + i + "\",");
            }

            // This removes the trailing comma from the field list. With no columns nothing is
            // removed.
            if (columns.Count() > 0)
            {
                dataSource = dataSource.Remove(dataSource.Length - 1, 1);
            }

            dataSource.Append("], \"data\": [");

            for (int i = begin; i < Math.Min(data.Length, begin + 10); i++)
            {
                string line = data[i];
                string[] parts = line.Split(new char[] { separator });

                dataSource.Append("{");

                for (int j = 0; j < columns.Count(); j++)
                {
                    string columnName = string.Format("{0}", "Column " + j);
                    string value = "N/A";

                    // Missing cells read "N/A", and extra parts beyond the column count are
                    // ignored. For example, "1;2" with three columns sets Column 2 to N/A.
                    if (j < parts.Length)
                    {
                        value = parts[j];
                    }

                    dataSource.Append("\"" + HttpUtility.JavaScriptStringEncode(columnName) + "\":\"" + HttpUtility.JavaScriptStringEncode(value) + "\",");
                }

                // Drops the comma after the row's last cell before the row is closed.
                dataSource = dataSource.Remove(dataSource.Length - 1, 1);

                dataSource.Append("},");
            }

            // With data, the comma after the last row is removed. With none, a single empty object
            // is written, so the data array always holds at least one entry.
            if (data.Length > 0)
            {
                dataSource = dataSource.Remove(dataSource.Length - 1, 1);
            }
            else
            {
                dataSource.Append("{}");
            }

            dataSource.Append("]}");
            
            return dataSource.ToString();
        }

		/// <summary>
		/// Lists the column names of the table with the given object id, skipping blacklisted
		/// names. Each entry's name and value are both the column name.
		/// </summary>
		[HttpPost]
		public JsonResult GetFieldList(int objectId)
		{
			List<formField> fieldlist = new List<formField>();
			const string sSqlText = @"SELECT name FROM sys.columns WHERE object_id = @nTableObjectID";

			using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionString))
			{
				conn.Open();

				using (SqlCommand cmd = new SqlCommand(sSqlText, conn))
				{
					// The object id is bound as a parameter, not placed in the SQL text.
					cmd.Parameters.AddWithValue("@nTableObjectID", objectId);

					DataSet ds = SqlHelper.ExecuteDataSet(cmd);

					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						var fieldname = (string)dr[0];
						var fieldval = (string)dr[0];

						//skip blacklisted fields.
						if (ImportHelper.blacklistFields.Contains(fieldname))
						{
							continue;
						}

						fieldlist.Add(new formField { name = fieldname, value = fieldname });
					}
				}
			}

			return Json(new JsonDatum<List<formField>>(fieldlist));
		}

		/// <summary>
		/// Finds the tableValues row whose name matches tableName, ignoring case, and returns each
		/// database row's display value and id.
		/// </summary>
		[HttpPost]
		public JsonResult GetTableValues(string tableName)
		{
			List<formField> tablevalues = new List<formField>();

			string cTable = "";
			string cField = "";
			string nUID = "";

			// If several rows match, the last one wins. With no match, the three strings stay
			// empty.
			for (int i = 0; i < tableValues.GetLength(0); i++)
			{
				if (tableValues[i, 0].ToLower() == tableName.ToLower())
				{
					cTable = tableValues[i, 0];
					cField = tableValues[i, 1];
					nUID = tableValues[i, 2];
				}
			}

			// For example, "contacts" gives SELECT cFirstName + ' ' + cLastName as [name],
			// nContactUID as [value] FROM Contacts.
			string sSql = "SELECT " + cField + " as [name], " + nUID + " as [value] FROM " + cTable;

			DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sSql);

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Convert.ToString turns a DBNull display value into an empty string instead of
				// throwing.
				var name = Convert.ToString(dr[0]);
				var value = Helper.ToEnString(dr[1]);
				tablevalues.Add(new formField { name = name, value = value });
			}

			return Json(new JsonDatum<List<formField>>(tablevalues));
		}

		/// <summary>
		/// Guesses the separator and a date format from the last non-empty line of the uploaded
		/// file. It returns them together with four month and day width variants of that format.
		/// </summary>
		[HttpPost]
		public String GetSeparatorAndDateFormat(HttpPostedFileWrapper iFile)
		{
			using (StreamReader sr = new StreamReader(iFile.InputStream, true))
			{
				string str = sr.ReadToEnd();
				String dateFormat = String.Empty;
				// A blank file reports a space as the separator and empty date formats.
				char separator = ' ';

				if (str.Trim().Length > 0)
				{
					string[] lines = str.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

					if (lines.Length > 0)
					{
                        // Both guesses use the last line after trimming, not the first line.
                        separator = ImportHelper.GetSeparator(lines[lines.Length - 1]);
                        
                        dateFormat = ImportHelper.GetDateFormat(lines[lines.Length-1], separator);
					}
				}

				String dateFormat1 = String.Empty;
				String dateFormat2 = String.Empty;
				String dateFormat3 = String.Empty;
				String dateFormat4 = String.Empty;

				// The variants are: 1 is MM with dd, 2 is MM with d, 3 is M with dd and 4 is M
				// with d. For example, "MM/dd/yyyy" gives "MM/dd/yyyy", "MM/d/yyyy", "M/dd/yyyy"
				// and "M/d/yyyy".
				if (dateFormat.Trim().Length > 0)
				{
					if (dateFormat.Contains("MM") && dateFormat.Contains("dd"))
					{
						dateFormat1 = dateFormat;
						dateFormat2 = dateFormat.Replace("dd", "d");
						dateFormat3 = dateFormat.Replace("MM", "M");
						dateFormat4 = dateFormat.Replace("MM", "M").Replace("dd", "d");
					}
					else if (dateFormat.Contains("MM") && dateFormat.Contains("d"))
					{
						// Reached with two-digit month and one-digit day. For example, "MM/d/yyyy"
						// yields "MM/dd/yyyy" as variant 1 and keeps itself as variant 2.
						dateFormat1 = dateFormat.Replace("d", "dd");
						dateFormat2 = dateFormat;
						dateFormat3 = dateFormat.Replace("MM", "M").Replace("d", "dd");
						dateFormat4 = dateFormat.Replace("MM", "M");
					}
					else if (dateFormat.Contains("M") && dateFormat.Contains("dd"))
					{
						// Reached with one-digit month and two-digit day. For example, "M/dd/yyyy"
						// yields "MM/dd/yyyy" as variant 1 and stays itself as variant 3.
						dateFormat1 = dateFormat.Replace("M", "MM");
						dateFormat2 = dateFormat.Replace("M", "MM").Replace("dd", "d");
						dateFormat3 = dateFormat;
						dateFormat4 = dateFormat.Replace("dd", "d");
					}
					else
					{
						// Remaining case, handled as single M and d. For example, "M/d/yyyy" gives
						// "MM/dd/yyyy", "MM/d/yyyy", "M/dd/yyyy" and itself as variant 4.
						dateFormat1 = dateFormat.Replace("M", "MM").Replace("d", "dd");
						dateFormat2 = dateFormat.Replace("M", "MM");
						dateFormat3 = dateFormat.Replace("d", "dd");
						dateFormat4 = dateFormat;
					}
				}

                // The JSON is assembled by hand, with each value escaped by
                // JavaScriptStringEncode. It is then sent as the message text of a
                // SimpleAjaxResult, so the client receives it as a string to parse.
                var setupInfo = new StringBuilder();
                setupInfo.Append("{ \"setupInfo\" : [");
                
                //lists the separator
                setupInfo.Append("{\"name\":\"separator\", \"value\":\"" + HttpUtility.JavaScriptStringEncode(separator.ToString()) + "\"}");
                setupInfo.Append(",");
                
                //lists the date format 1
                setupInfo.Append("{\"name\":\"dateformat1\", \"value\":\"" + HttpUtility.JavaScriptStringEncode(dateFormat1) + "\"}");
                setupInfo.Append(",");
                
                //lists the date format 2
                setupInfo.Append("{\"name\":\"dateformat2\", \"value\":\"" + HttpUtility.JavaScriptStringEncode(dateFormat2) + "\"}");
                setupInfo.Append(",");
                
                //lists the date format 3
                setupInfo.Append("{\"name\":\"dateformat3\", \"value\":\"" + HttpUtility.JavaScriptStringEncode(dateFormat3) + "\"}");
                setupInfo.Append(",");
                
                //lists the date format 4
                setupInfo.Append("{\"name\":\"dateformat4\", \"value\":\"" + HttpUtility.JavaScriptStringEncode(dateFormat4) + "\"}");

                setupInfo.Append("] }");
                
                string innerHTML = setupInfo.ToString();

				return new SimpleAjaxResult(true, innerHTML).ToJSON();
			}
		}
	}
}
