using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using bravator.Models;
using Jurassic;
using bravator.Json;
using System.Data;
using Newtonsoft.Json;
using System.IO;

namespace bravator.Helpers
{
	public class UtcOffsetCompass
	{
		private static readonly UtcOffsetCompass instance = new UtcOffsetCompass();

		/// <summary>
		/// http://en.wikipedia.org/wiki/UTC_offset
		/// </summary>
		public double Offset { get; set;}

		/// <summary>
		/// Explicit static constructor to tell C# compiler
		/// not to mark type as beforefieldinit
		/// Otherwise, will result in NullPointerExceptions when trying to access fields
		/// </summary>
		static UtcOffsetCompass()
		{
		}

		private UtcOffsetCompass()
		{
		}

		internal static UtcOffsetCompass Instance
		{
			get { return instance; }
		}
	}

	/// <summary>
	/// Class that contains helper methods to manage data checks on the server side.
	/// </summary>
	public static class DataCheckHelper
	{
		/// <summary>
		/// All Schema Objects that are in scope for this particular DataCheck
		/// To conserve memory, we cache away any schema object that we encounter
		/// </summary>
		public static Dictionary<string, object> CachedSchema = new Dictionary<string,object>();

		private static readonly object CachedSchemaLock = new object();

		/// <summary>
		/// Clones the DataCheck object and DataCheckSQL objects
		/// and returns them as JSON objects
		/// </summary>
		/// <param name="id"></param>
		/// <param name="utcOffset"></param>
		/// <param name="dataCheck"></param>
		/// <param name="dataCheckSQL"></param>
		public static bool GetCloneInfo(decimal id, double utcOffset, out string dataCheck, out string dataCheckSQL)
		{
			// If no active, undeleted check matches, an empty Validation is serialized and the
			// method still returns true.
			Validation sDataCheck = new Validation();
			List<DataCheckSQL> sDataCheckSQL = new List<DataCheckSQL>();
			using(NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				var sDataCheckQry = db.Validations.Where(d1 => d1.nValidationUID == id && d1.lDeleted == 0 && d1.lActive != 0);
				if(sDataCheckQry.Any())
				{
					sDataCheck = sDataCheckQry.First();
				}

				var sDataCheckSQLQry = db.DataCheckSQL.Where(d2 => d2.nDataCheckUID == id && d2.lDeleted == 0 && d2.lActive != 0);
				if(sDataCheckSQLQry.Any())
				{
					sDataCheckSQL = sDataCheckSQLQry.ToList();
				}
			}

			// we do not want to clone the DataCheck's and DataCheckSQL's UIDs
			// so simply set them to -1

			// clear IDs for DataCheckSQL
			foreach(DataCheckSQL d2 in sDataCheckSQL)
			{
				// Both UIDs are set to -1 so the output carries no link to the source check or its
				// SQL rows; AddDataCheckSQLs sets new ones.
				d2.nDataCheckSQLUID = -1;
				d2.nDataCheckUID = -1;
			}

			dataCheck = sDataCheck.ToFullJSON();
			StringBuilder sb = new StringBuilder();
			// all but the last
			for(int i = 0; i < sDataCheckSQL.Count - 1; i++)
			{
				sb.Append(sDataCheckSQL[i].ToPackedJSON());
				sb.Append("|");
			}

			if(sDataCheckSQL.Count > 0)
			{
				sb.Append(sDataCheckSQL[sDataCheckSQL.Count - 1].ToPackedJSON());
			}
			dataCheckSQL = sb.ToString();
			return true;
		}

