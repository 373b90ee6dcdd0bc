using System.Collections.Generic;
using System.Linq;
using System.Text;
using Metcal.ProcedureSplitter;

namespace bravator.Models
{
    /// <summary>
    /// The tag maps of a work order's sectioned procedures. Each is an XML file of type "TagMap",
    /// named after its procedure and linked to the work order through CallSheetFiles (the same
    /// link CallSheetResult's delete removes).
    /// </summary>
    public class TagMapModel
    {
        public Dictionary<string, TagMap> TagMaps { get; private set; }
        public decimal nCallSheetUID { get; private set; }

        public TagMapModel(Dictionary<string, TagMap> tagMaps, decimal nCallSheetUID)
        {
            TagMaps = tagMaps;
            this.nCallSheetUID = nCallSheetUID;
        }

        /// <summary>
        /// The tag map XML of each procedure, keyed by procedure name.
        /// </summary>
        public static Dictionary<string, string> GetTagMaps(decimal nCallSheetUID)
        {
            using (var db = new NorbetraWebDataContext())
            {
                var files = from csf in db.CallSheetFiles
                            join f in db.Files on csf.nFileUID equals f.nFileUID
                            where csf.nCallSheetUID == nCallSheetUID && csf.lDeleted == 0 && f.cFileType == "TagMap" && f.lDeleted == 0
                            select f;
                var maps = new Dictionary<string, string>();
                foreach (var f in files)
                    maps[f.cFileName] = f.iFile == null ? "" : Encoding.UTF8.GetString(f.iFile.ToArray());
                return maps;
            }
        }

        public static bool HasTagMaps(decimal nCallSheetUID)
        {
            return GetTagMaps(nCallSheetUID).Count > 0;
        }

        /// <summary>
        /// The procedure's tag map XML, or null when the work order has none for it.
        /// </summary>
        public static string GetTagMap(decimal nCallSheetUID, string procedure)
        {
            string xml;
            return GetTagMaps(nCallSheetUID).TryGetValue(procedure ?? "", out xml) ? xml : null;
        }
    }
}
