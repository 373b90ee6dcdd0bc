/*
 * Validation metadata for users: username, password, first and last names and initials are
 * required, and the password is limited to 40 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    // metadata class for model validations
    public partial class User
    {
    }

    public class User_Metadata
    {
        [Required(ErrorMessage="VALIDATION_FIELD_REQUIRED")]
        public string cUsername { get; set; }

        /// <summary>
        /// Sets a maximum length only; an empty password is rejected by Required instead.
        /// </summary>
        [StringLength(40)]
        [Required(ErrorMessage="VALIDATION_FIELD_REQUIRED")]
        public string cPassword { get; set; }
        
        [Required(ErrorMessage="VALIDATION_FIELD_REQUIRED")]
        public string cFirstName { get; set; }
        
        [Required(ErrorMessage="VALIDATION_FIELD_REQUIRED")]
        public string cLastName { get; set; }
        
        [Required(ErrorMessage="VALIDATION_FIELD_REQUIRED")]
        public string cInitials { get; set; }
    }
}
