using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public static class ServicesHelper
    {
        /// <summary>
        /// Whether a work order's service (its service type name) is a calibration: the service
        /// type row of that name is judged by its type, a name without a row by the name itself.
        /// </summary>
        public static bool IsCalibration(string serviceName, NorbetraWebDataContext db)
        {
            var st = db.ServiceTypes.FirstOrDefault(w => w.cServiceName == serviceName && w.lDeleted == 0);
            return ServiceType.IsCalibration(st != null ? st.cServiceType : serviceName);
        }
    }
}
