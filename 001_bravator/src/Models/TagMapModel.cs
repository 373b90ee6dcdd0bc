using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace bravator.Models
{
    // Inside the namespace, so that TagMap names the class here and not the namespace of that name.
    using Metcal.ProcedureSplitter;

    /// <summary>
    /// The tag maps of a work order's sectioned procedures. Each is a File of type "TagMap" named
    /// after its procedure and linked to the work order through CallSheetFiles; its XML is the
    /// file's content.
    /// </summary>
    public class TagMapModel
    {
        public Dictionary<string, TagMap> TagMaps { get; set; }
        public decimal nCallSheetUID { get; set; }

        public TagMapModel(Dictionary<string, TagMap> tagMaps, decimal nCallSheetUID)
        {
            TagMaps = tagMaps;
            this.nCallSheetUID = nCallSheetUID;
        }

        /// <summary>
        /// Procedure name to tag map XML, for every live tag map linked to the work order.
        /// </summary>
        public static Dictionary<string, string> GetTagMaps(decimal nCallSheetUID)
        {
            using (var db = new NorbetraWebDataContext())
            {
                var files = from l in db.CallSheetFiles
                            join f in db.Files on l.nFileUID equals f.nFileUID
                            where l.nCallSheetUID == nCallSheetUID && l.lDeleted == 0 && f.cFileType == "TagMap" && f.lDeleted == 0
                            select f;
                var maps = new Dictionary<string, string>();
                foreach (var f in files.ToList())
                    if (f.iFile != null && !maps.ContainsKey(f.cFileName))
                        maps.Add(f.cFileName, Encoding.UTF8.GetString(f.iFile.ToArray()).TrimStart('\uFEFF'));
                return maps;
            }
        }

        public static bool HasTagMaps(decimal nCallSheetUID)
        {
            return GetTagMaps(nCallSheetUID).Count > 0;
        }

        /// <summary>
        /// Null when the work order has no tag map for that procedure.
        /// </summary>
        public static string GetTagMap(decimal nCallSheetUID, string procedure)
        {
            string xml;
            return GetTagMaps(nCallSheetUID).TryGetValue(procedure ?? "", out xml) ? xml : null;
        }
    }
}
