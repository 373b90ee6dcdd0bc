/*
 * Pairs a field's key and value with model and label strings; ReadOnly defaults to false.
 */
namespace bravator.Models
{
    public class DynamicField
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Model { get; set; }
        public string Label { get; set; }
        public bool ReadOnly = false;
    }
}
