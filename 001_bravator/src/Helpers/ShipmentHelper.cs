using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public static class ShipmentHelper
    {
        /// <summary>
        /// Whether the shipment already has a live line item for the asset.
        /// </summary>
        public static bool AlreadyHasAsset(decimal nAssetUID, decimal nShipmentUID)
        {
            return ShipmentItem.GetList(w => w.nAssetUID == nAssetUID && w.nShipmentUID == nShipmentUID).Any();
        }
    }
}