		/// <summary>
		/// Given the JSON string returned from a UpdateDataCheckSQL call
		/// (e.g. '{item1}|{item2}|.....{itemN}'), clone the items into the
		/// DataCheckSQL table and tie them to the specified data check
		/// </summary>
		/// <param name="newID"></param>
		/// <param name="dataCheckSQLToClone"></param>
		public static bool AddDataCheckSQLs(decimal newID, string dataCheckSQLToClone)
		{
			// RemoveEmptyEntries means an empty input inserts nothing. A '|' inside an item's JSON
			// is written by GetCloneInfo as \u007c, so it does not split that item.
			string[] itemsToClone = dataCheckSQLToClone.Split(new char[]{'|'}, StringSplitOptions.RemoveEmptyEntries);
			JsonSerializer jsonSerializer = new JsonSerializer();
			jsonSerializer.Converters.Add(new ExtJsonDateConverter());
			jsonSerializer.NullValueHandling = NullValueHandling.Ignore;
			foreach(string item in itemsToClone)
			{
				using(StringReader sr = new StringReader(item))
				{
					JsonTextReader jReader = new JsonTextReader(sr);
					DataCheckSQL dcSQL = new DataCheckSQL();
					dcSQL = jsonSerializer.Deserialize<DataCheckSQL>(jReader);
					dcSQL.nDataCheckUID = newID;
					dcSQL.nDataCheckSQLUID = -1;
					dcSQL.Insert();
					// One audit reason is written for each inserted row.
					Models.AuditModel.UpdateReason("null", Models.NorbetraUser.CurrentUser.nUserUID, "DataCheckSQL");
				}
			}
			return true;
		}

		/// <summary>
		/// Helper method to execute a DataCheck.
		/// </summary>
		/// <param name="nValidationUID">DataCheck UID.</param>
		/// <param name="modelName">Name of object on which to execute the given data check (or null if N/A).</param>
		/// <param name="nAlertUID">Alert UID.</param>
		public static bool ExecuteRunnable(decimal nValidationUID, string modelName = null, decimal nAlertUID = -1)
		{
			// A null or unresolvable model name leaves the model as "{}", so the script runs
			// against an empty object.
			MetTrackModel schema = GetModelSchema(modelName) as MetTrackModel;
			string model = "{}";
			if(schema != null)
			{
				model = schema.ToFullJSON();
			}

			// A simply boolean indicating that the data check is valid (i.e. evaluated model to true)
			bool valid = true;
			Validation dataCheck = Validation.Retrieve(nValidationUID);
			if(dataCheck == null)
			{
				throw Logger.LogAndThrow("Invalid data check uid specified. Cannot execute data check.", null);
			}

			// Only checks whose form name is "runnable", in any letter case, may run here. A null
			// cFormName throws from ToLower.
			if(dataCheck.cFormName.ToLower() != "runnable")
			{
				throw Logger.LogAndThrow(L.__("THIS_DATA_CHECK_CANNOT_BE_RUN_FROM_CODE_IT_IS_NOT_SET_AS"), null);
			}
			
			return DataCheckHelper.ExecuteRunnable(dataCheck.cCode, ref valid, model, nAlertUID);
		}

		/// <summary>
		/// Simple tester to check a model object against a given DataCheck without
		/// having to create a DataCheck in the model
		/// </summary>
		/// <param name="code">The DataCheck code.</param>
		/// <param name="modelName">Name of object to evaluate.</param>
		/// <returns></returns>
		public static bool IsValid(string code, string modelName = null)
		{
			MetTrackModel schema = GetModelSchema(modelName) as MetTrackModel;
			string model = "{}";
			if(schema != null)
			{
				model = schema.ToFullJSON();
			}

			bool valid = false;
			ExecuteRunnable(code, ref valid, model, -1, true);
			return valid;
		}

