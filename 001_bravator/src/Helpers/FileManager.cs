using System;
using System.Runtime.Caching;
using System.Threading;
using System.Web;

namespace bravator.Helpers
{
    /// <summary>
    /// Holds files the server builds (reports, archives, the mobile tool) for a while, so that
    /// the browser can fetch them by id through FileManagerController.DownloadFile.
    /// </summary>
    public static class FileManager
    {
        private class StoredFile
        {
            public string Name;
            public byte[] Data;
            public string ContentType;
        }

        private static long lastId = DateTime.UtcNow.Ticks;

        /// <summary>
        /// Keeps the file for an hour and returns its id.
        /// </summary>
        public static long AddFile(string fileName, byte[] data, string contentType)
        {
            long id = Interlocked.Increment(ref lastId);
            MemoryCache.Default.Set("FileManager_" + id, new StoredFile { Name = fileName, Data = data, ContentType = contentType }, DateTimeOffset.Now.AddHours(1));
            return id;
        }

        /// <summary>
        /// Writes the file as an attachment to the response (the current one when none is given).
        /// </summary>
        public static void DownloadFile(long id, HttpResponse response = null)
        {
            response = response ?? HttpContext.Current.Response;
            var file = MemoryCache.Default.Get("FileManager_" + id) as StoredFile;
            if (file == null)
            {
                response.StatusCode = 404;
                return;
            }
            response.Clear();
            response.ContentType = file.ContentType;
            response.AddHeader("Content-Disposition", "attachment; filename=\"" + file.Name + "\"");
            response.AddHeader("Content-Length", file.Data.Length.ToString());
            response.BinaryWrite(file.Data);
        }
    }
}
