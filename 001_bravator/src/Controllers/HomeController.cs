/*
 * Renders the default view for the home page, passing no model.
 */
using System.Web.Mvc;

namespace bravator.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
