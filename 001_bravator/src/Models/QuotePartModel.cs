/*
 * Pairs an estimate item with a part as one model.
 */
namespace bravator.Models
{
    public class QuotePartModel 
    {
        public EstimateItem QuoteDefault { get; set; }
        public Part Part { get; set; }
    }    
}
