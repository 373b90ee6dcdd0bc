/*
 * Metadata class marking cServiceName as required with its own message, beside an empty partial
 * ServiceType.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models {
  public partial class ServiceType {
  }

  public class ServiceType_MetaData {

    [Required(ErrorMessage="YOU_MUST_SUPPLY_SERVICE_NAME_MSG")]
    public string cServiceName { get; set; }
  }
}
