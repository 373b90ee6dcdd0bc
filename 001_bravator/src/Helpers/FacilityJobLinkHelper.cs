using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Rules on facility job links: one live link per facility, job and working facility, and one
    /// default link per facility.
    /// </summary>
    public static class FacilityJobLinkHelper
    {
        public static bool FacilityJobLinkAlreadyExists(FacilityJobLink model)
        {
            return FacilityJobLink.GetList(w => w.nFacilityJobLinkUID != model.nFacilityJobLinkUID && Equals(w.nFacilityUID, model.nFacilityUID)
                && w.nJobNumberUID == model.nJobNumberUID && w.nWorkingFacilityUID == model.nWorkingFacilityUID).Any();
        }

        /// <summary>
        /// Whether another live link of the same facility is already the default.
        /// </summary>
        public static bool HasDefault(decimal nFacilityJobLinkUID)
        {
            var model = FacilityJobLink.Retrieve(nFacilityJobLinkUID);
            return model != null && OtherDefaults(model).Any();
        }

        /// <summary>
        /// Clears the default flag on the facility's other links before model becomes the default.
        /// </summary>
        public static void FacilityJobLinkDefaultsCleanup(FacilityJobLink model)
        {
            foreach (var link in OtherDefaults(model))
            {
                link.lDefault = 0;
                link.Update();
            }
        }

        private static System.Collections.Generic.List<FacilityJobLink> OtherDefaults(FacilityJobLink model)
        {
            return FacilityJobLink.GetList(w => w.nFacilityJobLinkUID != model.nFacilityJobLinkUID && Equals(w.nFacilityUID, model.nFacilityUID) && w.lDefault != 0).ToList();
        }
    }
}
