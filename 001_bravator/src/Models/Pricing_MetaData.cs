using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;

namespace bravator.Models
{
    public class Pricing_MetaData
    {
        /// <summary>
        /// DateTime is a value type, so Required cannot flag a missing value.
        /// </summary>
        [Required()]
        public DateTime tEffectiveDate { get; set; }
        [Required()]
        public DateTime tExpireDate { get; set; }
    }
}
