/*
 * Groups a Pricing, a TypeProcedureDefault and a vw_Type into one model.
 */
namespace bravator.Models
{
    public class PricingModel
    {
        public Pricing pri { get; set; }
        public TypeProcedureDefault tpd { get; set; }
        public vw_Type typ { get; set; }
    }
}
