/*
 * Metadata class marking nContactUID as required, beside an empty partial ToolAssignment
 * declaration for model validation.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    // metadata class for model validations
    public partial class ToolAssignment
    {

    }

    public class ToolAssignment_MetaData
    {
        [Required]
        public decimal nContactUID { get; set; }
    }
}
