using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Whether the database audits changes, and whether the user preference that marks changes
    /// for tracking (see PointHelper.SetChangeTracking) is on.
    /// </summary>
    public static class AuditHelper
    {
        /// <summary>
        /// Auditing is on when the audit triggers have any table registered in AuditTables.
        /// </summary>
        public static bool AuditingEnabled(NorbetraWebDataContext dc)
        {
            return dc.ExecuteQuery<int>("SELECT COUNT(*) FROM AuditTables").First() > 0;
        }

        public static bool ChangeTrackingEnabled(NorbetraWebDataContext dc)
        {
            // UserPreference 2 is "Change Tracking"; "-1" is on.
            var pref = dc.UserPreferences.FirstOrDefault(w => w.nUserPreferenceUID == 2);
            return pref != null && pref.cValue == "-1";
        }
    }
}
