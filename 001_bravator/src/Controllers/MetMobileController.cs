using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using System.IO;
using bravator.Models;
using System.Web.Configuration;
using bravator.Json;
using Newtonsoft.Json;
using System.Data.Linq;
using MetTeam_Mobile;
using System.Diagnostics;

namespace bravator.Controllers
{
	/// <summary>
	/// Provides access to the MetTeam Mobile Utility for use with MetTeam and MetCAL
	/// </summary>
	[System.Data.Linq.Mapping.Table( Name = "MetMobile" )]
	[LicensedModule(ModuleType.METTeamMobile)]
	public class MetMobileController: ControllerBase
	{
		#region Private Methods

		/// <summary>
		/// Generates a unique 6-digit number num that must end without repeats from name from both workstations and severs
		/// This number can be used for the number of this mobile device
		/// </summary>
		/// <returns></returns>
		private decimal generateUniqueNumber()
		{
			// Picks a 6-digit candidate from 100000 to 999998, since the upper bound of
			// Random.Next is exclusive.
			Random rnd = new Random();
			int num = rnd.Next( 100000, 999999 );
			bool exists1, exists2;

			// check if this number exists as a suffix for any server or workstation and create another number
			using( NorbetraWebDataContext context = new NorbetraWebDataContext() )
			{
				// Each pass runs two queries. The candidate is incremented by one until no server
				// number ends with its digits and no workstation UID or ID equals it.
				do
				{
					// This is a suffix match on the text of the number, so server number 12123456
					// blocks candidate 123456.
					exists1 = context.Servers.Where( w => w.nServerNumber.ToString().EndsWith( num.ToString() ) ).FirstOrDefault() != null;
					exists2 = context.Workstations.Where( w => w.nWorkstationUID == num || w.cWorkstationId == num.ToString() ).FirstOrDefault() != null;
					if( exists1 || exists2 ) num++;
				}
				while( exists1 || exists2 );
			}
			// now the ID opFound is unique

			// return server number
			return num;
		}

		/// <summary>
		/// Generates a new unique transaction number that can be read to identify a specific mobile transaction
		/// This transaction must apply to a set of data that is parceled off to be sent to a mobile device for viewing
		/// </summary>
		/// <returns></returns>
		private decimal generateTransactionUID( bool checkIn = false )
		{
			using( NorbetraWebDataContext context = new NorbetraWebDataContext() )
			{
				// The package history row is tied to the server record that Server.Retrieve
				// returns.
				Server opFound = Models.Server.Retrieve();

				// The export date stays null here. A check-in package is stored as type 4 and a
				// check-out package as type 3.
				PackageHistory recMobileHistory = new PackageHistory
				{
					nServerUID = opFound.nServerUID,
					tExportDate = null,
					nPackageType = checkIn ? (byte)4 : (byte)3
				};

				recMobileHistory.Insert( context );

				// This is the key that Insert assigned. RequestExe treats 0 as a failed insert and
				// throws.
				return recMobileHistory.nPackageHistoryUID;
			}
		}

		#endregion

		#region Actions

