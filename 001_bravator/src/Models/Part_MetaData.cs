/*
 * Declares validation rules for parts: a description and a part number are both required, each
 * failing with its own message string.
 */
#region Using Directives
using System.ComponentModel.DataAnnotations;
#endregion Using Directives

namespace bravator.Models
{
    public class Part_MetaData
    {
        #region Properties

        /// <summary>
        /// Required rejects null, empty or whitespace-only text.
        /// </summary>
        [Required(ErrorMessage = "YOU_MUST_SUPPLY_DESCRIPTION_MSG")]
        public string cDescription { get; set; }

        [Required(ErrorMessage = "YOU_MUST_SUPPLY_PART_NUMBER_MSG")]
        public string cPartNumber { get; set; }

        #endregion  Properties

    }


}
