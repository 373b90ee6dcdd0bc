/*
 * Extends CallSheet with a start and end date, an include-children flag and an owner string, and
 * links a separate metadata class through MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    [MetadataType(typeof(BusinessStats_MetaData))]
    public class BusinessStatus : CallSheet
    {
        public DateTime tStartDate { get; set; }
        public DateTime tEndDate { get; set; }
        public bool lIncludeChildren { get; set; }
        public string cOwner { get; set; }
        
    }

    /// <summary>
    /// Properties here are matched by name against the model's properties, and none of them carries
    /// attributes.
    /// </summary>
    public class BusinessStats_MetaData
    {
#region Lookups

        public decimal nTypeUID { get; set; }
        public decimal nFacilityUID { get; set; }
        public decimal nWorkingFacilityUID { get; set; }
        public decimal nDepartmentUID { get; set; }

#endregion 
    }
}
