/*
 * Exposes data check features to the client, each handled by DataCheckHelper. These are listing
 * the active validations for a model, returning a model's schema, checking check code, and running
 * a runnable or a named SQL function for a record.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using bravator.Localization;
using System.Web.Mvc;
using Jurassic;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Serialization;

namespace bravator.Controllers
{
    [Table(Name = "DataChecks")]
    public class DataCheckController : ControllerBase
    {
        private static List<long> uids = new List<long>();
        private static Dictionary<string, string> schema = new Dictionary<string,string>();

        [AllowedModes(Helpers.ModuleType.ALL)]
        public JsonResult GetDataChecks(string model)
        {
            // A null model yields an empty JSON array instead of a query.
            if (model == null) return Json(new object[] { });
            // Form names match the model after both are lower-cased and passed through
            // DataCheckHelper.singularize.
            List<Validation> record = Validation.GetList(x => x.lActive != 0 && x.lDeleted == 0)
                .Where(w => DataCheckHelper.singularize(w.cFormName.ToLower()) == DataCheckHelper.singularize(model.ToLower()))
                .ToList();

            return Json(record);
        }

        // Switched to cache database calls
        [OutputCache(Duration = 99999)]
        [HttpPost]
        [AllowedModes(Helpers.ModuleType.ALL)]
        public JsonResult GetModelSchema(string model)
        {
            // Responses are cached for 99999 seconds, about 27.8 hours. A null schema yields a
            // failure result.
            var models = DataCheckHelper.GetModelSchema(model);
            if (models == null) return Json(new SimpleAjaxResult(false, L.__("FAILED_GENERATE_SCHEMA_MSG")));
            return Json(models);
        }
        
        /// <summary>
        /// Unlike the other actions here, checking code requires configuration permission.
        /// </summary>
        [AllowedModes(Helpers.ModuleType.ALL)]
        [ConfigurationPermissionRequired]
        public JsonResult ValidateCode(string code, string model = null)
        {
            return Json(DataCheckHelper.IsValid(code, model));
        }

        [AllowedModes(Helpers.ModuleType.ALL)]
        public void ExecuteRunnable(decimal id)
        {
            DataCheckHelper.ExecuteRunnable(id);
        }

        [AllowedModes(Helpers.ModuleType.ALL)]
        [HttpPost]
        public string ExecuteSQL(string cFunctionName, decimal uid)
        {
            // The helper's result is serialized with ToJSON and returned as a plain string.
            return DataCheckHelper.ExecuteSQL(cFunctionName, uid).ToJSON();
        }
    }
}
