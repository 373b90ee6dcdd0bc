/*
 * Holds the attribute metadata that Contact links in, making cEmail2 required with a message key
 * for validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;


namespace bravator.Models
{
    [DataServiceKey("nContactUID")]
    public partial class Contact
    {
        public class Contact_MetaData
        {
            [Required(ErrorMessage = "VALIDATION_FIELD_REQUIRED")]
            public string cEmail2
            {
                get;
                set;
            }
        }
    }
}
