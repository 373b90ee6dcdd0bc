/*
 * Holds one validation message and the name of the field it concerns.
 */
namespace bravator.Models
{
    public class ValidationError
    {
        public string Field { get; set; }
        public string Message { get; set; }

    }
}
