/*
 * Holds the backing fields, change hooks and construction for SecurityGroupMember, mapped to
 * dbo.SecurityGroupMembers. The properties in SecurityGroupMember.cs store into these fields and
 * call these hooks around each change, and Insert replaces the initial key with the value the
 * database returns.
 */
namespace bravator.Models
{
	using System.ComponentModel;

	/// <summary>
	/// There is a partial class that defines additional validation logic.
	/// </summary>
    [global::System.Data.Services.Common.DataServiceKey("nSecurityGroupMemberUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SecurityGroupMembers")]
	public partial class SecurityGroupMember
	{
		
		/// <summary>
		/// Starts at -1 from the constructor until Insert stores the key returned by
		/// spl_SecurityGroupMembers_INSERT.
		/// </summary>
		private decimal _nSecurityGroupMemberUID;
		
		private decimal _nSecurityGroupUID;
		
		private decimal _nUserUID;
		
		/// <summary>
		/// Integer flags; the predicate GetList keeps only rows with lDeleted equal to 0 and
		/// lActive not 0 unless inactive rows are requested.
		/// </summary>
		private int _lActive;

		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		private decimal _nAddFacilityUID;
		
		private decimal _nAddUserUID;
		
		private System.DateTime _tAddTime;
		
		private decimal _nUpdateFacilityUID;
		
		private decimal _nUpdateUserUID;
		
		private System.DateTime _tUpdateTime;
		
		private System.DateTime _tMobileTime;
		
		/// <summary>
		/// Only this field and _nImportUID are nullable, matching their nullable columns.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		
		private System.Nullable<decimal> _nImportUID;
		
		/// <summary>
		/// Set directly by the association properties, with no change events or hooks, unlike the
		/// column fields.
		/// </summary>
		private User _User;
		
		private SecurityGroup _SecurityGroup;

		#region Extensibility Method Definitions
		partial void OnnSecurityGroupMemberUIDChanging(decimal value);
		partial void OnnSecurityGroupMemberUIDChanged();
		partial void OnnSecurityGroupUIDChanging(decimal value);
		partial void OnnSecurityGroupUIDChanged();
		partial void OnnUserUIDChanging(decimal value);
		partial void OnnUserUIDChanged();
		partial void OnlActiveChanging(int value);
		partial void OnlActiveChanged();
		partial void OnlDeletedChanging(int value);
		partial void OnlDeletedChanged();
		partial void OnlApprovedChanging(int value);
		partial void OnlApprovedChanged();
		partial void OnlAddedChanging(int value);
		partial void OnlAddedChanged();
		partial void OnnAddFacilityUIDChanging(decimal value);
		partial void OnnAddFacilityUIDChanged();
		partial void OnnAddUserUIDChanging(decimal value);
		partial void OnnAddUserUIDChanged();
		partial void OntAddTimeChanging(System.DateTime value);
		partial void OntAddTimeChanged();
		partial void OnnUpdateFacilityUIDChanging(decimal value);
		partial void OnnUpdateFacilityUIDChanged();
		partial void OnnUpdateUserUIDChanging(decimal value);
		partial void OnnUpdateUserUIDChanged();
		partial void OntUpdateTimeChanging(System.DateTime value);
		partial void OntUpdateTimeChanged();
		partial void OntMobileTimeChanging(System.DateTime value);
		partial void OntMobileTimeChanged();
		partial void OntSystemUpdateTimeChanging(System.Nullable<System.DateTime> value);
		partial void OntSystemUpdateTimeChanged();
		partial void OnnImportUIDChanging(System.Nullable<decimal> value);
		partial void OnnImportUIDChanged();
		#endregion

		/// <summary>
		/// Same provider registration as Label, so validation sees metadata-type attributes.
		/// </summary>
		static SecurityGroupMember()
		{
			TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroupMember)), typeof(SecurityGroupMember));
		}

		/// <summary>
		/// Unlike Label, no OnCreated hook runs here; the -1 still passes through the setter and
		/// its hooks.
		/// </summary>
		public SecurityGroupMember()
		{
			this.nSecurityGroupMemberUID = -1;
		}
	}
}
