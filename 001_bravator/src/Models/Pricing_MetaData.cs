/*
 * Marks the effective and expire dates as required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class Pricing_MetaData
    {
        /// <summary>
        /// Both properties are non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [Required()]
        public DateTime tEffectiveDate { get; set; }
        [Required()]
        public DateTime tExpireDate { get; set; }
    }
}
