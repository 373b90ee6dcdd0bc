/*
 * Serves JSON and views shared across several modules. For a screen, it reports which fields the
 * current user's security groups do not unlock. It returns a model record by type name and id, or
 * a blank instance of that type, and reads one named property of a record for lookups. It also
 * copies search settings from the query string and TempData into ViewData before rendering the
 * Find and MultiFind views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using System.Data.Linq;

namespace bravator.Controllers
{
	[AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal, ModuleType.METCal, ModuleType.METTeamCommerce)]
	public class SharedController : Controller
    {

        [HttpPost]
        public JsonResult GetButtonSecurityEnMasse(string Screen, string[] Control)
        {
            // A missing screen name or an empty control list yields a null result rather than an
            // empty JSON array.
            if (Screen == null)
                return null;
            if (Control == null)
                return null;
            if (Control.Length == 0)
                return null;

            var Vals = new List<string>();
            var userGroups = NorbetraUser.CurrentUser.SecurityGroups.Select(g => g.cGroupName).ToList();
            using (var db = new NorbetraWebDataContext())
            {
                // Returns one row per link between a screen field and a security group, limited to
                // active, non-deleted fields and links.
                string sqlstr = @"SELECT UC.cField, SCFL.nSecurityGroupUID FROM UCIData UC
							INNER JOIN SecurityGroupFieldLinks SCFL
							ON SCFL.nUCIDataUID = UC.nUCIDataUID
							WHERE UC.cModel = @Screen
							AND UC.lDeleted = 0 AND UC.lActive <> 0
							AND SCFL.lDeleted = 0 AND SCFL.lActive <> 0";
                SqlParameter[] parameters = { new SqlParameter("@Screen", Screen) };
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sqlstr, parameters);

                Dictionary<string, bool> controlList = new Dictionary<string, bool>();

                // A field counts as allowed once any of its rows names a group the user belongs
                // to; a false entry never overwrites a true one. Example: field Save is linked to
                // groups 3 and 7 and the user is in 7, so the group 3 row adds false and the group
                // 7 row sets true.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    decimal nSecurityGroupUID = -1;
                    // When parsing fails, TryParse sets the value to 0, so the row can match only
                    // a group whose id is 0.
                    decimal.TryParse(dr[1].ToString(), out nSecurityGroupUID);
                    if (NorbetraUser.CurrentUser.SecurityGroups.Any(w => w.nSecurityGroupUID == nSecurityGroupUID))
                    {
                        if (controlList.ContainsKey(dr[0].ToString()))
                        {
                            controlList[dr[0].ToString()] = true;
                        }
                        else
                        {
                            controlList.Add(dr[0].ToString(), true);
                        }
                    }
                    else
                    {
                        if (!controlList.ContainsKey(dr[0].ToString()))
                        {
                            controlList.Add(dr[0].ToString(), false);
                        }
                    }
                }

                // Only fields with no matching group are returned, so the list names controls to
                // restrict; fields with no link rows never appear.
                foreach (KeyValuePair<string, bool> controlVal in controlList)
                {
                    if (!controlVal.Value)
                    {
                        Vals.Add(controlVal.Key);
                    }
                }
            }
            return Json(Vals);
        }

		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public JsonResult Retrieve(string Type, decimal? ID, bool EmptyIfNotFound = false)
		{
			// A null or zero ID means a new record, so a default instance of the type named in
			// bravator.Models is sent instead of a database lookup.
			if ((ID ?? 0) == 0)
			{
				var t = System.Type.GetType("bravator.Models." + Type);

				return Json(new
				{
					success = true,
					data = Activator.CreateInstance(t)
				}, JsonRequestBehavior.AllowGet);
			}
			else
			{
				object data = NorbetraWebDataContext.Retrieve(Type, ID.Value);

				if (data == null)
				{
					// Lets callers treat a missing record like a new one instead of receiving a
					// failure.
					if (EmptyIfNotFound)
					{
						var t = System.Type.GetType("bravator.Models." + Type);

						return Json(new
						{
							success = true,
							data = Activator.CreateInstance(t)
						}, JsonRequestBehavior.AllowGet);
					}

					// The message text is looked up by key through the localisation helper.
					return Json(new
					{
						success = false,
						message = L.__("DATA_NOT_FOUND_MSG")
					}, JsonRequestBehavior.AllowGet);
				}

				return Json(new
				{
					success = true,
					data = data
				}, JsonRequestBehavior.AllowGet);
			}
		}

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetLookupValue(string Type, decimal? ID, string Display)
        {
            // A null ID is passed as 0, which normally finds no record and leads to the
            // default-value branch.
            object data = NorbetraWebDataContext.Retrieve(Type, ID ?? 0);

            if (data == null)
            {
                var t = System.Type.GetType("bravator.Models." + Type);
                PropertyInfo p = t.GetProperty(Display);
                object v = null;

                // Only primitive property types get a default value, such as 0 for int; decimal,
                // string and other non-primitive types return null.
                if (p.PropertyType.IsPrimitive)
                    v = Activator.CreateInstance(p.PropertyType);

                return Json(new
                {
                    success = true,
                    data = v
                }, JsonRequestBehavior.AllowGet);
            }

            object value = ConfigHelper.GetPropertyValueByName(data, Display);

            return Json(new
            {
                success = true,
                data = value
            }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Find(string customWhereSession = null) 
		{
            // The value AssociatedAssets is a flag for the view; any other value is passed on as
            // the find SQL.
            if (customWhereSession != null && customWhereSession != "AssociatedAssets")
            {
                ViewData["findSql"] = customWhereSession;
            }
            if (customWhereSession == "AssociatedAssets")
            {
                TempData["AssociatedAssets"] = "true";
            }

            //transfer the TempData colleciton to the View'listData ViewData colleciton for 
            //retrieval by the Find View.  
            foreach (string key in TempData.Keys)
            {
                ViewData[key] = TempData[key];
            }

            // This is set after the copy loop, so it is not in this view's ViewData but stays in
            // TempData for the next request.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";

			return View();
        }

        public ActionResult MultiFind(string customWhereSession = null)
		{
            if (customWhereSession != null)
            {
                ViewData["findSql"] = customWhereSession;
            }

			// Carries the calling controller and context, stored in TempData by an earlier
			// request, through to the view.
			ViewData["Controller"] = TempData["Controller"];
			ViewData["Context"] = TempData["Context"];
			return View();
		}

        public ActionResult ErrorAlert()
        {
            return View();
        }

	}
}