		/// <summary>
		/// Runs the specified DataCheck code.
		/// </summary>
		/// <param name="code">DataCheck code.</param>
		/// <param name="validDataCheck">Whether or not the DataCheck evaluated to true.</param>
		/// <param name="model">JSON representation of a model's database object.</param>
		/// <returns></returns>
		public static bool ExecuteRunnable(string code, ref bool validDataCheck, string model = "{}", decimal nAlertUID = -1, bool isValidationOnly = false)
		{
			ScriptEngine engine = new ScriptEngine();
			engine.CompatibilityMode = CompatibilityMode.Latest;
			// This needs a live HttpContext to map the script path, so the method cannot run
			// outside a web request.
			engine.ExecuteFile(System.Web.HttpContext.Current.Request.MapPath("~/Scripts/NorbetraWeb.DataCheck.js"));
			
			// build global DataCheck environment
			engine.Global["Model"] = "[" + model + "]";
			engine.Global["$"] = "{ trim: function() { }, ajax: function() { }}";
			engine.Global["DataCheck"] = engine.Global;
			engine.Global["recordID"] = 0;
			engine.Global["appVersion"] = "[2,3,0,30]";
			string[] noop = new string[]{"updateModel", "executeDataCheck", "alert", "Alert", "confirm", "AddValidation", "SetValue", "Prompt", "Execute"};
			for(int i = 0; i < noop.Length; i++)
			{
				// These browser and UI hooks are stubbed so rule scripts written for the client
				// run on the server without error.
				engine.SetGlobalFunction(noop[i], new Action<string>(x =>
				{
					// nothing to do
				}));
			}

			// ExecuteSQL implementation
			bool success = false;
			bool isValid = false;
			// pass and fail both set isValid, so isValid tells whether the script reported an
			// outcome at all and success tells which one. A script that calls neither leaves both
			// false.
			engine.SetGlobalFunction("pass", new Action<string>(x => {success = true; isValid = true;}));
			engine.SetGlobalFunction("fail", new Action<string>(x => {success = false; isValid = true;}));
			engine.SetGlobalFunction("ExecuteSQL", new Action<string, string>((cFunctionName, callback) =>
				{
					string jsObj = DataCheckHelper.ExecuteSQL(cFunctionName, -1, nAlertUID).ToJSON();
					// The callback source is compiled into a global named fnCallback, so a nested
					// ExecuteSQL or UpdateRecipients call replaces the one held by an outer call.
					engine.Execute("var fnCallback = " + callback + ";");
					// ToJSON is called on the result before the null check, so the ?? only covers
					// ToJSON itself returning null.
					engine.Execute("fnCallback(" + (jsObj ?? "{}") + ")");
				}));
			engine.SetGlobalFunction("UpdateRecipients", new Action<string, string>((cFunctionName, callback) =>
				{
					DataTable dt = DataCheckHelper.ExecuteSQL(cFunctionName, -1, nAlertUID) as DataTable;
					if(dt != null)
					{
						// build list
						List<decimal> contacts = new List<decimal>();
						if(dt.Rows != null)
						{
							for(int i = 0; i < dt.Rows.Count; i++)
							{
								DataRow row = dt.Rows[i];
								if(row != null && row.ItemArray[0] != null)
								{
									// Only a first column that holds a decimal counts, so a row
									// whose value is DBNull or another numeric type is skipped and
									// not added as a contact.
									decimal? test = row.ItemArray[0] as decimal?;
									if(test != null && test.HasValue)
									{
										contacts.Add(test.Value);
									}
								}
							}
						}

						// update recips
						if(nAlertUID > 0)
						{
							int recipIndex = 0;
							// first, update/remove all
							List<AlertRecipient> ars = AlertRecipient.GetList(ar => ar.nAlertUID == nAlertUID && ar.lActive != 0 && ar.lDeleted == 0).ToList();
							for(int i = 0; i < ars.Count; i++)
							{
								// recipIndex counts the rows already visited, so the test is the
								// same as i < contacts.Count: the first contacts.Count existing
								// recipients are reassigned in order and the rest are deleted.
								if(recipIndex++ < contacts.Count)
								{
									ars[i].nContactUID = contacts[i];
									ars[i].Update();
								}
								else
								{
									// remove tracked
									ars[i].Delete();
								}
							}

							// add remaining (if any)
							if(recipIndex < contacts.Count)
							{
								// New rows start at ars.Count because each earlier contact already
								// went into an existing recipient. With 3 existing and 5 contacts,
								// contacts[3] and contacts[4] are inserted; with 5 existing and 3
								// contacts, nothing is inserted and 2 are deleted.
								for(int i = ars.Count; i < contacts.Count; i++)
								{
									new AlertRecipient()
									{
										nAlertUID = nAlertUID,
										nContactUID = contacts[i],
										cEmailType = "TO"
									}.Insert();
								}
							}
						}
					}

					engine.Execute("var fnCallback = " + callback + ";");
					engine.Execute("fnCallback()");
				}));
			engine.SetGlobalFunction("SafeNull", new BasicAction((input, foolish) => { return (input == null) ? "" : input.ToString(); }));

			try
			{
				engine.Execute(code);
			}
			catch(Exception ex)
			{
				// Exceptions from the script are swallowed in every case and only logged for
				// IsValid callers; the result is then false for both success and validity.
				if(isValidationOnly)
				{
					Logger.Log(ex);
				}
				
				success = false;
				isValid = false;
			}

			validDataCheck = isValid;
			return success;
		}

