/*
 * Marks cFileType and cFileName as required data-annotation properties.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class File_MetaData
    {
        [Required(AllowEmptyStrings = false)]
        public string cFileType { get; set; }
        /// <summary>
        /// The default Required settings also reject empty strings, like cFileType's.
        /// </summary>
        [Required()]
        public string cFileName { get; set; }
    }
}
