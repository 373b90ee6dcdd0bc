/*
 * Renders a log view for one asset, passing the decimal id as the view model.
 */
using System.Web.Mvc;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "AssetLogs")]
    public class AssetLogController : ControllerBase
    {
        public ActionResult ViewLog(decimal id)
        {
            return View(id);
        }
    }
}
