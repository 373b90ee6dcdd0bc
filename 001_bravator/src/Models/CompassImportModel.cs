/*
 * Binds the COMPASS import form: the required file name, the target work order and the client's
 * UTC offset in hours.
 */
using System.ComponentModel.DataAnnotations;


namespace bravator.Models
{
    public class CompassImportModel
    {
        [Required]
        [Display(Name="File name")]
        public string cFileName { get; set; }
        public decimal nCallSheetUID { get; set; }
        public double utcOffsetInHours { get; set; }
    }
}
