/*
 * Runs COMPASS data imports for a work order. The file is uploaded into the configured import
 * directory, checked, then imported on a background task while the client polls for progress and
 * may cancel. Application state links these calls. The CompassHelper for a work order is kept
 * under "<nCallSheetUID>_helper", and progress is read from "nCallSheetUID_<nCallSheetUID>" as a
 * CompassImportState. Both entries are cleared when a poll sees 100 percent, and the helper entry
 * is also cleared on cancel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Mvc;
using bravator.Localization;
using bravator.Models;
using bravator.Helpers;
using System.IO;
using System.Web.UI;
using System.DirectoryServices;
using System.Security.Principal;
using System.Threading;
using bravator.Json;
using System.Threading.Tasks;

namespace bravator.Controllers {
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress)]
    public class CompassController : AsyncController {

        [HttpGet]
        public ActionResult CompassImport(decimal nCallSheetUID, double utcOffsetInHours)
        {
            var compassImport = new CompassImportModel();
            compassImport.nCallSheetUID = nCallSheetUID;
            compassImport.utcOffsetInHours = utcOffsetInHours;

            return View(compassImport); 
        }

        [HttpPost]
        public JsonResult CompassImport(FormCollection submitted)
        {
            var newCompassImport = new CompassImportModel();
            UpdateModel(newCompassImport, submitted);

            // Only a bare file name is accepted; see IsPlainFileName.
            if (!IsPlainFileName(newCompassImport.cFileName)) return Json(new SimpleAjaxResult(false, L.__("INVALID_FILE_NAME_DETECTED")));

            // The HttpContext, user, application state and culture are captured on the request
            // thread because the task keeps running after this request has returned.
            var httpsession = System.Web.HttpContext.Current;
            var user = NorbetraUser.CurrentUser;
            var helper = new CompassHelper(newCompassImport.utcOffsetInHours);

            // The helper is stored so that CancelImport can reach the running import. A second
            // import for the same work order replaces the entry.
            System.Web.HttpContext.Current.Application[newCompassImport.nCallSheetUID + "_helper"] = helper;

            var application = System.Web.HttpContext.Current.Application;
            var culture = LocalizationService.GetUserCulture();
            Task.Factory.StartNew(obj =>
            {
                var importObj = obj as CompassImportThreadObject;
                // The worker thread gets a principal built from the captured user, culture and
                // application state.
                Thread.CurrentPrincipal = new PrincipalWrapper(importObj.user, culture, application);
                var backgroundTask = importObj.helper;
                backgroundTask.Import(newCompassImport.cFileName, newCompassImport.nCallSheetUID, httpsession);
            }, new CompassImportThreadObject { user = user, helper = helper });
            // Returns at once. Progress is then read through GetCurrentImportState.
            return Json(new { confirmation = true, workOrderUID = newCompassImport.nCallSheetUID });   
        }

        [HttpPost]
        public void CompassImportUpload(HttpPostedFileWrapper iFile)
        {
            // Decoding starts from the system default encoding, but a byte order mark overrides
            // it. The detected encoding is reused for writing, so the saved file keeps the
            // upload's encoding.
            using (StreamReader sr = new StreamReader(iFile.InputStream, Encoding.Default, true))
            {
                string fileContents = sr.ReadToEnd();
                if (fileContents.Length > 0)
                {
                    string importDir = SystemDefaultHelper.GetValue("Import - Data Directory", null);
                    // A trailing backslash is added so the file name can be appended directly.
                    if (!importDir.EndsWith(@"\")) importDir += @"\";
                    if (!Directory.Exists(importDir)) Directory.CreateDirectory(importDir);

                    // FileInfo.Name keeps only the last path segment, so a client path such as
                    // C:\data\run.txt is saved as run.txt.
                    FileInfo fi = new FileInfo(iFile.FileName);
                    // With append set to false, an existing file of the same name is overwritten.
                    using (StreamWriter sw = new StreamWriter(importDir + fi.Name, false, sr.CurrentEncoding, fileContents.Length))
                    {
                        sw.Write(fileContents);
                    }
                }
                else throw new ApplicationException(L.__("DATA_FILE_IS_EMPTY"));
            }

            // A hand-written JSON body is written and the response is ended, so no other output
            // follows.
            Response.Write("{ \"success\": true, \"message\": \"\" }");
            Response.End();
        }

        public JsonResult GetCurrentImportState(decimal nCallSheetUID)
        {
            var workOrderImportState = HttpContext.Application["nCallSheetUID_" + nCallSheetUID];
            if (workOrderImportState == null) return null;

            var compassImportState = workOrderImportState as CompassImportState;

            // At 100 percent both entries are removed. This poll still returns the final state,
            // and later polls get null.
            if (compassImportState.percentage == 100)
            {
                HttpContext.Application.Remove("nCallSheetUID_" + nCallSheetUID);
                HttpContext.Application.Remove(nCallSheetUID + "_helper");
            }

            if (compassImportState == null) return null;
            return Json(compassImportState);
        }

        [HttpPost]
        public JsonResult CancelImport(decimal nCallSheetUID)
        {
            var ch = (CompassHelper)HttpContext.Application[nCallSheetUID + "_helper"];
            if (ch != null) ch.CancelImport();
            // The entry is removed and success is returned even when no helper was found.
            HttpContext.Application.Remove(nCallSheetUID + "_helper");

            return Json(new SimpleAjaxResult(true, ""));
        }

        [HttpPost]
        public JsonResult VerifyCompassImportFile(string cFileName, decimal nCallSheetUID)
        {
            if (!IsPlainFileName(cFileName)) return Json(new SimpleAjaxResult(false, L.__("INVALID_FILE_NAME_DETECTED")));

            string ErrorMsg = string.Empty;
            if (CompassHelper.ValidateImportFile(cFileName, nCallSheetUID, out ErrorMsg) == false) return Json(new SimpleAjaxResult(false, ErrorMsg));

            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// Path.GetInvalidFileNameChars includes the directory separators, so names like ..\x or
        /// sub/x are rejected. "." and ".." are rejected by name.
        /// </summary>
        private static bool IsPlainFileName(string fileName)
        {
            if (String.IsNullOrEmpty(fileName)) return false;
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return false;
            return fileName != "." && fileName != "..";
        }
    }

    /// <summary>
    /// Passed as the task's state object so the background lambda reads the user and helper
    /// captured at start.
    /// </summary>
    internal class CompassImportThreadObject
    {
        public NorbetraUser user;
        public CompassHelper helper;
    }
}
