using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The signed-in user of a session. AuthenticationController builds one at sign-in and keeps it
    /// in Session["user"]; background tasks reach it through the thread's PrincipalWrapper.
    /// </summary>
    public class NorbetraUser
    {
        /// <summary>
        /// Stands for "nobody signed in": no groups, all facilities (-1) and no access token.
        /// </summary>
        public static readonly NorbetraUser NullUser = new NorbetraUser { securityGroups = new List<SecurityGroup>(), activeFacility = -1 };

        private string accessToken;
        private List<SecurityGroup> securityGroups;
        private decimal? activeFacility;

        private NorbetraUser()
        {
        }

        /// <summary>
        /// Signs the user in: a new access token keys the licence seat, and the session keeps it
        /// under "auth_token" so that LogOff and Session_End can release that seat.
        /// </summary>
        public NorbetraUser(User user)
        {
            nUserUID = user.nUserUID;
            cUsername = user.cUsername;
            accessToken = Guid.NewGuid().ToString("N");
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
                HttpContext.Current.Session["auth_token"] = accessToken;
        }

        /// <summary>
        /// The session's user (NullUser while nobody has signed in); outside a request, the user of
        /// the thread's PrincipalWrapper, else null.
        /// </summary>
        public static NorbetraUser CurrentUser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context != null && context.Session != null)
                    return context.Session["user"] as NorbetraUser ?? NullUser;
                PrincipalWrapper principal = Thread.CurrentPrincipal as PrincipalWrapper;
                return principal != null ? principal.CurrentUser : null;
            }
        }

        public decimal nUserUID { get; private set; }

        public string cUsername { get; private set; }

        public string GetAccessToken()
        {
            return accessToken;
        }

        /// <summary>
        /// The user's active security groups, read once per sign-in.
        /// </summary>
        public List<SecurityGroup> SecurityGroups
        {
            get
            {
                if (securityGroups == null)
                {
                    using (var db = new NorbetraWebDataContext())
                    {
                        securityGroups = (from m in db.SecurityGroupMembers
                                          join g in db.SecurityGroups on m.nSecurityGroupUID equals g.nSecurityGroupUID
                                          where m.nUserUID == nUserUID && m.lActive != 0 && m.lDeleted == 0 && g.lActive != 0 && g.lDeleted == 0
                                          select g).ToList();
                    }
                }
                return securityGroups;
            }
        }

        public bool IsMemberOfGroup(string groupName)
        {
            return SecurityGroups.Any(g => g.cGroupName == groupName);
        }

        public bool IsAdministrator
        {
            get { return IsMemberOfGroup("Administrators"); }
        }

        public bool CanConfigure
        {
            get { return IsMemberOfGroup("Configuration"); }
        }

        /// <summary>
        /// True in a session opened for MET/CAL (flagged "remote").
        /// </summary>
        public bool IsRemoteInstance()
        {
            HttpContext context = HttpContext.Current;
            return context != null && context.Session != null && context.Session["remote"] is bool && (bool)context.Session["remote"];
        }

        public bool IsMobileInstance()
        {
            return MetMobile.IsMobileInstance();
        }

        public bool IsMobile
        {
            get { return IsMobileInstance(); }
        }

        /// <summary>
        /// The UID of the facility the user works in; -1 means all of the user's facilities. It
        /// starts at the user's default facility.
        /// </summary>
        public decimal ActiveFacility
        {
            get
            {
                if (activeFacility == null)
                {
                    Facility facility = GetDefaultFacility();
                    activeFacility = facility != null ? facility.nFacilityUID : -1;
                }
                return activeFacility.Value;
            }
        }

        public void SetActiveFacility(decimal nFacilityUID)
        {
            activeFacility = nFacilityUID;
        }

        public Facility GetActiveFacility()
        {
            return ActiveFacility == -1 ? null : Facility.Retrieve(ActiveFacility);
        }

        /// <summary>
        /// The facility marked default among the user's facilities, else the first of them.
        /// </summary>
        public Facility GetDefaultFacility()
        {
            var link = getFacilityLinks().OrderByDescending(f => f.Value != 0).FirstOrDefault();
            return link.Key == 0 ? null : Facility.Retrieve(link.Key);
        }

        public List<Facility> GetAssignedFacilities()
        {
            List<decimal> uids = getFacilityLinks().Select(f => f.Key).ToList();
            using (var db = new NorbetraWebDataContext())
            {
                return db.Facilities.Where(f => uids.Contains(f.nFacilityUID)).ToList();
            }
        }

        /// <summary>
        /// The user's facilities (UID, lDefault): through the contact in the customer portal,
        /// through the facility-user links otherwise.
        /// </summary>
        private List<KeyValuePair<decimal, int>> getFacilityLinks()
        {
            using (var db = new NorbetraWebDataContext())
            {
                if (HttpContext.Current != null && HttpContext.Current.Session != null && ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
                    return db.spl_Facilities_GetFacilitiesForPortalUser(nUserUID).Select(f => new KeyValuePair<decimal, int>(f.nFacilityUID, f.lDefault)).ToList();
                return db.spl_Facilities_GetFacilitiesForUser(nUserUID).Select(f => new KeyValuePair<decimal, int>(f.nFacilityUID, f.lDefault)).ToList();
            }
        }
    }
}
