/*
 * Carries an estimate item, its type, and the facility and estimate identifiers together.
 */
namespace bravator.Models
{
    public class QuoteDefaultModel
    {
        public EstimateItem QuoteDefault { get; set; }
        public vw_Type Type { get; set; }
        public decimal nFacilityUID { get; set; }
        public decimal nEstimateUID { get; set; }
    }
}