		/// <summary>
		/// Execute the DataCheckSQL with the given name.
		/// </summary>
		/// <param name="functionName">Value in DataCheckSQL.cFunctionName.</param>
		/// <param name="nRecordUID">UID of record associated with DataCheck (if multiple, first one is used).</param>
		/// <returns>SQL executed successfully? DataTable result of ExecuteSQL : null.</returns>
		public static object ExecuteSQL(string functionName, decimal nRecordUID, decimal nAlertUID = -1)
		{
			if(functionName == null)
			{
				return null;
			}

			// If several active, undeleted DataCheckSQL rows share a function name, whichever comes
			// back first is used.
			DataCheckSQL sql = DataCheckSQL.GetList(w => (w.cFunctionName == functionName)).FirstOrDefault();
			if(sql == null)
			{ 
				return null;
			}
			// The placeholder tokens are swapped in as plain text. "strUID" is replaced first, so
			// it also rewrites any longer token that contains it before that token's own Replace
			// runs.
			string cSQL = sql.mSQL.Replace("strUID", "" + nRecordUID);
			cSQL = cSQL.Replace("strAlertUID", "" + nAlertUID);
			cSQL = cSQL.Replace("strUserUID", "" + Models.NorbetraUser.CurrentUser.nUserUID);
			cSQL = cSQL.Replace("strActiveFacilityUID", "" + Models.NorbetraUser.CurrentUser.ActiveFacility);
			try
			{
				// try a query
				DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, cSQL);
				if(ds.Tables.Count == 0)
				{
					return null;
				}

				return ds.Tables[0];
			}
			catch
			{
				try
				{
					// try update
					SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, cSQL);
					return null;
				}
				catch(Exception ex)
				{
					Logger.Log(ex);
				}
			}

			return null;
		}

		/// <summary>
		/// Special cases come first because the general rules would turn "Addresses" into
		/// "Addresse"; "Pricing" has no trailing s and is only normalized in case. "Companies"
		/// becomes "Company" and "Sites" becomes "Site".
		/// </summary>
		public static string singularize(this string input)
		{
			if(input.ToLower() == "addresses")
			{
				return "Address";
			}
			else if(input.ToLower() == "pricing")
			{
				return "Pricing";
			}
			else if(input.EndsWith("ies"))
			{
				input = input.Substring(0, input.Length - 3) + "y";
			}
			else if (input.EndsWith("s"))
			{
				input = input.Substring(0, input.Length - 1);
			}

			return input;
		}

		/// <summary>
		/// Gets the schema of the object associated with the DataCheck
		/// e.g. The model's variable 'x' would be the schema returned by this method
		/// </summary>
		/// <param name="model">Name of the object type for the schema.</param>
		/// <returns>The schema of the given type.</returns>
		public static object GetModelSchema(string model)
		{
			if(model == null)
			{
				return null;
			}

			// check if schema has already been created for given object
			if(CachedSchema == null)
			{
				CachedSchema = new Dictionary<string, object>();
			}

			// Lookups use the exact name as given, so "sites" and "Sites" are cached as separate
			// entries.
			lock(CachedSchemaLock)
			{
				if(CachedSchema.ContainsKey(model))
				{
					return CachedSchema[model];
				}
			}

			MetTrackModel returnObj = null;
			try
			{
				// An unknown type gives null, which makes CreateInstance throw. The catch returns
				// null and caches nothing, so the lookup is tried again on every call.
				System.Type t = System.Type.GetType("bravator.Models." + singularize(model), false);
				returnObj = Activator.CreateInstance(t) as MetTrackModel;
				// The dictionary is static and shared by concurrent requests, so access is locked; a
				// second Add of the same name throws and that caller gets null while the first
				// caller's instance stays cached.
				lock(CachedSchemaLock)
				{
					CachedSchema.Add(model, returnObj);
				}
			}
			catch
			{ }
			
			return returnObj;
		}
	}
}
