/*
 * Exposes a GET action that passes a numeric id and the current HTTP response to a shared
 * file-download helper.
 */
using System.Web;
using System.Web.Mvc;
using bravator.Json;
using bravator.Helpers;

namespace bravator.Controllers
{
    public class FileManagerController : ControllerBase
    {
        [HttpGet()]
        public ActionResult DownloadFile(long id)
        {
            Helpers.FileManager.DownloadFile(id, System.Web.HttpContext.Current.Response);
            // MVC treats a null result as empty, so the response stays as the helper left it.
            return null;
        }
    }
}
