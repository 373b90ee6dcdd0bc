using System.Collections.Generic;
using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// One search row of a find screen, as the user last saved it for the context.
    /// </summary>
    public class FindGridSearchCriteria
    {
        public decimal ContextElementUID { get; set; }
        public string SQLValue { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
        public bool StartsWith { get; set; }
        public bool Exact { get; set; }
        public bool Between { get; set; }

        /// <summary>
        /// The user's saved rows for the context, in their order, for the active lab and mode.
        /// Exact carries flags: 1 for an exact match, 2 for a range (between).
        /// </summary>
        public static List<FindGridSearchCriteria> Load(string context, decimal nUserUID)
        {
            decimal activeFacility = NorbetraUser.CurrentUser.ActiveFacility;
            string facilityType = activeFacility == -1 ? "" : NorbetraUser.CurrentUser.GetActiveFacility().cFacilityType;
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                return dc.spl_FindScreens_GetSearchCriteria(context, nUserUID, null, activeFacility, facilityType, ApplicationMode.Current.ToString())
                    .OrderBy(r => r.nOrder)
                    .Select(r => new FindGridSearchCriteria
                    {
                        ContextElementUID = r.nContextElementUID,
                        SQLValue = r.cValue,
                        Label = r.cDefaultLabel,
                        Value = r.SearchValue,
                        StartsWith = (r.StartsWith ?? 0) != 0,
                        Exact = ((r.Exact ?? 0) & 1) != 0,
                        Between = ((r.Exact ?? 0) & 2) != 0
                    }).ToList();
            }
        }
    }
}
