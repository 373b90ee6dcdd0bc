using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    public class ModelRulesTests
    {
        // JobNumber takes its validation rules from JobNumber_MetaData through the provider its
        // static constructor registers; a job order number is required, with a message key.
        [Fact]
        public void JobNumberWithoutOrderNumberFailsWithItsMessageKey()
        {
            var job = new JobNumber { nFundingAuthorityUID = 1 };
            var results = new List<ValidationResult>();

            Assert.False(Validator.TryValidateObject(job, new ValidationContext(job, null, null), results, true));
            Assert.Equal("YOU_MUST_SUPPLY_JOB_NUMBER_MSG", results.Single(r => r.MemberNames.Contains("cJobOrderNumber")).ErrorMessage);
        }
    }
}
