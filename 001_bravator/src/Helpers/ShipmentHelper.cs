using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public static class ShipmentHelper
    {
        /// <summary>
        /// True when the shipment already holds a line item for the asset, so that adding a batch
        /// of assets skips the ones already on it.
        /// </summary>
        public static bool AlreadyHasAsset(decimal nAssetUID, decimal nShipmentUID)
        {
            return ShipmentItem.GetList(w => w.nAssetUID == nAssetUID && w.nShipmentUID == nShipmentUID).Any();
        }
    }
}
