/*
 * Extends the call-sheet model with a date range, a location and three flags, and links a buddy
 * class through MetadataType so attributes on its same-named properties apply to this model's
 * properties.
 */
#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;
#endregion Using Directives

namespace bravator.Models
{
    // bool properties so they are not null in collection query
    [MetadataType(typeof(RecallModel_BuddyData))]
    public class RecallModel : CallSheet
    {

        public DateTime tStartDate { get; set; }
        public DateTime tEndDate { get; set; }
        public string cPhysicalLocation { get; set; }
        public bool lSortOrder { get; set; }
        public bool lExclude { get; set; }
        public bool lIncludeChildren { get; set; }
    }

    /// <summary>
    /// Only tEndDate carries an attribute here; the other buddy properties add no rules.
    /// </summary>
    public class RecallModel_BuddyData
    {
        public DateTime tStartDate { get; set; }

        [Required]
        public DateTime tEndDate { get; set; }
        public string cPhysicalLocation { get; set; }
        public bool lSortOrder { get; set; }
        public bool lExclude { get; set; }
        public bool lIncludeChildren { get; set; }
    }


}
