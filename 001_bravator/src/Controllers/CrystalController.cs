/*
 * Produces Crystal report documents and the prompts for their parameters. RenderReport loads a
 * report file, copies the request values that match declared parameters into it and streams the
 * result to the response. RenderShapedSQLReport and RenderSQLReport build DataSets from
 * grid-context SQL through GenerateDataSet. They write an XSD schema beside the report the first
 * time and return the filled document for the caller to render. GetMissingParameters lists the
 * parameters a client has not yet supplied, and GenerateXSDName sets the schema file names used
 * for both reading and writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using MetTeamShared;
using bravator.Helpers;
using bravator.Json;
using bravator.Utility;
using System.IO;
using CrystalDecisions.Shared;
using System.Data.Common;
using bravator.Models;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.ALL)]
    public class CrystalController : ControllerBase
    {
        #region REPORTS
        /// <summary>
        /// Only request keys that match a parameter the report declares are applied; any other key
        /// is dropped without error.
        /// </summary>
        public void RenderReport(string id, Dictionary<string, string> parameters = null, string outputName = null, bool asAttachment = false, string reportType = "Print")
        {
            // A null current user is replaced by NullUser, so a request with no user and a request
            // from the null user both end with nothing written.
            if ((NorbetraUser.CurrentUser ?? NorbetraUser.NullUser).nUserUID == NorbetraUser.NullUser.nUserUID)
                return;
            if (id == null)
                throw Logger.LogAndThrow(L.__("CRYSTAL_NOT_RENDER_FILENAME_NOT_SUPPLIED_MSG"));
            // Without an output name the file name minus its extension is used, so "Sales.rpt"
            // gives "Sales".
            if (outputName == null)
                outputName = id.Replace(".rpt", "");

            // The response is cleared and unbuffered before any report bytes are written, so the
            // stream holds only the rendered output.
            Response.Buffer = false;
            Response.ClearContent();
            Response.ClearHeaders();

            var document = CrystalHelper.GetDocument(id);

            if (document != null)
            {
                var reportParameters = document.GetParameters();

                #region Parameter Parser
                if (reportParameters != null && parameters != null)
                {
                    foreach (var KeyPair in parameters)
                    {
                        var key = KeyPair.Key;
                        var value = KeyPair.Value;

                        if (key != null)
                        {
                            var sourceParamExists = false;

							// This is a linear search over the declared parameters by key, and the
							// loop stops at the first match.
							for (int index = 0; index < reportParameters.Count; index++)
                            {
								if (reportParameters[index].GetKey() == key)
                                {
                                    sourceParamExists = true;

									// For date parameters the value is parsed by
									// ConfigHelper.ConvertDateTime and rewritten as an English
									// short date. If parsing fails, the exception is swallowed and
									// the original string is passed on unchanged.
									if (value != null && (ParameterValueKind)reportParameters[index].GetType() == ParameterValueKind.DateParameter)
                                    {
                                        try
                                        {
                                            var convertedDateTime = ConfigHelper.ConvertDateTime(value);

                                            if (convertedDateTime.HasValue)
                                            {
                                               value = convertedDateTime.Value.ToEnShortDateString();
                                            }
                                        }
                                        catch
                                        {
                                            // do nothing because we might not have specified as a dateTime                                                
                                        }
                                    }

									// A null value for a parameter that does not allow null is
									// replaced with an empty string.
									if( sourceParamExists && value == null && !reportParameters[index].GetAllowNull() )
                                    {
                                        value = "";
                                    }

                                    if (sourceParamExists) 
                                        break;
                                }
                            }

                            if (sourceParamExists)
                            {
                                // Values are URL-decoded with the UTF-7 encoding before they are
                                // set on the document.
                                document.SetParameter(key, HttpUtility.UrlDecode(value, System.Text.Encoding.UTF7));
                            }
                        }
                    }
                }
                #endregion          
            }

            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, document, reportType); 
        }

        /// <summary>
        /// Builds a two-band report. Band 0 and band 1 each come from their own grid context and
        /// replacement values, and both get the same filters. The method returns null when no
        /// document is found, and the caller renders the returned document.
        /// </summary>
        [NonAction]
        public IReportDocument RenderShapedSQLReport(string reportName, string contextBand0, string contextBand1, Dictionary<string, string> parameters,
            string[] contextBand0Replace = null, string[] contextBand1Replace = null, DataFilter[] jsonFilter = null, string outputName = null, bool asAttachment = false, HttpResponseBase response = null)
        {
            if (outputName == null)
                outputName = "report";
            
            // If no response is passed in, the controller's own Response is used and cleared.
            if (response == null)
                response = this.Response;
               
            response.Buffer = false;
            response.ClearContent();
            response.ClearHeaders();

            var document = CrystalHelper.GetDocument(reportName , false);
            
            if (document == null)
            {
                return null;
            }
            
            List<DataSet> myrs = new List<DataSet>();

            DataSet rs = GenerateDataSet(contextBand0, contextBand0Replace, jsonFilter, reportName);
            DataSet rs2 = GenerateDataSet(contextBand1, contextBand1Replace, jsonFilter, reportName);

            // Schema names use band suffixes, so "Sales.rpt" gives "Sales-band0.xsd" and
            // "Sales-band1.xsd". The name "Sales-band0" has no dot, so GenerateXSDName adds ".rpt"
            // and then swaps it for ".xsd".
            GenerateXSDSchema(reportName, rs, reportName.Replace(".rpt", "") + "-band0");
            GenerateXSDSchema(reportName, rs2, reportName.Replace(".rpt", "") + "-band1");
            
            myrs.Add(rs);
            myrs.Add(rs2);

            
            // The array order sets which DataSet feeds which band: rs comes first and rs2 second.
            document.SetDataArray(new[] { rs, rs2 });
            List<IReportParameter> reportParameters = document.GetParameters();

            #region Parameter Parser
            if (parameters != null && reportParameters != null)
            {
                foreach (var KeyPair in parameters)
                {
                    var key = KeyPair.Key;
                    var value = KeyPair.Value;

                    if (key != null)
                    {
                        var sourceParamExists = false;

                        for (var index = 0; index < reportParameters.Count; index++)
                        {
                            if (reportParameters[index].GetKey() == key)
                            {
                                sourceParamExists = true;

                                // Unlike RenderReport, date parameters get a short date and
                                // date-time parameters get a short date-time. Conversion failures
                                // are logged rather than ignored, and values are set without URL
                                // decoding.
                                if (value != null && (ParameterValueKind)reportParameters[index].GetType() == ParameterValueKind.DateParameter)
                                {
                                    try
                                    {
                                        var convertedDateTime = ConfigHelper.ConvertDateTime(value);

                                        if (convertedDateTime.HasValue)
                                        {
                                            value = convertedDateTime.Value.ToEnShortDateString();
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.Log(exc);
                                    }
                                }
                                if (value != null && (ParameterValueKind)reportParameters[index].GetType() == ParameterValueKind.DateTimeParameter)
                                {
                                    try
                                    {
                                        var convertedDateTime = ConfigHelper.ConvertDateTime(value);

                                        if (convertedDateTime.HasValue)
                                        {
                                            value = convertedDateTime.Value.ToEnShortDateTimeString();
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        Logger.Log(exc);
                                    }
                                }

                                if (sourceParamExists && value == null && !reportParameters[index].GetAllowNull())
                                {
                                    value = "";
                                }

                                if (sourceParamExists)
                                    break;
                            }
                        }

                        if (sourceParamExists)
                        {
                            document.SetParameter(key, value);
                        }
                    }
                }
            }
            #endregion          

            return document;  
        }

        /// <summary>
        /// This single-context variant copies every supplied pair straight onto the document. There
        /// is no check that the report declares the key, no date conversion and no null
        /// replacement.
        /// </summary>
        [NonAction]
        public IReportDocument RenderSQLReport(string reportName, string context, string[] replace, Dictionary<string, string> parameters, string outputName = null, bool asAttachment = false, HttpResponseBase response = null, DataFilter[] jsonFilters = null)
        {
            if (outputName == null)
                outputName = "report";
            
            if (response == null)
                response = Response;

            response.Buffer = false;
            response.ClearContent();
            response.ClearHeaders();

            var document = CrystalHelper.GetDocument(reportName);
                    
            DataSet rs = GenerateDataSet(context, replace, jsonFilters, reportName);
            
            // The schema is named after the report itself, so "Sales.rpt" gives "Sales.xsd". It is
            // written only when that file does not exist yet.
            GenerateXSDSchema(reportName, rs);
            
            document.SetData(rs);
            List<IReportParameter> reportParameters = document.GetParameters();

            #region Parameter Parser
            if (parameters != null && reportParameters != null)
            {
                foreach (var KeyPair in parameters)
                {
                        document.SetParameter(KeyPair.Key, KeyPair.Value); 
                }
            }
            #endregion

            return document;  
        }

        [HttpPost]
        public JsonResult DoesReportExist(string id)
        {
            // The id is mapped to a file path by CrystalHelper.GetReportLocation. On failure, the
            // message is formatted with the id so the client can show which report was not found.
            if (System.IO.File.Exists(CrystalHelper.GetReportLocation(id)))
                return Json(new SimpleAjaxResult(true, ""));
            else 
                return Json(new SimpleAjaxResult(false, string.Format(L.__("CANNOT_LOCATED_REPORT_TEXT"), (object)id)));
        }

        /// <summary>
        /// Describes one prompt sent to the client. cDataType is "datefield", "combo" or
        /// "textfield", and defaultValues is filled only for combos.
        /// </summary>
        public class CrystalParameter
        {
            public string cDisplayName { get; set; }
            public string cDataIndex { get; set; }
            public string cDataType { get; set; }
            public List<string> defaultValues { get; set; }
        }
        /// <summary>
        /// Parameters are skipped when the caller already supplied them, when their key starts with
        /// "Pm-", or when the same key has already been emitted.
        /// </summary>
        public JsonResult GetMissingParameters(string reportName, string[] existingParameters)
        {
			List<CrystalParameter> result = new List<CrystalParameter>();

            //Defaults for safety 
            if (existingParameters == null)
                existingParameters = new string[0];
            if (reportName == null)
                throw Logger.LogAndThrow("A report was not supplied during the GetMissingParameters method call!");

            List<string> fields = new List<string>();

            using (var document = CrystalHelper.GetDocument(reportName))
            {
                
                //Do we have any extra parameters from this report's
                //description that we should add in?
                var paramFields = document.GetParameters();
                for (var i = 0; i < paramFields.Count; i++)
                {
                    // fields records the keys already added, so a key declared more than once
                    // produces a single prompt.
                    if (existingParameters.Contains(paramFields[i].GetKey()) || paramFields[i].GetKey().StartsWith("Pm-") || fields.Any(w => w == paramFields[i].GetKey()))
                        continue;

                    fields.Add(paramFields[i].GetKey());
					var pValues = paramFields[i].getParameterDefaultValues();
					var attributes = paramFields[i].getParameterAttributes();

                    var dataType = "";

                    // Date, date-time and time parameters become date pickers. Any other parameter
                    // becomes a combo when it has attributes or default values, and a free text
                    // field otherwise.
                    switch ((ParameterValueKind)paramFields[i].GetType())
                    {
                        case ParameterValueKind.DateParameter:
                        case ParameterValueKind.DateTimeParameter:
                        case ParameterValueKind.TimeParameter:
                            dataType = "datefield";
                            break;
                        default:
                            if (attributes.Count > 0 || pValues.Count > 0)
                            {
                                dataType = "combo";
                            }
                            else
                            {
                                dataType = "textfield";
                            }

                            break;
                    }

                    var label = "";
                    // An empty prompt text makes the parameter key serve as the label.
                    if (string.IsNullOrEmpty(paramFields[i].GetPromptText()))
                    {
                        label = paramFields[i].GetKey();
                    }
                    else
                    {
                        label = paramFields[i].GetPromptText();
                    }

                    if( dataType == "combo")
                    {
                        // When the first attribute is flagged IsDCP, FieldID is read as
                        // "table.field" and the distinct non-null, non-empty values of that column
                        // are added to the defaults. For example, "Asset.Status" queries Status
                        // from Asset.
                        if (attributes != null && attributes.Count > 0 && (bool)attributes[0]["IsDCP"])
                        {
                            var fieldId = attributes[0]["FieldID"].ToString();

                            // FieldID must contain a dot; without one, indexing [1] throws
                            // IndexOutOfRangeException.
                            var table = fieldId.Split('.')[0];
                            var field = fieldId.Split('.')[1];

                            using (var connection = new SqlConnection(SqlHelper.ConnectionString))
                            {
                                var strSQL = "Select Distinct " + field + " From " + table + " Where " + field + " is not null AND " + field + " <> ''";

                                connection.Open();

                                using (var sql = new SqlCommand(strSQL, connection))
                                {
                                    using (var reader = sql.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            pValues.Add(reader[0].ToString());
                                        }
                                    }
                                }
                            }
                        }

                        result.Add(new CrystalParameter
                        {
                            cDataIndex = paramFields[i].GetKey(),
                            cDisplayName = label,
                            cDataType = dataType,
                            defaultValues = pValues
                        });
                    }
                    else
                    {
                        result.Add(new CrystalParameter
                        {
                            cDataIndex = paramFields[i].GetKey(),
                            cDisplayName = label,
                            cDataType = dataType
                        });
                    }
                
                }

                // The prompt list is wrapped in PaginatedResult before it is serialized.
                return Json(new PaginatedResult<List<CrystalParameter>>(result));
            }
        }             
        #endregion

        #region  Generate DataSet
        /// <summary>
        /// Turns a grid context into a loaded DataSet. The raw SQL has its placeholders substituted
        /// and filters applied, then any cached XSD schema is read before the query results are
        /// loaded. If no report name is given, the context is used in its place for naming.
        /// </summary>
        private DataSet GenerateDataSet(string context, String[] strReplace, DataFilter[] jsonFilter = null, string reportName = null)
        {
            if (reportName == null)
                reportName = context;
            if (strReplace == null)
                strReplace = new string[0];

           string rawSQL = GridHelper.GetRawGridSQLByContext(context);

            if (rawSQL == null)
                throw Logger.LogAndThrow(L.__("ERROR_ATTEMPTING_GENERATE_REPORT_MSG"));

            var strSQL = rawSQL;

            if (NorbetraUser.CurrentUser != null)
            {
                // Only when a user is signed in is the glngFacilityUID placeholder replaced with
                // the active facility.
                strSQL = strSQL.Replace("glngFacilityUID", NorbetraUser.CurrentUser.ActiveFacility.ToString());
            }

            // Placeholders strReplace1, strReplace2 and so on are filled in order, and the loop
            // always reaches at least 4. With two values, strReplace1 and strReplace2 are filled
            // while strReplace3 and strReplace4 are removed.
            for (int i = 1; i <= Math.Max(strReplace.Length, 4); i++)
            {
                if (strReplace.Length < i)
                {
                    strSQL = strSQL.Replace("strReplace" + i, "");
                }
                else
                {
                    strSQL = strSQL.Replace("strReplace" + i, strReplace[i - 1]);
                }
            }

            if (jsonFilter != null)
            {
                for (int j = 0; j < jsonFilter.Length; ++j)
                {
                    // Filters are applied one after another, and each works on the SQL produced by
                    // the previous one.
                    strSQL = DataFilter.FilterSQL(strSQL, jsonFilter[j]);
                }
            }

            DataSet rs = new DataSet();
            string xsdName = "";

            string itmDir = "";
            // Only the directory is kept from this call; the schema name is worked out again just
            // below.
            GenerateXSDName(reportName, out xsdName, out itmDir);

            //In the instance that we have an End User with a REPORT that uses CONTEXTS and other information, we will Append the XSD file with the Context
            //This gets past caching!

            if (context.IndexOf('-') > 0) { xsdName = reportName.Replace(".rpt", (context.Substring(context.LastIndexOf("-")))) + ".xsd"; }
            else { xsdName = reportName.Replace(".rpt", ".xsd"); }

            // When a schema file exists it is loaded first, so the table and column types come
            // from the file instead of being inferred from the reader.
            if (System.IO.File.Exists(itmDir + xsdName))
            {
                rs.ReadXmlSchema(itmDir + xsdName);
            }

            // The query uses the MetTrack_Dev connection string from web.config, while
            // GetMissingParameters uses SqlHelper.ConnectionString.
            var builder = new SqlConnectionStringBuilder(WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString);

            using (var con = new SqlConnection(builder.ToString()))
            {
                con.Open();
                using (SqlCommand sqlcmd = new SqlCommand(strSQL, con))
                {
                    SqlDataReader sqldr = sqlcmd.ExecuteReader();
                    // Rows go into a table named after the schema file without ".xsd", such as
                    // "Sales-band0", and OverwriteChanges replaces matching rows.
                    rs.Load(sqldr, LoadOption.OverwriteChanges, xsdName.Replace(".xsd",""));
                    con.Close();
                    con.Dispose();
                    return (rs);
                }
            }
        }

        /// <summary>
        /// The schema is written only if the file is absent, so the first run fixes the schema.
        /// Later column changes in the query are not picked up while the file remains.
        /// </summary>
        private void GenerateXSDSchema(string reportName, DataSet rs, string newName = null )
        {
            string xsdName = "";

            string itmDir = "";
            GenerateXSDName(reportName, out xsdName, out itmDir, newName);

            if (!System.IO.File.Exists(itmDir + xsdName))
            {
                    var writer = new StreamWriter(itmDir + xsdName, false);
                    rs.DataSetName = xsdName.Replace(".xsd","");
                    rs.WriteXmlSchema(writer);
                    writer.Close();
            }
        }

        /// <summary>
        /// The report path is split at its last backslash, and the directory keeps that backslash.
        /// "C:\Reports\Sales.rpt" gives directory "C:\Reports\" and name "Sales.xsd". A path with
        /// no backslash gives an empty directory, because LastIndexOf returns -1 and adding 1 gives
        /// 0.
        /// </summary>
        private string GenerateXSDName(string reportName, out string fileName, out string directory, string newName = null)
        {        
            var itmDir = CrystalHelper.GetReportLocation(reportName);
            var index = itmDir.LastIndexOf("\\") + 1;
            
            directory = itmDir.Substring(0, index);
            fileName = newName ?? itmDir.Substring(index);

            // A name with no dot past its first character gets ".rpt" appended, so the replacement
            // on the next step always yields an ".xsd" name.
            if (!(fileName.IndexOf('.') > 0))
            {
                fileName = fileName + ".rpt";
            }
             
            fileName = fileName.Replace(".rpt", ".xsd");

            return fileName;
        }
        #endregion     
    }
}
