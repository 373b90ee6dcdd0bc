/*
 * Routes creating and editing import setups to the Import controller's EditImportSetup action,
 * using id 0 for a new setup. Deletes a setup by first deleting its ImportDefaults rows, then the
 * setup itself, and restores those rows if the setup delete reports failure.
 */
#region Using Directives
using System;
using System.Linq;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;

#endregion

namespace bravator.Controllers
{
	public class ImportSetupController : ControllerBase
	{

		public ActionResult Create()
		{
			return RedirectToAction("EditImportSetup", new System.Web.Routing.RouteValueDictionary { { "Controller", "Import" }, { "Action", "EditImportSetup" }, { "id", 0 } });
		}

		public ActionResult Edit(decimal id)
		{
			return RedirectToAction("EditImportSetup", new System.Web.Routing.RouteValueDictionary { { "Controller", "Import" }, { "Action", "EditImportSetup" }, { "id", id } } );
		}

		[HttpPost]
		public JsonResult Delete(decimal id)
		{
			ImportSetup item = ImportSetup.Retrieve(id);
			if (item == null)
				return Json(new SimpleAjaxResult(false, L.__("INVALID_RECORD_SELECTED")));

			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {

				// The defaults are removed before the setup, so the rollback below can only undo
				// them when the setup delete fails.
				var imports = from d in db.ImportDefaults where d.nImportSetupUID == id select d;
				foreach (var d in imports) {
					d.Delete(db);
				}

				byte result = item.Delete();

				// The byte status becomes the object returned as JSON; its success flag decides
				// the rollback.
				var resultObject = Helper.ProcessDeleteResult(result);
				if (resultObject.success == false) {
					//undo the delete
					foreach (var d in imports) {
						// Clearing lDeleted and calling Update is how each default is restored.
						d.lDeleted = 0;
						d.Update();
					}
				}
				return Json(resultObject);
			}
		}

	}
}
