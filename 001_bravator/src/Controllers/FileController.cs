/*
 * Serves MVC actions for stored file records and call-sheet attribute files: JSON yes/no checks on
 * a record's template or content state, downloads, create and edit form posts, delete, and a
 * redirect to a shared find screen. Download actions look the record up by id and take its bytes
 * from the stored blob or else from a disk path. They return those bytes with a forced-download
 * content type and a download name built from the caller's name plus the stored file's extension.
 * Create and Edit bind posted form fields onto a record, map two dropdown values to keys through a
 * short-lived data context, then validate and persist, answering with JSON sent as text/html.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Json;
using bravator.Helpers;
using bravator.Models;
using System.IO;


namespace bravator.Controllers
{
    [Table(Name = "Files")]
    public class FileController : ControllerBase
    {
        /// <summary>
        /// Returns the record found by id, serialized as JSON.
        /// </summary>
        public JsonResult Retrieve(decimal id)
        {
            var file = Models.File.Retrieve(id);
            return Json(file);
        }

        [HttpPost]
        public ActionResult IsTemplate(decimal id)
        {
            var file = Models.File.Retrieve(id);
            if (file != null)
            {
                // A null path is treated as empty, so the path test is case-insensitive and cannot
                // throw. A record with a manual template UID counts as a template whatever its
                // path is, and a missing record answers false.
                if ((file.cFilePath ?? "").ToLower() == "templates" || file.nManualTemplateUID != null)
                {
                    return Json(new SimpleAjaxResult(true));
                }
            }
            return Json(new SimpleAjaxResult(false));
        }

        [HttpPost]
        public ActionResult IsManualTemplate(decimal id)
        {
            var file = Models.File.Retrieve(id);
            // The type comparison is exact and case-sensitive, so "manual template" answers false.
            if (file != null && file.cFileType == "Manual Template")
            {
                return Json(new SimpleAjaxResult(true));
            }
            return Json(new SimpleAjaxResult(false));
        }

        [HttpPost]
        public ActionResult IsAttributeTemplate(decimal id)
        {
            // Looks in the attribute records rather than the file records, and applies only the
            // path test, with no manual template check.
            var file = CallSheetAttribute.Retrieve(id);
            if (file != null)
            {
                if ((file.cFilePath ?? "").ToLower() == "templates")
                {
                    return Json(new SimpleAjaxResult(true));
                }
            }
            return Json(new SimpleAjaxResult(false));
        }

        public ActionResult IFileNullCheck(decimal id)
        {

            var file = Models.File.Retrieve(id);
            // Answers true when the record holds no blob, which is the case where the download
            // helpers fall back to the record's path.
            if (file.iFile == null)
            {
                return Json(new SimpleAjaxResult(true));
            }

            return Json(new SimpleAjaxResult(false));
        }

        [AllowedModes(ModuleType.ALL)]
        public ActionResult Open(decimal id, string name = null)
        {
            Models.File file = Models.File.Retrieve(id);

            if (file == null)
            {
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }

            FileContentResult dataFile = null;
            // Every failure inside this block, including the explicit throws, is replaced by the
            // same localized not-found exception in the catch below, so callers cannot tell a
            // missing disk file from a read error.
            try
            {
                    if (string.IsNullOrEmpty(file.cFilePath))
                    {
                        // With no path, the helper returns the blob if one exists. With neither a
                        // blob nor a path, File.Exists on an empty path is false, so the helper
                        // throws.
                        byte[] fileToDownload = getFileData(file);
                        string contentTypeByFile = getContentType(file.cFileName);

                        string contentType = "application/force-download";
                        dataFile = new FileContentResult(fileToDownload.ToArray(), contentType);

                        if (!string.IsNullOrEmpty(name))
                        {
                            // The extension comes from the last dot of the stored name, e.g. name
                            // "Report" with stored "scan.v2.pdf" gives "Report.pdf".
                            dataFile.FileDownloadName = name + getExtention(file.cFileName);
                        }
                        else
                        {
                            // Trimming first and then dropping any directory part turns "
                            // C:\docs\a.txt " into "a.txt".
                            dataFile.FileDownloadName = Path.GetFileName(file.cFileName.Trim());
                        }

                    }
                    else
                    {
                        //If not try to find local file
                        string path = file.cFilePath.ToLower();
                        // The lowercased copy is used only for the prefix tests, and the "http"
                        // prefix also matches "https". The client is redirected to the stored URL
                        // in its original case, and no file result is returned.
                        if (path.StartsWith("http"))
                        {
                            Response.Redirect(file.cFilePath);
                            Response.End();
                            return null;
                        }
                        else if (path.StartsWith("\\") || path.StartsWith("file:"))
                        {
                            var uri = new Uri(path);
                            path = uri.LocalPath;
                            if (System.IO.File.Exists(path))
                            {
                                FileInfo myFile = new FileInfo(path);
                                // FileInfo.ToString gives back the path it was built from, so this
                                // reads the same file that was just checked.
                                byte[] fileToDownload = getFileData(myFile.ToString());
                                string contentTypeByFile = getContentType(myFile.Name);
                                string contentType = "application/force-download";

                                dataFile = new FileContentResult(fileToDownload.ToArray(), contentType);

                                if (!string.IsNullOrEmpty(name))
                                {
                                    dataFile.FileDownloadName = name + getExtention(myFile.Name);
                                }
                                else
                                {
                                    dataFile.FileDownloadName = Path.GetFileName(myFile.Name);
                                }
                            }
                            else {
                                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                            }
                        }
                        else
                        {
                            // Any other path form, such as a plain drive-letter path, ends here.
                            throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                        }
                    }

            }
            catch (Exception)
            {
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }

            return dataFile;
        }

        [AllowedModes(ModuleType.ALL)]
        public ActionResult OpenAttribute(decimal id, string name = null)
        {

            var file = CallSheetAttribute.Retrieve(id);

            if (file == null)
            {
                throw new Exception(L.__("INDICATED_ATTRIBUTE_DOES_NOT_EXIST_MSG"));
            }

            byte[] fileToDownload = getAttributeFileData(file);
            string contentTypeByFile = getContentType(file.cFileName);
            string contentType = "application/force-download";

            FileContentResult dataFile = new FileContentResult(fileToDownload.ToArray(), contentType);
            
            // Without a caller name the stored file name is used whole. With one, the stored
            // extension is appended, and the result is trimmed in both cases.
            if (string.IsNullOrEmpty(name))
            {
                name = file.cFileName;
            }
            else
            {
                name += getExtention(file.cFileName);
            }

            dataFile.FileDownloadName = name.Trim();

            return dataFile;
        }

        public ActionResult Create(string FileType = "")
        {
            // A blank record is rendered with the Edit view, so creating and editing share one
            // form. The type comes from the query string.
            Models.File file = new Models.File();
            file.lActive = -1;
            file.cFileType = FileType;

            return View("Edit", file);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                //IE 8 fix (adds an empty element to model state)
                submitted.Remove("");

                //IE 8 fix which was removed from XMLHttpRequest.js
                Response.ContentType = "text/html";

                Models.File file = new Models.File();

                // A binding failure throws, and the outer catch turns it into the generic failure
                // JSON.
                UpdateModel(file, submitted);

                using (var dataContext = new NorbetraWebDataContext())
                {
                    // Each dropdown's displayed value is swapped for its stored key. When no key
                    // is found, the submitted text is kept as is.
                    file.cAuthority = LocaleHelper.GetDropdownKey(dataContext, "Facilities", "cFacilityType", file.cAuthority) ?? file.cAuthority;
                    file.cFileType = LocaleHelper.GetDropdownKey(dataContext, "Files", "cFileType", file.cFileType) ?? file.cFileType;
                }

                file.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
                }

                // The insert returns the new UID, and zero or less is treated as failure. The
                // success JSON carries the UID under the nWorkOrderFileBlobUID name.
                decimal nNewUID = file.Insert();

                if (nNewUID > 0)
                {
                    return Json(new { Success = true, nWorkOrderFileBlobUID = nNewUID }, "text/html");
                }
                else
                {
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
                }
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
            }
        }

        public ActionResult EditCallsheetFile(decimal id)
        {
            // Resolves the call-sheet link to the file UID it points at, then shows that file's
            // edit form.
            var content = CallSheetFile.Retrieve(id);
            return Edit(content.nFileUID);
        }

        public ActionResult Edit(decimal id)
        {
            return View("Edit", Models.File.Retrieve(id));
        }

        /// <summary>
        /// Request validation is switched off, so posted fields containing markup reach the binder.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            try
            {
                //IE 8 fix (adds an empty element to model state)
                submitted.Remove("");

                //IE 8 fix which was removed from XMLHttpRequest.js
                Response.ContentType = "text/html";

                Models.File file = Models.File.Retrieve(id);

                // Only the posted fields overwrite the retrieved record. Fields not in the form
                // keep their stored values.
                UpdateModel(file, submitted);

                using (var dataContext = new NorbetraWebDataContext())
                {
                    file.cAuthority = LocaleHelper.GetDropdownKey(dataContext, "Facilities", "cFacilityType", file.cAuthority) ?? file.cAuthority;
                    file.cFileType = LocaleHelper.GetDropdownKey(dataContext, "Files", "cFileType", file.cFileType) ?? file.cFileType;
                }

                // Only the first uploaded file is read, and only when it is non-empty. Otherwise
                // the stored blob is left unchanged.
                if (Request.Files.Count > 0 && Request.Files[0].ContentLength > 0)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (var inputStream = Request.Files[0].InputStream)
                        {
                            // The upload is copied in 2048-byte chunks. The final Read returns 0,
                            // writes nothing and ends the loop.
                            Byte[] buffer = new Byte[2048];
                            int count = 0;
                            do
                            {
                                count = inputStream.Read(buffer, 0, buffer.Length);
                                ms.Write(buffer, 0, count);
                            } while (count > 0);

                            file.iFile = ms.ToArray();
                        }
                    }
                }

                file.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    // Validation errors go back as an ExtValidationError built from the whole
                    // ModelState rather than as a single message.
                    return Json(new ExtValidationError(ModelState), "text/html");
                }

                try
                {
                    // An update failure is logged and reported with the too-big message. Any
                    // earlier failure reaches the outer catch and gets that same message, without
                    // logging.
                    file.Update();
                }
                catch (Exception ex2)
                {
                    LogError(ex2, "");
                    return Json(new SimpleAjaxResult(false, L.__("FILE_UPLOAD_ERROR_TOO_BIG")), "text/html");
                }

                return Json(new SimpleAjaxResult(true, L.__("FILE_SAVED")), "text/html");
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("FILE_UPLOAD_ERROR_TOO_BIG")), "text/html");
            }
        }

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            Models.File record = Models.File.Retrieve(id);

            // A missing record maps to RecordNotLocated without calling Delete. The helper then
            // turns the byte code into the response object.
            byte result = record == null ? ModelDeleteResult.RecordNotLocated : record.Delete();

            return Json(Helper.ProcessDeleteResult(result));
        }

        public ActionResult Find(string Type = "Work Order", bool persistFindScreenOnAdd = false)
        {
            // A remote instance disables the add button and takes precedence over the persist
            // flag. The TempData values survive the single redirect to the shared Find action.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "File";
            TempData["Context"] = "FindFiles";
            TempData["Type"] = Type;

            return RedirectToAction("Find", "Shared");
        }

        private byte[] getFileData(Models.File model)
        {

            // The stored blob wins over the path whenever both exist.
            if (model.iFile != null)
            {
                return model.iFile.ToArray();
            }

            if (!System.IO.File.Exists(model.cFilePath))
            {
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }

            FileStream fs = System.IO.File.OpenRead(model.cFilePath);
            // Disposing the reader also closes the FileStream opened above, and the whole file is
            // read in one call.
            using (BinaryReader reader = new BinaryReader(fs))
            {
                return reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }

        /// <summary>
        /// Works like the record overload, with no blob check, for a path already resolved by Open.
        /// </summary>
        private byte[] getFileData(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }

            FileStream fs = System.IO.File.OpenRead(fileName);
            using (BinaryReader reader = new BinaryReader(fs))
            {
                return reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }

        /// <summary>
        /// Does the same blob-then-path read as the file record overload, for attribute records.
        /// </summary>
        private byte[] getAttributeFileData(CallSheetAttribute model)
        {

            if (model.iFile != null)
            {
                return model.iFile.ToArray();
            }

            if (!System.IO.File.Exists(model.cFilePath))
            {
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }

            FileStream fs = System.IO.File.OpenRead(model.cFilePath);
            using (BinaryReader reader = new BinaryReader(fs))
            {
                return reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }

        private static string getContentType(string fileName)
        {
            // Any failure, such as a null name, falls back to octet-stream.
            try { return MimeTypes.GetMIMEType(Path.GetExtension(fileName.Trim())); }
            catch (Exception) { return "application/octet-stream"; }
        }

        private static string getExtention(string fileName)
        {
            string returnValue = "";

            // A dot must appear after the first character, so ".profile" gives "" while "a.b.c"
            // gives ".c". A null name or a name with no dot also gives "".
            if (!string.IsNullOrEmpty(fileName) && fileName.IndexOf('.') > 0)
            {
                returnValue = fileName.Substring(fileName.LastIndexOf('.'));
            }

            return returnValue;
        }
    }
}
