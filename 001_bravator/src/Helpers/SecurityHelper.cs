using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Field security settings kept as UCIData properties.
    /// </summary>
    public static class SecurityHelper
    {
        /// <summary>
        /// The UCI models that hold the MET/CAL controls' security: those named "METCAL…".
        /// </summary>
        public static List<string> GetMETCALSecurityModels()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return db.UCIData.Where(w => w.cModel.StartsWith("METCAL") && w.lDeleted == 0 && w.lActive != 0)
                    .Select(w => w.cModel).Distinct().OrderBy(m => m).ToList();
            }
        }

        /// <summary>
        /// Stores the field's "Required" property ("True"/"False") and refreshes its cached copy.
        /// </summary>
        public static void SetRequired(string table, string field, bool required)
        {
            var property = UCIData.GetFieldProperty(table, field, "Required", "False");
            property.cValue = required.ToString();
            property.Update();
            UCIData.UpdateFieldPropertyCache(table, field, "Required", property.cValue);
        }

        /// <summary>
        /// The fields of a table whose "Required" property is true.
        /// </summary>
        public static List<string> GetBulkIsRequired(string table)
        {
            return UCIData.GetList(w => w.cModel == table && w.cProperty == "Required").Where(w => string.Equals((w.cValue ?? "").Trim(), "true", StringComparison.OrdinalIgnoreCase))
                .Select(w => w.cField).Distinct().ToList();
        }
    }
}
