using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace bravator.Models
{
    /// <summary>
    /// Metadata class; its property carries no validation attributes.
    /// </summary>
    public class Facility_MetaData
    {
        public string cFacilityName { get; set; }
    }
}
