/*
 * Declares a metadata class carrying a foreign-key attribute on a nullable decimal property.
 */
using bravator.Helpers;

namespace bravator.Models
{
    #region AlertParameterSheet
    public class Alert_Metadata
    {
        [ForeignKey("Validation", "Validations", "nValidationUID")]
        public decimal? nDataCheckUID { get; set; }
    }
    #endregion


}
