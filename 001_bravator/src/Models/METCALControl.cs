/*
 * Pairs a string field with enabled and visible flags.
 */
namespace bravator.Models
{
    public class METCALControl
    {
        public string cField { get; set; }
        public bool lEnabled { get; set; }
        public bool lVisible { get; set; }
    }
}