		/// <summary>
		/// Requests an executable file to be built for Mobile.
		/// </summary>
		/// <returns></returns>
		public JsonResult RequestExe( bool checkInMode = true, decimal[] facilities = null )
		{
			SimpleLogger.Log( "Requesting Mobile EXE..." );
			// Licenses are only checked when checking out. Check-in builds skip this block.
			if( !checkInMode )
			{
				SimpleLogger.Log( "Checking licenses for Check Out...." );
				// first, check licenses to see if we can even generate a mobile module for this person
				var can = Licensing.CheckLicenseAvailability( ModuleType.METTeamMobile, NorbetraUser.CurrentUser.nUserUID );
				// Available, or any result not listed below, leaves strError null and the build
				// continues.
				string strError = null;
				switch( can )
				{
					case CheckLicenseResult.Available:
						SimpleLogger.Log( "Mobile license available!" );
						break;
					case CheckLicenseResult.AlreadyReserved:
						SimpleLogger.Log( "Mobile license already reserved!" );
						strError = L.__( "YOU_HAVE_ALREADY_RESERVED_MOBILE_ACCOUNT" );
						break;
					case CheckLicenseResult.LicenseExpired:
						SimpleLogger.Log( "Mobile licenses are expired!" );
						strError = L.__( "IT_APPEARS_THIS_LICENSE_MODULE_HAS_EXPIRED" );
						break;
					case CheckLicenseResult.NoAvailableSlots:
						SimpleLogger.Log( "All Mobile licenses are in use!" );
						strError = L.__( "THERE_ARE_NO_MORE_METTEAM_MOBILE_LICENSES_AVAILABLE" );
						break;
					case CheckLicenseResult.NoLicenseFound:
						SimpleLogger.Log( "Mobile licenses not found!" );
						strError = L.__( "IT_APPEARS_THIS_MODULE_HAS_NOT_YET_BEEN_LICENSED" );
						break;
				}

				if( !string.IsNullOrEmpty( strError ) )
				{
					return Json( new SimpleAjaxResult( false, strError ) );
				}
			}

			SimpleLogger.Log( "Getting Mobile file path..." );
			// Only the directory for the current mode is checked here. Both directories are
			// checked again further down, and must also exist on disk.
			if( checkInMode )
			{
				var strPath = SystemDefault.GetValue( "Mobile - Check In Directory", "" );
				SimpleLogger.Log( "Path: " + strPath );
				if( string.IsNullOrEmpty( strPath.Trim() ) )
				{
					return Json( new SimpleAjaxResult( false, L.__( "ERROR_DEFAULT_MOBILE_CHECK_IN_DIRECTORY_INCORRECTLY_CONFIGURED" ) ) );
				}
			}
			else
			{
				var strPath = SystemDefault.GetValue( "Mobile - Check Out Directory", "" );
				SimpleLogger.Log( "Path: " + strPath );
				if( string.IsNullOrEmpty( strPath.Trim() ) )
				{
					return Json( new SimpleAjaxResult( false, L.__( "ERROR_DEFAULT_MOBILE_CHECK_OUT_DIRECTORY_INCORRECTLY_CONFIGURED" ) ) );
				}
			}


			// collect srings to inject into page
			// Part 1, get all the current config path information
			SimpleLogger.Log( "Getting the Connection String." );
			// The whole connection string is embedded in the executable under the setting name
			// "Web.Config".
			var strCfg = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
			SimpleLogger.Log( "Parsing the URI" );
			var strActiveUri = Request.Url.GetLeftPart( UriPartial.Authority );

			SimpleLogger.Log( "Generating the setting list." );
			var lstSettings = new List<MetMobileSetting>();
			lstSettings.Add( new MetMobileSetting( "Web.Config", strCfg ) );
			lstSettings.Add( new MetMobileSetting( "BaseURI", strActiveUri ) );
			if( checkInMode )
			{
				lstSettings.Add( new MetMobileSetting( "CHECK_IN_DIRECTIVE", "true" ) );
			}

			// generate a transaction UID
			SimpleLogger.Log( "Generating the transaction UID" );
			decimal numTransactionUID = generateTransactionUID( checkInMode );
			if( numTransactionUID == 0 )
			{
				// there was a failure to properly generate this package check-out action
				SimpleLogger.Log( "Error. Cannot generate package. Aborting check-out" );
				throw Logger.LogAndThrow( "Error. Cannot generate package. Aborting check-out." );
			}

			SimpleLogger.Log( "Adding more settings." );
			var strCheckOut = SystemDefault.GetValue( "Mobile - Check Out Directory", "" );
			var strCheckIn = SystemDefault.GetValue( "Mobile - Check In Directory", "" );
			var metCALSharedFiles = SystemDefault.GetValue( "Mobile - METCAL Shared Files Path", "" );

			if( string.IsNullOrEmpty( strCheckOut ) || string.IsNullOrEmpty( strCheckIn ) )
			{
				return Json( new SimpleAjaxResult( false, L.__( "ATTENTION_THE_CHECK_OUT_IN_SYSTEM_DEFAULTS_ARE_NOT_CONFIGURED" ) ) );
			}
			else
			{
				if( !Directory.Exists( strCheckOut ) || !Directory.Exists( strCheckIn ) )
				{
					return Json( new SimpleAjaxResult( false, L.__( "ATTENTION_THE_CHECK_OUT_IN_SYSTEM_DEFAULTS_ARE_NOT_CONFIGURED" ) ) );
				}
			}

			if( string.IsNullOrEmpty( metCALSharedFiles ) )
			{
				return Json( new SimpleAjaxResult( false, L.__( "ATTENTION_THE_METCAL_SHARED_FILES_UNC_PATH_SYSTEM_DEFAULT_SETTING_IS_NOT_CONFIGURED" ) ) );
			}

			// Send an approximated value back to the client to inform the user how long it will take to transfer the details to the tablet
			var dbSize = GetDatabaseSize();
			// The size is divided by 1000 and multiplied by 10. For example, 2500 gives 25
			// minutes. Convert.ToInt32 rounds halves to even, so 24.5 becomes 24.
			int minutes = Convert.ToInt32( ( dbSize / 1000 ) * 10 );
			lstSettings.Add( new MetMobileSetting( "EstimatedMinutes", string.Format( "{0}", minutes ) ) );
			lstSettings.Add( new MetMobileSetting( "CheckOutDirectory", strCheckOut ) );
			lstSettings.Add( new MetMobileSetting( "CheckInDirectory", strCheckIn ) );
			lstSettings.Add( new MetMobileSetting( "SharedFilesUnc", metCALSharedFiles ) );
			lstSettings.Add( new MetMobileSetting( "TransactionUID", numTransactionUID.ToString() ) );

			// Part 2, generate an encrypted user, encrypted key if we're in check in mode
			// OR the clear NORBETRA_USER
			SimpleLogger.Log( "Adding the encrypted user uids" );
			// In check-in mode the credentials come from appSettings, and each one is added only
			// if its key exists. In check-out mode they come from the signed-in user.
			if( checkInMode )
			{
				// get from webconfig both the encuser and encpass keys
				// that are keys that identify this metcal system
				if( WebConfigurationManager.AppSettings.AllKeys.Contains( "encuser" ) ) lstSettings.Add( new MetMobileSetting( "encusr_uid", WebConfigurationManager.AppSettings["encuser"] ) );
				if( WebConfigurationManager.AppSettings.AllKeys.Contains( "encpass" ) ) lstSettings.Add( new MetMobileSetting( "encusr_key", WebConfigurationManager.AppSettings["encpass"] ) );
				if( WebConfigurationManager.AppSettings.AllKeys.Contains( "zxtid" ) ) lstSettings.Add( new MetMobileSetting( "metcal_key", WebConfigurationManager.AppSettings["zxtid"] ) );
			}
			else
			{
				// The user is reloaded from the database to produce encusr_key. current_auth_token
				// comes from the session's CurrentUser.
				var objUser = new NorbetraUser( Models.User.Retrieve( NorbetraUser.CurrentUser.nUserUID ) );
				lstSettings.Add( new MetMobileSetting( "encusr_uid", objUser.nUserUID.ToString() ) );
				lstSettings.Add( new MetMobileSetting( "encusr_key", objUser.GetAccessToken() ) );
				lstSettings.Add( new MetMobileSetting( "metcal_key", "" ) );
				lstSettings.Add( new MetMobileSetting("current_auth_token", NorbetraUser.CurrentUser.GetAccessToken() ) );
			}

			SimpleLogger.Log( "Generating a state object." );
			// figure out all the parameters we need to get this transfer started
			var objState = new mobileStateObj()
			{
				transactionStart = DateTime.UtcNow,
				nPackageHistoryUID = numTransactionUID,
			};

			// The dataset and the new device server number are only produced for check-out.
			if( !checkInMode )
			{
				SimpleLogger.Log( "Generating the data set." );
				generateDataSet( facilities, objState );

				SimpleLogger.Log( "Generating a new server number" );
				decimal numServerNumber = generateUniqueNumber();
				SimpleLogger.Log( $"Server number: {numServerNumber}" );
				lstSettings.Add( new MetMobileSetting( "ServerUID", numServerNumber.ToString() ) );
			}
			else
			{
				SimpleLogger.Log( "NOT Generating data set, because we are in check-in mode." );
				if( WebConfigurationManager.AppSettings.AllKeys.Contains( "parentUri" ) ) lstSettings.Add( new MetMobileSetting( "ParentURI", WebConfigurationManager.AppSettings["parentUri"].ToString() ) );
				if( WebConfigurationManager.AppSettings.AllKeys.Contains( "checkoutPackage" ) ) lstSettings.Add( new MetMobileSetting( "CheckOutPackageUid", WebConfigurationManager.AppSettings["checkoutPackage"].ToString() ) );
			}

			// The transfer timeout is only passed through when it is configured.
			if( WebConfigurationManager.AppSettings.AllKeys.Contains( "MobileTransferTimeoutMins" ) ) lstSettings.Add( new MetMobileSetting( "MobileTransferTimeoutMins", WebConfigurationManager.AppSettings["MobileTransferTimeoutMins"].ToString() ) );


			// grab all settings from the mobile Lang class file
			System.Type typeLangFile = typeof( MetTeam_Mobile.Lang );
			System.Reflection.PropertyInfo[] listOfProps = typeLangFile.GetProperties();
			// Adds one setting per public property of MetTeam_Mobile.Lang. The property name is
			// used as the key and the localized text as the value.
			foreach( System.Reflection.PropertyInfo prop in listOfProps )
			{
				var field_name = prop.Name;
				var val = bravator.Helpers.L.__( field_name );
				if( !string.IsNullOrEmpty( val ) )
				{
					// Literal "\n" sequences become real newlines, and commas become "&comma;", so
					// no value from this loop contains a comma. Null or empty values are passed
					// through unchanged.
					val = val.Replace( "\\n", "\n" ).Replace( ",", "&comma;" );
				}
				// add string a dynamic way.
				lstSettings.Add( new MetMobileSetting( field_name, val ) );
			}


			SimpleLogger.Log( "Grabbing byte[] for the executable file." );
			try
			{
				// now compile the mobile executable
				var mobileFileBytes = MetMobile.BuildMetTeamMobile( lstSettings.ToArray(), checkInMode );

				SimpleLogger.Log( "Finished generating executable file!" );
				// now save it so that the http handler can retreive it
				long lngUid = FileManager.AddFile( "METTeamMobile.exe", mobileFileBytes, "application/exe" );
				SimpleLogger.Log( "We're done!" );
				// On success the message holds the stored file's UID, which the client uses to
				// download the executable.
				return Json( new SimpleAjaxResult( true, lngUid.ToString() ) );
			}
			catch( Exception exc )
			{
				// Failures in the build or the save are only logged. Execution falls through to
				// the generic failure result below.
				SimpleLogger.Log( exc );
			}

			return Json( new SimpleAjaxResult( false, L.__( "COULD_NOT_CREATE_METTEAMMOBILE_EXE_CHECKOUT_FILE_PLEASE_TRY_AGAIN" ) ) );
		}
		/// <summary>
		/// check for met cal and mcrt and no open files for a active window with any of those names
		/// </summary>
		public JsonResult FindOpenApplications()
		{
			SimpleLogger.Log( "Checking for open applications " );

			String sFilesOpen = L.__( "MOBILE_APPLICATIONS_RUNNING_MSG" ) + "<br/><br/>"; ;
			// These lookups only see processes on the machine running this web application.
			Process[] processesRunning = Process.GetProcessesByName( "mce32" );
			Process[] RuntimesRunning = Process.GetProcessesByName( "mcrt" );
			if( RuntimesRunning.Length > 0 )
			{
				sFilesOpen += "MET/CAL® RunTime<br/>";
			}

			if( processesRunning.Length > 0 )
			{
				sFilesOpen += "MET/CAL® Editor<br/>";
			}

			// Success is always true. An empty message means neither MET/CAL program is running.
			if( RuntimesRunning.Length > 0 || processesRunning.Length > 0 )
				return Json( new SimpleAjaxResult( true, sFilesOpen ) );
			else
				return Json( new SimpleAjaxResult( true, "" ) );

		}
		#endregion

		private void generateDataSet( decimal[] facilities, mobileStateObj objState )
		{
			MetMobile.GenerateDataset( facilities, objState );
		}

		private double GetDatabaseSize()
		{
			return MetMobile.GetDatabaseSize();
		}
	}
}
