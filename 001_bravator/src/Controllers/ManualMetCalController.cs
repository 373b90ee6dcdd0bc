/*
 * Serves two actions, Test and Test2, each returning the default view for its action name with no
 * model.
 */
using System.Web;
using System.Web.Mvc;


namespace bravator.Controllers
{
    /// <summary>
    /// Controller serving the ManualMetCal test views
    /// </summary>

	[System.Data.Linq.Mapping.Table(Name="ManualMetCals")]
	public class ManualMetCalController : ControllerBase
	{
        public ActionResult Test()
        {
            return View();
        }

        public ActionResult Test2()
        {
            return View();
        }
	}
}
