using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Text;
using bravator.Models;

using bravator.Json;
using Newtonsoft.Json;
using System.IO;

namespace bravator.Helpers
{
    /// <summary>
    /// bravatorWeb Helper functions for Ext GWT
    /// </summary>
    public class AssetHelper
    {
        /// <summary>
        /// get all the asset info
        /// this includes asset, asset services, information about the type
        /// </summary>
        /// <param name="id">ID of the object to be cloned</param>
        /// <param name="utcOffset">how far on either side of Greenwich Mean time the user is</param>
        /// <param name="asset">JSON for Asset object</param>
        /// <param name="assetEx">JSON for AssetEx object</param>
        /// <param name="services">JSON for all AssetService objects for this asset</param>
        /// <param name="typeInfo">JSON for the Type object affilitated with this asset</param>
        public static bool GetCloneInfo(decimal id, double utcOffset, out string asset, out string assetEx, out string services, out string typeInfo)
        {
            Asset asst = new Asset();
            var assetServices = new List<AssetService> { };
            var assetExtra = new AssetEx
            {

            };
            // Defaults stand in when no matching row is found, so the serializing steps below
            // always have an object to work on.
            Models.Type assetType = new Models.Type
            {

            }; ;
            // gather information from the database
            using (var the_database = new NorbetraWebDataContext())
            {
                var assetQuery = from a1 in the_database.Assets
                                 where a1.nAssetUID == id && a1.lDeleted == 0
                                 select a1;
                // Only a live (lDeleted == 0) asset is loaded; otherwise the blank Asset is cloned
                // and its type stays the blank Type.
                if (assetQuery.Any())
                {
                    asst = assetQuery.First();

                    var typeQuery = from t1 in the_database.Types
                                    where t1.nTypeUID == asst.nTypeUID
                                    select t1;
                    if (typeQuery.Any())
                    {
                        assetType = typeQuery.First();
                    }
                }

                // Services and extra data are looked up by the requested id directly, not through
                // the found asset, so they load even when the asset itself is deleted or missing.
                var serviceQuery = from a2 in the_database.AssetServices
                                   where a2.nAssetUID == id && a2.lDeleted == 0
                                   select a2;
                if (serviceQuery.Any())
                {
                    assetServices = serviceQuery.ToList();
                }

                var assetExQuery = from e1 in the_database.AssetEx
                                   where e1.nAssetUID == id && e1.lDeleted == 0
                                   select e1;
                if (assetExQuery.Any())
                {
                    assetExtra = assetExQuery.First();
                }
            }

            // if using this for a cloning operation, null out the identifiers
            asst.cID = null;
            asst.cBarcode = null;
            asst.cSerialNumber = null;
            asst.nImportUID = null;
            // -1 marks every record as new so the copy never points at the source asset's rows.
            asst.nAssetUID = -1;
            asst.cStatus = null;

            assetExtra.nAssetExUID = -1;
            assetExtra.nAssetUID = -1;

            // These objects were loaded from the database; changing their keys here only affects
            // the returned JSON, as the context is already disposed.
            foreach (var service in assetServices)
            {
                service.nAssetServiceUID = -1;
                service.nAssetUID = -1;
            }

            // serialize the information that we gathered
            asset = asst.ToFullJSON();
            assetEx = assetExtra.ToFullJSON();

            // serialize list of services as one big string
            var sb = new StringBuilder();
            // Services are joined with "|" as separator, none after the last; e.g. three services
            // give "s1|s2|s3". A "|" inside any service's JSON text is written as the JSON escape
            // \u007c, so AddAssetServices splits only at the separators.
            for (int i = 0; i < assetServices.Count - 1; i++)
            {
                sb.Append(assetServices[i].ToPackedJSON());
                sb.Append("|");
            }

            // Guard needed because the loop above stops one short; with no services the result is
            // an empty string.
            if (assetServices.Count > 0)
            {
                sb.Append(assetServices[assetServices.Count - 1].ToPackedJSON());
            }

            services = sb.ToString();
            typeInfo = assetType.ToFullJSON();

            return true;
        }

        /// <summary>
        /// use the JSON to create the asset services in the database
        /// </summary>
        /// <param name="newID">newly created Asset ID</param>
        /// <param name="assetServicesToClone">serialized asset services</param>
        public static bool AddAssetServices(decimal newID, string assetServicesToClone)
        {
            // deserialize asset services
            String[] assetServicesClone = assetServicesToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var serializerAssetServices = new JsonSerializer();
            // The same date converter must be used here as for writing, or service dates may not
            // round-trip.
            serializerAssetServices.Converters.Add(new ExtJsonDateConverter());
            serializerAssetServices.NullValueHandling = NullValueHandling.Ignore;

            foreach (String assetService in assetServicesClone)
            {
                using (StringReader reader = new StringReader(assetService))
                {
                    var jsonReader = new JsonTextReader(reader);
                    AssetService service = new AssetService();
                    service = serializerAssetServices.Deserialize<AssetService>(jsonReader);

                    // Incoming keys are overwritten, so each service is attached to the new asset
                    // whatever the JSON held.
                    service.nAssetUID = newID;
                    service.nAssetServiceUID = -1;
                    service.Insert();
                    // An audit reason is written once per inserted service.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AssetServices");
                }
            }

            return true;
        }
    }
}
