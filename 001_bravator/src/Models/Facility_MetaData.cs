/*
 * Declares a single string property, cFacilityName, with no validation attributes.
 */
namespace bravator.Models
{
    public class Facility_MetaData
    {
        public string cFacilityName { get; set; }
    }
}
