/*
 * Serves the tag maps stored for a call sheet. For one call sheet it parses each stored XML tag
 * map into a TagMap, keeping its stored key, and renders them together. It also reports whether
 * any maps exist, and answers over JSON whether one procedure's map still has incomplete tags.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Metcal.ProcedureSplitter;
using bravator.Helpers;
using bravator.Models;
using bravator.Json;

namespace bravator.Controllers
{
    [AllowedModes(ModuleType.ALL)]
    public class TagMapController : ControllerBase
    {
        public ActionResult ShowPartialProcedure(decimal nCallSheetUID)
        {
            Dictionary<string, TagMap> tagMaps = new Dictionary<string, TagMap>();

            Dictionary<string, string> storedTagMaps = TagMapModel.GetTagMaps(nCallSheetUID);
            // A null or empty result throws rather than rendering an empty view, because the call
            // sheet is then treated as having no sectioned procedure.
            if (storedTagMaps != null && storedTagMaps.Count > 0)
            {
                foreach (KeyValuePair<string, string> procedureTagMapXml in storedTagMaps)
                {
                    TagMap tagMap = new TagMap();
                    tagMap.LoadXml(procedureTagMapXml.Value);
                    // Keys come straight from the stored dictionary, so they are already unique
                    // and Add cannot hit a duplicate.
                    tagMaps.Add(procedureTagMapXml.Key, tagMap);
                }

                return View(new TagMapModel(tagMaps, nCallSheetUID));
            }
            else
                throw Logger.LogAndThrow("Could not load tag map. Is this a sectioned procedure?", null);
        }

        public bool HasSectionedProcedure(decimal nCallSheetUID)
        {
            return TagMapModel.HasTagMaps(nCallSheetUID);
        }

        [HttpPost]
        public JsonResult HasMissingPortions(decimal nCallSheetUID, string procedure)
        {
            string xml = TagMapModel.GetTagMap(nCallSheetUID, procedure);
            // Missing or whitespace-only XML falls through to false, meaning no missing portions,
            // rather than raising an error.
            if (xml != null && xml.Trim().Length > 0)
            {
                TagMap tagMap = new TagMap();
                tagMap.LoadXml(xml);

                if (tagMap.HasIncompleteTags)
                    return Json(new SimpleAjaxResult(true, ""));          
            }
                
            return Json(new SimpleAjaxResult(false, ""));
        }
    }
}
