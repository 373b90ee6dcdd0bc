/*
 * Holds the log-on user name and password; both are required, and the password is marked as
 * password-type data.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class LogOnModel
    {
        [Required]
        [Display(Name = "User name")]
        public string UserName { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        [Required]
        public string Password { get; set; }
    }
}
