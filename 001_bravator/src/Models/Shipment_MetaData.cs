/*
 * Declares a shipment-name string property with no validation attributes.
 */
namespace bravator.Models
{
    public class Shipment_MetaData
    {
        #region Properties

        public string cShipmentName { get; set; }

        #endregion Properties
    }
}
