namespace bravator.Helpers {
	/// <summary>
	/// 0 - METTeam
	/// 1 - METTeamExpress
	/// 2 - METCal
	/// 3 - METTeamMobile
	/// 4 - METTeamCustomerPortal
	/// 5 - METTeamCommerce
	/// 
	/// 6 - INVALID
	/// 7 - ALL
	/// </summary>
	public enum ModuleType {
		METTeam = 0,
		METTeamExpress = 1,
		METCal = 2,
		METTeamMobile = 3,
		METTeamCustomerPortal = 4,
		METTeamCommerce = 5,

		/// <summary>
		/// INVALID and ALL follow the module values, so a new module number must avoid 6 and 7.
		/// </summary>
		INVALID = 6,
		ALL = 7
	}

	/// <summary>
	/// Available is the default value 0.
	/// </summary>
	public enum CheckLicenseResult {
		Available,
		NoLicenseFound,
		LicenseExpired,
		NoAvailableSlots,
		AlreadyReserved
	}
}
