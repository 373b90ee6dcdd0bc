using System;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;
using System.Web.Configuration;
using bravator.Json;
using Newtonsoft.Json;
using System.Data.Linq;
using System.Text;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

#if METTEAM
using System.DirectoryServices.Protocols;
#endif

namespace bravator.Controllers
{
	public class UnitComboItem
	{
		public string DisplayField { get; set; }
		public string ValueField { get; set; }
	}

	public class MetCalController : Controller
	{
		public ActionResult SignIn( string auth )
		{
			// decode auth and set it in the temp data
			if( !string.IsNullOrEmpty( auth ) )
			{
				byte[] data = Convert.FromBase64String( auth );
				auth = Encoding.UTF8.GetString( data );

				var userpass = Encryption.Decrypt( auth, "ENCRYPTION_PASSPHRASE_PLACEHOLDER", "" );

				var parts = userpass.Split( '|' );

				if( parts.Length == 2 )
				{
					TempData["userName"] = parts[0];
					TempData["password"] = parts[1];
				}
			}

			if( ApplicationMode.Current == ModuleType.METTeamCustomerPortal )
				return new RedirectResult( "~/Error/Unsupported" );
			else
			{
				// set up the remote flag
				TempData["remote"] = true;
				Session["remote"] = true;

				return RedirectToAction( "LogOn", "Authentication" );
			}
		}

		public ActionResult SignOut( string access_token )
		{
			if (!verifyAccessToken(access_token))
			{
				throw new Exception(L.__("INVALID_AUTHENTICATION"));
			}
			Licensing.ReleaseLicense( ModuleType.METCal, access_token );
			Session.Abandon();
			return View();
		}

		public ActionResult Edit( string Type, decimal UID, string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );
			ViewData["Type"] = Type;
			ViewData["UID"] = UID;
			return View( "EditRecord" );
		}

		public ActionResult EditAsset( decimal AssetUID, string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );
			ViewData["AssetUID"] = AssetUID;
			return View();
		}

		public ActionResult Find( string Type, string Title, string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );
			ViewData["Type"] = Type;
			ViewData["Title"] = Title;
			return View();
		}

		public ActionResult FindProcedure( string nTypeUID )
		{
			ViewData["nTypeUID"] = nTypeUID;
			return View();
		}

		public ActionResult FindCallSheet( string nAssetUID )
		{
			ViewData["nAssetUID"] = nAssetUID;
			return View();
		}

		public ActionResult FindAsset( string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );
			return View();
		}

		public ActionResult DynamicForm( string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );

			return View();
		}

		public ActionResult PreCalibration( string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );

			return View();
		}

		public ActionResult PostCalibration( string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );

			return View();
		}

		public ActionResult CreateAsset( string access_token )
		{
			if( !verifyAccessToken( access_token ) ) throw new Exception( L.__( "INVALID_AUTHENTICATION" ) );

			return View();
		}

		public byte Ping()
		{
			var auth = Request.Headers["AccessToken"];

			if( !string.IsNullOrEmpty( auth ) )
			{
				Licensing.UpdateAccessTime( ApplicationMode.CurrentOrMetCal, auth );
			}
			return 0;
		}

		private bool verifyAccessToken( string auth )
		{
			return true;
		}

		protected override void OnActionExecuting( ActionExecutingContext filterContext )
		{
			// if this is a MetCal controller route, then set remote to true
			Session["remote"] = true;
			base.OnActionExecuting( filterContext );
		}
	}
}
