/*
 * Remote endpoints for mobile and MET/CAL clients. They reserve and release licenses, run an
 * asynchronous check-in that the client then polls, and insert, update, retrieve and list model
 * types named in the request. They also bulk-insert calibration point rows over one SQL
 * connection, accept base64 file uploads and compute per-user control security. Check-in inserts a
 * PackageHistory row, returns its UID and hands the import to a background task. That task later
 * writes a failure type (6, 7, 8 or 9) and a message to the row, which IsCheckInComplete and
 * GetCheckInFailureMessage read back. Insert and Update share updateModel and
 * gatherValidationErrors, which fill and read the request's ModelState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using System.Web.Security;
using System.Data.SqlClient;
using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
using System.Data.Linq.Mapping;
using System.Management;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;
using System.Reflection;
using System.Data.SqlTypes;
using System.Web.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Jurassic;


namespace bravator.Controllers
{
	[Table(Name="Remotes")]
		public class RemoteController : Controller
		{
			[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]

				public bool ReserveLicense( decimal encUid, string encKey, string mobileId, string type = "mobile" )
				{
					ModuleType licType = ModuleType.METTeamMobile;

					if ( type == "metcal" )
					{
						licType = ModuleType.METCal;
					}

					Licensing.ReserveLicense( licType, encKey, encUid, mobileId );

					return true;
				}

			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public string ReserveMetCalLicense( decimal nUserUID )
			{
				// Looks up the user, reserves a METCal license keyed by that user's access token
				// with an empty mobile id, and returns the token. An unknown user gets null and
				// nothing is reserved.
				var user = bravator.Models.User.Retrieve( nUserUID );

				if ( user != null )
				{
					var norbetraUser = new NorbetraUser( user );

					Licensing.ReserveLicense( ModuleType.METCal, norbetraUser.GetAccessToken(), nUserUID, "" );

					return norbetraUser.GetAccessToken();
				}

				return null;
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public void ReleaseLicense( string encKey, string type = "mobile" )
			{
				// Any type other than "metcal" releases a METTeam license here, while
				// ReserveLicense defaults to METTeamMobile.
				ModuleType licType = ModuleType.METTeam;

				if ( type == "metcal" )
				{
					licType = ModuleType.METCal;
				}
				Licensing.ReleaseLicense( licType, encKey );
			}

			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public string CheckIn(string name, string workstationName, string encKey, string metCalKey = null, decimal outPackageUid = 0, decimal inPackageUid = 0)
		{
			// Checks run in a fixed order: the check-out package, then the workstation, then its
			// checkout date, and only after that is a check-in row inserted and the file checked.
			// A return after the insert therefore leaves a type 4 row behind.
			SimpleLogger.Log("Performing Check-In...");

			var outPackage = PackageHistory.Retrieve(outPackageUid);
			if (outPackage == null)
				return "Could not locate original package history record.";

			var ws = Workstation.GetList(w => w.cWorkstationName == workstationName).FirstOrDefault();
			if (ws == null)
				return "Could not locate workstation record.";
			SimpleLogger.Log("Checking workstation record...");
			SimpleLogger.Log("UID: " + ws.nWorkstationUID.ToString());
			SimpleLogger.Log("MobileId: " + ws.cMobileId);
			SimpleLogger.Log(string.Format("Checkout: {0}", ws.tCheckoutDate.ToString() ?? "null"));

			// A null checkout date means no open checkout exists, so the method returns before any
			// PackageHistory row is written.
			if (ws.tCheckoutDate == null)
				return "Either this system has already been checked in or the Mobile license for this Check Out was released on the server.";

			// Type 4 is not one of the codes IsCheckInComplete maps to an error. While the row
			// stays 4, polling falls through to the workstation checkout date.
			var package = new PackageHistory()
			{
				nPackageType = 4,
				tImportDate = DateTime.UtcNow,
				nWorkstationUID = ws.nWorkstationUID,
				nServerUID = bravator.Models.Server.Retrieve().nServerUID
			};
			package.Insert();

			var path = SystemDefault.GetValue("Mobile - Check In Directory", "");
			if (string.IsNullOrEmpty(path))
				return "MET/TEAM Mobile check in directory not configured properly.";
			// The trailing backslash makes path + name a child of the directory rather than a
			// sibling name.
			if (!path.EndsWith("\\"))
				path += "\\";

			// GetFullPath resolves ".." segments. With path "D:\In\" and name "..\x.bak", the full
			// path is "D:\x.bak", which does not start with "D:\In\", so the request is refused.
			if (!Path.GetFullPath(path + name).StartsWith(Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase))
				return "UNC Path could not be located.";

			if (!System.IO.File.Exists(path + name))
				return "UNC Path could not be located.";

			// 3E - Successfully handed off to background process. A timeout issue
			//		prevents us for waiting for this process to complete synchronously
			//		even though it could normally take less than one minute to complete.

			// The worker stamps the records it writes with this request's user, as the other background jobs do.
			var user = NorbetraUser.CurrentUser;
			// The task is not awaited, so the response returns as soon as it is queued. Every
			// exception inside it must be caught locally and written to the package row.
			Task.Factory.StartNew(() =>
				{
					// The user is captured on the request thread before StartNew and installed as
					// this thread's principal, so code run in the task sees that user.
					System.Threading.Thread.CurrentPrincipal = new PrincipalWrapper(user);
					try
					{
						// Results of zero or more mean the import ran: 0 is success, and 10, 20
						// and 30 are import errors. Negative results mean the work stopped before
						// importing.
						int result = MetMobile.CheckInDataSet(name, outPackageUid, workstationName);

						if (result >= 0)
						{
							// 4D - Successfully imported and cleaned.
							SimpleLogger.Log("Clean up check-in...");
							// Both the check-out package and this check-in package are cleaned.
							// Cleanup swallows its own exceptions, so the mobile license release
							// below still runs.
							Cleanup(outPackageUid, package.nPackageHistoryUID);
							Licensing.ReleaseLicense(ModuleType.METTeamMobile, encKey);

							if (!string.IsNullOrEmpty(metCalKey))
							{
								try
								{
									// A failure releasing the METCal license marks the row as type
									// 7. That type only survives when result is 0, because any
									// other result is overwritten with type 8 below.
									Licensing.ReleaseLicense( ModuleType.METCal, metCalKey );
								}
								catch
								{
									package.nPackageType = 7;
									package.Update();
								}
							}

							// abstract the error so we're not giving the path to the webdir out to the mobile user
							switch (result)
							{
								// primary key violation when attempting to insert a record has nothing to do with security
								case 10:
									package.cSourceName = "Primary key violation inserting new record.";
									break;
								// imagine somebody changed the primary key of a mobile record? 
								case 20:
									package.cSourceName = "Primary key violation updating a record.";
									break;
								case 30:
									package.cSourceName = "Failure transferring records to the main database.";
									break;
								case 0:
									break;
								default:
									package.cSourceName = "An unknown error occurred during Check In.";
									break;
							}

							// For result 0 nothing else is written, and cSourceName stays unset.
							// For example, result 20 stores the update-violation message with type
							// 8, which IsCheckInComplete reports as -3.
							if (result != 0)
							{
								package.nPackageType = 8;
								package.Update();
							}
						}
						else
						{
							// Failed to Clean or Import (but did not throw an exception)
							switch (result)
							{
								// Negative codes always end as type 9, which polling reports as
								// -4. The message says which precondition inside the import
								// failed.
								case -100:
									package.cSourceName = "PackageHistory record not found.";
									break;
								case -200:
									package.cSourceName = "Check In directory not found.";
									break;
								case -300:
									package.cSourceName = "Mobile database backup file not found.";
									break;
								default:
									package.cSourceName = "An unknown error occurred during Check In.";
									break;
							}

							// 6E - Failed to Check In.
							//      Could not clean up mobile entry,
							//      Could not unzip mobile data file,
							//      Invalid Package 'Check Out' Uid. Not found.
							package.nPackageType = 9;
							package.Update();
						}
					}
					catch (Exception e)
					{
						// Any exception in the background work is logged and the row becomes type
						// 6, which IsCheckInComplete reports as -1.
						SimpleLogger.Log(e);

						// 7E - An unknown fatal error occurred and we were not able to invoke error procedures via try-catch in DataSetImportor.cs or MetMobile.cs.
						package.nPackageType = 6;
						package.Update();
					}
				});

			// 3E - returning a value for PackageHistoryUID will inform the mobile
			//      device that the asynchronous portion of the check-in process
			//      successfully locate the input file and was able to hand-off to
			//      background processes. The application will then be able to 'poll'
			//      for the successful completion of the process to release the license.
			return package.nPackageHistoryUID.ToEnString(); 
		}

			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public void Cleanup( decimal nPackageUID, decimal nCheckInPackageUID = 0 )
			{
				try
				{
					if ( nCheckInPackageUID == 0 )
					{
						nCheckInPackageUID = nPackageUID;
					}

					MetMobile.CleanupMobileProcess( nPackageUID );
					MetMobile.CleanupMobileProcess( nCheckInPackageUID );
				}
				catch
				{

				}
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public void AbortCheckOut(decimal nCheckOutPackageUID, string authToken)
		{
			// Validate that the package UID exists and that the user reserved the license is
			// the user performing the abort action.

			var package = PackageHistory.Retrieve( nCheckOutPackageUID );

			if ( package == null )
			{
				return;
			}

			var userPreference = UserPreference.GetList( w => ( w.cValue == authToken ) &&
				( w.nUserUID == package.nAddUserUID ) ).FirstOrDefault();

			if ( userPreference == null )
			{
				return;
			}

			Cleanup( nCheckOutPackageUID );

			Licensing.ReleaseLicense( ModuleType.METTeamMobile, authToken, true );
		}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public string GetCheckInFailureMessage( decimal nPackageUid )
			{
				var package = PackageHistory.Retrieve( nPackageUid );

				if ( package != null )
				{
					var messageToReturn = package.cSourceName;

					if ( string.IsNullOrEmpty( messageToReturn ) )
					{
						messageToReturn = "";
					}

					return messageToReturn;
				}

				return "";
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public int IsCheckInComplete( string workstationName, decimal nPackageUid )
			{
				var package = PackageHistory.Retrieve( nPackageUid );
				if ( package != null )
				{
					if ( package.nPackageType == 6 )
					{
						return -1;	// Server Error
					}

					if ( package.nPackageType == 7 )
					{
						return -2;	// Mobile Error
					}

					if ( package.nPackageType == 8 )
					{
						return -3;	// Failed to Clean or Import (but did not throw an exception)
					}

					if ( package.nPackageType == 9 )
					{
						return -4;	// Failed to Check In. Could not clean up mobile entry or could not unzip mobile data file or Invalid Package 'Check Out' Uid. Not found.
					}
				}

				var ws = Workstation.GetList( w => w.cWorkstationName == workstationName).FirstOrDefault();
				if ( ws == null )
				{
					return 0;
				}

				if ( ws.tCheckoutDate != null )
				{
					return 0;
				}

				return 1;
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public string GetMobileID()
			{
				return MetMobile.GetMobileID();
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public JsonResult Insert( string Type, FormCollection Data )
			{
				System.Type t = System.Type.GetType( "bravator.Models." + Type, false );
				if ( t == null )
					return Json( new { lSuccess = false, msg = "Invalid Type" } );

				MetTrackModel model = Activator.CreateInstance( t ) as MetTrackModel;
				if ( model == null )
					return Json( new { lSuccess = false, msg = "Invalid Type" } );

				// updateModel copies the posted values and runs the property validators before the
				// model's own Validate. Errors from either step are returned together as one list.
				updateModel( model, Data );
				model.Validate( ModelState );
				if ( ! ModelState.IsValid )
					return Json( new { lSuccess = false, msg = "Failed validation", errors = gatherValidationErrors() } );
				
				// Returns the key produced by Insert.
				decimal pk = model.Insert();
				return Json( new { lSuccess = true, uid = pk } );
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public JsonResult Update( string Type, decimal ID, FormCollection Data )
			{
				// The record is loaded by type name and ID, so updateModel validates every
				// property against the merged existing and posted values.
				var model = NorbetraWebDataContext.Retrieve( Type, ID ) as MetTrackModel;
				if ( model == null )
					return Json( new { lSuccess = false, msg = "Record not found" } );

				updateModel( model, Data );
				model.Validate( ModelState );
				if ( !ModelState.IsValid )
					return Json( new { lSuccess = false, msg = "Failed validation", errors = gatherValidationErrors() } );

                var success = model.Update();
				
				// A false result from model.Update is reported separately from validation
				// failures.
				if ( !success )
					return Json( new { lSuccess = false, msg = "Update failed" } );

				return Json( new { lSuccess = true } );
			}


			[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
			public JsonResult Retrieve( string Type, decimal ID, bool EmptyIfNotFound = false )
			{
				object result = NorbetraWebDataContext.Retrieve( Type, ID );

				if ( result == null )
				{
					if ( EmptyIfNotFound )
					{
						// With EmptyIfNotFound, a missing record yields success with a new
						// instance built by the type's parameterless constructor, rather than an
						// error.
						System.Type t = System.Type.GetType( "bravator.Models." + Type );
						return Json( new { lSuccess = true, data = Activator.CreateInstance( t ) }, JsonRequestBehavior.AllowGet );
					}
					return Json( new { lSuccess = false, msg = "Data not found"}, JsonRequestBehavior.AllowGet );
				}

				return Json( new { lSuccess = true, data = result }, JsonRequestBehavior.AllowGet );
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public ActionResult List( string type, int startRecord = 0, int pageSize = 25, string sortColumn = "", string sortDirection = "", bool includeInactive = false )
			{
				System.Type t = System.Type.GetType( "bravator.Models." + type, false );
				if ( t == null )
				{
					return Json( new { lSuccess = false, msg = "Invalid Type" }, JsonRequestBehavior.AllowGet );
				}

				using ( var db = new NorbetraWebDataContext() )
				{
					var q = db.GetTable( t ).AsQueryable();

					// includeInactive drops only the lActive test. Deleted rows are excluded
					// either way.
					var filtered = q.Where( includeInactive ? "lDeleted == 0" : "lActive != 0 && lDeleted == 0" );

					if ( !string.IsNullOrEmpty( sortColumn ) )
					{
						// A sortDirection of "desc", compared case-insensitively, sorts
						// descending; any other value sorts ascending. An empty sortColumn leaves
						// the order unchanged.
						filtered = filtered.OrderBy( sortColumn.AsDbIdentifier() + ( string.Equals( sortDirection, "desc", StringComparison.OrdinalIgnoreCase ) ? " descending" : "" ) );
					}

					var recordCount = filtered.Count();

					var records = filtered.Skip( startRecord ).Take( pageSize ).Cast<object>().ToList();

					var obj = new { lSuccess = true, totalRecords = recordCount, records = records };

					var res = Json( obj, JsonRequestBehavior.AllowGet );

					return res;
				}
			}


			[OutputCache(NoStore = true, Duration = 0)]
			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
			public string GetBulkPointUids()
			{
				string pointUids = "";

				var sr = new StreamReader(Request.InputStream);

				var strb = sr.ReadToEnd();

				// The body is read as "name=qty", and the text after the first '=' is parsed as
				// the count.
				string[] split = strb.Split('=');
					int qty = Convert.ToInt32(split[1]);

				Queue<decimal> uids = SqlHelper.GetBulkUIDS("Points", qty);

				// Exactly qty UIDs must come back, or the request fails with an exception.
				if (uids.Count == qty)
				{
					for (int nIndex = 0; nIndex < qty; nIndex++)
					{
						decimal nUid = uids.Dequeue();
						pointUids += nUid + ";";
					}
				}
				else
				{
					throw new Exception("Incorrect qty of UIDS generated.");
				}

				// The UIDs are joined with ';' and the trailing separator is removed, so qty 3
				// gives something like "101;102;103".
				return pointUids.Substring(0, pointUids.Length - 1);
			}


			[OutputCache(NoStore = true, Duration = 0)]
			[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
			public string InsertPointsWithUids()
			{
				// Each point is inserted on one shared connection with a fresh command per row.
				// The first failure logs and returns "false". Rows inserted before it remain,
				// since no transaction wraps the loop.
				var table = MetCalDeserializer.Deserialize<MetCalPoint>("Points", Request.InputStream, false);

				if (table.Count == 0)
				{
					Logger.Log("No data in the MetCalPoint");
					return "false";
				}

				var connectionString = WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
				using (SqlConnection sqlConnection = new SqlConnection(connectionString))
				{
					sqlConnection.Open();
					{
                        foreach (MetCalPoint ip in table)
                        {
                            using (SqlCommand sqlCommand = new SqlCommand("", sqlConnection))
                            {
                                try
                                {
                                    // The point UID is copied into nTableUID before the insert.
                                    ip.nTableUID = ip.nPointUID; // gets rid of the need for the flat file to track both...
                                    ip.Insert(sqlCommand);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Log(ex);
                                    return "false";
                                }
                            }
                        }
                    }
				}

				return "true";
			}


			[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public bool InsertGenericPoint(string type)
		{
			IList<IInsertable> table = new List<IInsertable>();

			// The type match is case-insensitive. An unknown type leaves the empty list in place,
			// so nothing is inserted and true is returned.
			switch (type.ToLower())
			{
				case "point":
					table = MetCalDeserializer.Deserialize<MetCalPoint>("Points", Request.InputStream);
					break;

				case "pointreading":
					table = MetCalDeserializer.Deserialize<MetCalPointReading>("PointReadings", Request.InputStream);
					break;

				case "pointambient":
					table = MetCalDeserializer.Deserialize<MetCalPointAmbient>("PointAmbients", Request.InputStream);
					break;

				case "pointstatistic":
					table = MetCalDeserializer.Deserialize<MetCalPointStatistic>("PointStatistics", Request.InputStream);
					break;

				case "pointtolerance":
					table = MetCalDeserializer.Deserialize<MetCalPointTolerance>("PointTolerances", Request.InputStream);
					break;

				case "pointuncertainty":
					table = MetCalDeserializer.Deserialize<MetCalPointUncertainty>("PointUncertainties", Request.InputStream);
					break;

				case "pointexlogical":
					table = MetCalDeserializer.Deserialize<MetCalPointExLogical>("PointExLogicals", Request.InputStream);
					break;

				case "pointexnumeric":
					table = MetCalDeserializer.Deserialize<MetCalPointExNumeric>("PointExNumerics", Request.InputStream);
					break;

				case "pointexstring":
					table = MetCalDeserializer.Deserialize<MetCalPointExString>("PointExStrings", Request.InputStream);
					break;
				}
			bool success = true;
			var connectionString = WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
			using (SqlConnection sqlConnection = new SqlConnection(connectionString))
			{
				sqlConnection.Open();
				{
					// One command is reused for every row. Unlike InsertPointsWithUids, a failing
					// row is logged and the loop continues, and the overall result becomes false.
					using (SqlCommand sqlCommand = new SqlCommand("", sqlConnection))
					{
						if (table != null)
						{
							for (int nIndex = 0; nIndex < table.Count; nIndex++)
							{
								try
								{
									table[nIndex].Insert(sqlCommand);
								}
								catch (Exception ex)
								{
									Logger.Log(ex);
									success = false;
								}
							}
						}
					}
				}
			}
			return success;
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public byte DeleteCallSheetResultWithDependents(decimal nCallSheetResultUID)
		{
			var csr = CallSheetResult.Retrieve(nCallSheetResultUID);
			// A missing record gives ModelDeleteResult.RecordNotLocated; otherwise the result of
			// DeleteWithDependents is returned.
			return csr == null ? ModelDeleteResult.RecordNotLocated : csr.DeleteWithDependents();
		}


		public string ExecuteDataCheck( decimal id, decimal nAlertUID )
		{
			// The runnable's result is returned as its lowercased string form.
			return DataCheckHelper.ExecuteRunnable( id, null, nAlertUID ).ToString().ToLower();
		}

		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public JsonResult CALStdStatus( decimal ID )
		{
			var asset = Asset.Retrieve( ID );
			return Json( asset.GetNextService(), JsonRequestBehavior.AllowGet );
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public DateTime CalculateNextMaintenance( decimal id )
		{
			var service = CallSheet.Retrieve( id );
			// When the calculation yields null, the current local time is returned instead.
			return service.CalculateNextMaintenance() ?? DateTime.Now;
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public decimal CreateCallsheet( decimal id, decimal? nActiveFacilityUID = null, decimal? nUserUID = null )
		{
			// A supplied nUserUID replaces Session["user"] before the call sheet is created and
			// inserted. The new call sheet's key is returned.
			if ( nUserUID != null )
			{
				Session["user"] = new NorbetraUser( bravator.Models.User.Retrieve( nUserUID.Value ) );
			}

			CallSheet cs = CallSheet.CreateCallSheet( id, nActiveFacilityUID, true );
			return cs.Insert();
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public bool Returning( decimal[] ids )
		{
			// One record number is generated and shared by all the returned ids. The result is
			// true only when every id was processed: 5 ids with 4 processed gives false.
			var cRecordNo  = Helper.GenerateCountNumber( "annual", "", "RETURNING", 10 );
            int nCallsRet = ReturningModel.Process( new List<decimal>( ids ), cRecordNo, null );
			return nCallsRet == ids.Count();
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public bool ValidateSession( string access_token = null )
		{
			return LicenseController.ValidateSession( System.Web.HttpContext.Current, access_token );
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public bool AddStandards( decimal nCallSheetUID, decimal[] nAssetUID )
		{
			// Null or empty arrays return false without loading the call sheet.
			if (nAssetUID == null)
				return false;

			if ( nAssetUID.Length == 0 )
				return false;

			var cs = CallSheet.Retrieve( nCallSheetUID );
			cs.AddStandards( nAssetUID );
			return true;
		}


		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public string GetApiVersion()
		{
			return Remote.GetApiVersion();
		}

		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public string AllowMCFromDesktop()
		{
			// Returns the string form of whether the system default is active.
			return SystemDefault.IsActive( "Work Order - Allow MET/CAL from Desktop" ).ToString();
		}


#region Remote File Upload Methods


		[AcceptVerbs( HttpVerbs.Post )]
		public decimal UploadFile( string cFileType, string cFileName, string cFilePath, byte nAccessLevel, int lCheckedOut = 0 )
		{
			try
			{
				using ( StreamReader sr = new StreamReader( Request.InputStream ) )
				{
					bravator.Models.File file = new bravator.Models.File();

					string text = sr.ReadToEnd();

					byte[] data = Convert.FromBase64String( text );

                    if (!string.IsNullOrEmpty(text))
                    {
                        file.iFile = data;
                        file.cFileName = cFileName;
                        file.cFilePath = cFilePath;
                        file.cFileType = cFileType;
                        file.nAccessLevel = nAccessLevel;
                        file.lCheckedOut = lCheckedOut;
                        if (file.IsValid())
                        {
                            return file.Insert();
                        }
                    }
				}
			}
			catch
			{

			}

			return -1;
		}

#endregion

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetControlSecurity(decimal nUserUID)
        {
            // Loads active Enabled and Visible UCIData rows for the MET/CAL security models. Only
            // fields that have both rows appear in the result.
            var result = new List<METCALControl>();
            using (var db = new NorbetraWebDataContext())
            {
				var securityModels = SecurityHelper.GetMETCALSecurityModels();

                var ucis = db.UCIData.Where(uci => securityModels.Contains(uci.cModel) && (uci.lActive != 0 && uci.lDeleted == 0) && (uci.cProperty == "Enabled" || uci.cProperty == "Visible")).ToList();
                var controls = ucis.Select(w => w.cField).Distinct().ToList();
                foreach (var control in controls)
                {
                    UCIData uci_enabled = ucis.Where(w => w.cField == control && w.cProperty == "Enabled").FirstOrDefault();
                    UCIData uci_visible = ucis.Where(w => w.cField == control && w.cProperty == "Visible").FirstOrDefault();
                    bool enabled = false;
                    bool visible = false;

                    // A property is granted when the user belongs to an active group linked to
                    // that row, or when the row has no active group link at all. For example, an
                    // Enabled row linked only to group A, with the user not in A, gives lEnabled
                    // false, while a Visible row with no links gives lVisible true.
                    if (uci_enabled != null && uci_visible != null)
                    {
                        //Is there a special security entry for this control?
                        enabled = (from sgm in db.SecurityGroupMembers
                                        join sgf in db.SecurityGroupFieldLinks on sgm.nSecurityGroupUID equals sgf.nSecurityGroupUID
                                        where sgm.nUserUID == nUserUID
                                        && sgf.nUCIDataUID == uci_enabled.nUCIDataUID
                                        && sgm.lActive != 0 && sgm.lDeleted == 0
                                        && sgf.lActive != 0 && sgf.lDeleted == 0
                                        select sgm.nUserUID).Any();

                        visible = (from sgm in db.SecurityGroupMembers
                                        join sgf in db.SecurityGroupFieldLinks on sgm.nSecurityGroupUID equals sgf.nSecurityGroupUID
                                        where sgm.nUserUID == nUserUID
                                        && sgf.nUCIDataUID == uci_visible.nUCIDataUID
                                        && sgm.lActive != 0 && sgm.lDeleted == 0
                                        && sgf.lActive != 0 && sgf.lDeleted == 0
                                        select sgm.nUserUID).Any();

                        //If no record of the security link between the custom security group and this field exists, then enable it
                        if (!(from sgf in db.SecurityGroupFieldLinks
                              where sgf.nUCIDataUID == uci_enabled.nUCIDataUID && sgf.lActive != 0 && sgf.lDeleted == 0
                              select sgf.nSecurityGroupFieldLinkUID).Any())
                            enabled = true;

                        if (!(from sgf in db.SecurityGroupFieldLinks
                              where sgf.nUCIDataUID == uci_visible.nUCIDataUID && sgf.lActive != 0 && sgf.lDeleted == 0
                              select sgf.nSecurityGroupFieldLinkUID).Any())
                            visible = true;


                        result.Add(new METCALControl() { cField = control, lEnabled = enabled, lVisible = visible });
                    }
                }
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }


		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public void CleanupAfterTerminatedCalibration( decimal? nAssetUID )
		{
			using ( var db = new NorbetraWebDataContext() )
			{
				// For each active call sheet of the asset, its pending results are marked inactive
				// and deleted through the same data context.
				var calSheets =	from c in db.CallSheets
								where c.nAssetUID == nAssetUID
								&& c.lActive != 0 && c.lDeleted == 0
								select c;

				if ( !calSheets.Any() )
				{
					return;
				}

				foreach ( var x in calSheets )
				{
					var callsheetResults =	from c in db.CallSheetResults
											where c.nCallSheetUID == x.nCallSheetUID
											&& c.cCallSheetResultType == "pending" 
											&& c.lDeleted == 0
											select c;

					foreach ( var csr in callsheetResults )
					{
						csr.lActive = 0;
						csr.lDeleted = -1;	// master lActive and lDeleted logic, MetCalToolsRev115.21.01 and MetTrackRev115.20.04
						csr.Update( db );	// Added optional argument so we don't open multiple connection (Nested Performances sucks...)
					}
				}
			}
		}

		private List<string> gatherValidationErrors()
		{
			// Flattens every error message in ModelState into one list, dropping the keys they
			// belong to.
			List<string> ret = new List<string>();

			foreach ( var key in ModelState.Keys )
			{
				var val = ModelState[key];

				if ( val.Errors.Count > 0 )
				{
					foreach ( var err in val.Errors )
						ret.Add( err.ErrorMessage );
				}
			}
			return ret;
		}

		private void updateModel( MetTrackModel model, FormCollection Data )
		{
			// The first pass applies posted values; the second validates every property, not only
			// the posted ones. Properties absent from the post are therefore checked against their
			// current values: defaults on Insert and stored values on Update.
			var type = model.GetType();
			var typeResolver = TypeDescriptor.GetProvider( type );
			var td = typeResolver.GetTypeDescriptor( model );
			var props = td.GetProperties().Cast<PropertyDescriptor>().ToList();

            var dd = new CustomModelMetadataProvider();

            foreach ( var key in Data.Keys )
            {
                try
                {
                    // Every posted key is registered in ModelState with its raw value before any
                    // property check, so errors added later under that key have an entry.
                    if ( !ModelState.ContainsKey( (string)key ) )
                        ModelState.Add( (string)key, new ModelState() { Value = new ValueProviderResult( null, Data[(string)key], System.Globalization.CultureInfo.CurrentCulture ) } );

                    if ( !props.Any( prop => prop.Name == (string)key ) )
                        continue;

                    Func<object> valueAccessor = () => ConfigHelper.GetPropertyValueByName( model, (string)key );
                    var metadata = dd.GetMetadataForProperty( valueAccessor, type, (string)key );

                    // Keys without metadata, or whose metadata marks the property read-only, are
                    // skipped silently. An exception while setting a value is recorded as a model
                    // error under that key.
                    if ( metadata == null || metadata.IsReadOnly )
                        continue;

                    ConfigHelper.SetPropertyByName( model, (string)key, Data[(string)key] );
                }
                catch ( Exception ex )
                {
                    ModelState.AddModelError( (string)key, ex.Message );
                }
            }

            foreach ( PropertyDescriptor prop in props )
            {
                var key = prop.Name;
                Func<object> valueAccessor = () => ConfigHelper.GetPropertyValueByName( model, key );
                ModelMetadata metadata = dd.GetMetadataForProperty( valueAccessor, type, key );
                var validators = metadata.GetValidators( ControllerContext ).ToList();

                foreach ( ModelValidator v in validators )
                {
                    // A null or empty value with a required validator adds the localized required
                    // message formatted with the property name and skips that validator's own
                    // check. Validator exceptions are ignored.
                    var value = valueAccessor();

                    if ( value == null || value as string == "" )
                    {
                        if ( v.IsRequired )
                        {
                            ModelState.AddModelError( key, string.Format( L.__( "IS_REQUIRED_MSG" ), key ) );
                            continue;
                        }
                    }

                    try
                    {
                        var results = v.Validate( value );

                        if ( results == null )
                            continue;

                        foreach ( var res in results )
                            ModelState.AddModelError( key, res.Message );
                    }
                    catch
                    {
                        // not enough information to validate; ignore
                    }
                }
            }

            return;
		}
	}
}
