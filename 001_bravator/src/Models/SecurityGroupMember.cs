using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	public partial class SecurityGroupMember : MetTrackModel
	{
		/// <summary>
		/// Returns the name of the database table (or view) with which this object is associated.
		/// Used to look up the object dependency tree.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override string TableName { get { return "SecurityGroupMembers"; } }

		/// <summary>
		/// Returns the name of the field which is the primary key on the object; used in some searches.
		/// </summary>
		[JsonIgnore, ScriptIgnore]
		public override string PrimaryKeyName { get { return "nSecurityGroupMemberUID"; } }

		/// <summary>
		/// Returns the CONTENTS of the field which is the primary key on the object (as a decimal); used in some searches.
		/// </summary>
		[JsonIgnore, ScriptIgnore]
		public override decimal PrimaryKey { get { return nSecurityGroupMemberUID; } }



		/// <summary>
		/// Creates a new UID for inserting. Prefer the function with the same name that takes an NorbetraWebDataContext parameter.
		/// </summary>
		public static decimal GetNewUID()
		{
			// This opens its own context, so the UID is allocated outside any transaction the
			// caller may have open.
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}

		/// <summary>
		/// Creates a new UID for inserting. Prefer this function when you are in a transaction!
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			// The same string is passed as both an input argument and the ref output, so the
			// procedure's output replaces it with the new UID as text.
			string sLastError = "";
			db.spl_NextUID("SecurityGroupMembers", sLastError, false, ref sLastError);
			// decimal.Parse throws if the procedure leaves the output empty or non-numeric, so a
			// failed UID allocation surfaces here as a FormatException.
			return decimal.Parse(sLastError);
		}







		/// <summary>
		/// Fetches a single SecurityGroupMember record, identified by the primary key value provided.
		/// </summary>
		public static SecurityGroupMember Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// Fetches a single SecurityGroupMember record, identified by the primary key value provided. Prefer this function when you are in a transaction!
		/// </summary>
		internal static SecurityGroupMember Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault returns null when no row matches the id, and only the first row is
			// kept if several come back.
			return db.spl_SecurityGroupMembers_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// Returns a collection of type SecurityGroupMember comprised of all records in the database table.
		/// </summary>
		public static IQueryable<SecurityGroupMember> GetList(bool includeInactive = false)
		{
			// The context is disposed on return, which is safe only because the overload below
			// materializes the rows with ToList before wrapping them as IQueryable.
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Returns a collection of type SecurityGroupMember comprised of all records in the database table. Prefer this function when you are in a transaction!
		/// </summary>
		internal static IQueryable<SecurityGroupMember> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// ToList runs the procedure immediately; the returned IQueryable is in memory, so
			// later filters do not go back to the database. Inactive rows come back only when
			// includeInactive is true, passed as 1.
			return db.spl_SecurityGroupMembers_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<SecurityGroupMember>();
		}

		/// <summary>
		/// Returns a collection of type SecurityGroupMember comprised of all records in the database table that pass the provided Where predicate.
		/// </summary>
		public static IEnumerable<SecurityGroupMember> GetList(Expression<Func<SecurityGroupMember, bool>> predicate, bool includeInactive = false)
		{
			// The context is disposed on return; the overload below calls ToList, so the rows are
			// already loaded before disposal.
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Returns a collection of type SecurityGroupMember comprised of all records in the database table that pass the provided Where predicate. Prefer this function when you are in a transaction!
		/// </summary>
		internal static IEnumerable<SecurityGroupMember> GetList(Expression<Func<SecurityGroupMember, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				// With includeInactive, deleted and inactive rows are returned as well.
				return db.SecurityGroupMembers.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// A row counts as live only when lDeleted is 0 and lActive is non-zero; for
				// example, lActive 2 with lDeleted 0 passes, while lActive 1 with lDeleted 1 does
				// not.
				return db.SecurityGroupMembers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
			}
		}








		/// <summary>
		/// Insert should not be called directly. Use MySave.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// The add stamp is applied before the call so the audit fields passed below hold the
			// current values.
			UpdateControlFields(db, StampType.AddStamp);

			// The key is produced by the procedure. If it leaves the output null, .Value throws
			// InvalidOperationException.
			decimal? _return_value = 0;
			db.spl_SecurityGroupMembers_INSERT(
				nSecurityGroupUID,
				nUserUID,
				lActive,
				lDeleted,
				lApproved,
				lAdded,
				nAddFacilityUID,
				nAddUserUID,
				nImportUID,
				ref _return_value);

			// The new key is written back to the object so a later Update or Delete targets the
			// inserted row.
			nSecurityGroupMemberUID = _return_value.Value;
			return _return_value.Value;
		}

		/// <summary>
		/// Update should not be called directly. Use MySave.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			// Update stamp fields are set first, because nUpdateFacilityUID and nUpdateUserUID are
			// sent with the update.
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_SecurityGroupMembers_UPDATE(
				nSecurityGroupMemberUID,
				nSecurityGroupUID,
				nUserUID,
				lActive,
				lDeleted,
				lApproved,
				lAdded,
				nUpdateFacilityUID,
				nUpdateUserUID,
				nImportUID);

			// This always returns true; procedure failures surface only as exceptions.
			return true;
		}

		/// <summary>
		/// Delete should not be called directly. Use Deleted = 1;MySave.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			// The procedure's result code is returned unchanged. A null output makes .Value throw.
			byte? _return_value = 0;

			// The updating user and facility are passed so the delete is attributed. They are not
			// restamped here, so they keep whatever values they held before.
			db.spl_SecurityGroupMembers_DELETE(
				nSecurityGroupMemberUID, 
				nUpdateUserUID,
				nUpdateFacilityUID,
				ref _return_value);

			return _return_value.Value;
		}




		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency check.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSecurityGroupMemberUID", DbType="decimal NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal nSecurityGroupMemberUID
		{
			get
			{
				return this._nSecurityGroupMemberUID;
			}
			set
			{
				// Change events fire only when the value actually differs, so assigning the same
				// value does not mark the entity as modified.
				if ((this._nSecurityGroupMemberUID != value))
				{
					this.OnnSecurityGroupMemberUIDChanging(value);
					this.SendPropertyChanging();
					this._nSecurityGroupMemberUID = value;
					this.SendPropertyChanged("nSecurityGroupMemberUID");
					this.OnnSecurityGroupMemberUIDChanged();
				}
			}
		}

		[bravator.Helpers.ForeignKey("SecurityGroup", "SecurityGroups", "nSecurityGroupUID")]
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSecurityGroupUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nSecurityGroupUID
		{
			get
			{
				return this._nSecurityGroupUID;
			}
			set
			{
				if ((this._nSecurityGroupUID != value))
				{
					this.OnnSecurityGroupUIDChanging(value);
					this.SendPropertyChanging();
					this._nSecurityGroupUID = value;
					this.SendPropertyChanged("nSecurityGroupUID");
					this.OnnSecurityGroupUIDChanged();
				}
			}
		}

		[bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nUserUID
		{
			get
			{
				return this._nUserUID;
			}
			set
			{
				if ((this._nUserUID != value))
				{
					this.OnnUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUserUID = value;
					this.SendPropertyChanged("nUserUID");
					this.OnnUserUIDChanged();
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
				if ((this._lActive != value))
				{
					this.OnlActiveChanging(value);
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
					this.OnlActiveChanged();
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lDeleted
		{
			get
			{
				return this._lDeleted;
			}
			set
			{
				if ((this._lDeleted != value))
				{
					this.OnlDeletedChanging(value);
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
					this.OnlDeletedChanged();
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved
		{
			get
			{
				return this._lApproved;
			}
			set
			{
				if ((this._lApproved != value))
				{
					this.OnlApprovedChanging(value);
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
					this.OnlApprovedChanged();
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded
		{
			get
			{
				return this._lAdded;
			}
			set
			{
				if ((this._lAdded != value))
				{
					this.OnlAddedChanging(value);
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
					this.OnlAddedChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public override decimal nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
					this.OnnAddFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
					this.OnnAddFacilityUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public override decimal nAddUserUID
		{
			get
			{
				return this._nAddUserUID;
			}
			set
			{
				if ((this._nAddUserUID != value))
				{
					this.OnnAddUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
					this.OnnAddUserUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
			set
			{
				if ((this._tAddTime != value))
				{
					this.OntAddTimeChanging(value);
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
					this.OntAddTimeChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public override decimal nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
					this.OnnUpdateFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
					this.OnnUpdateFacilityUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public override decimal nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
					this.OnnUpdateUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
					this.OnnUpdateUserUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime
		{
			get
			{
				return this._tUpdateTime;
			}
			set
			{
				if ((this._tUpdateTime != value))
				{
					this.OntUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
					this.OntUpdateTimeChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tMobileTime
		{
			get
			{
				return this._tMobileTime;
			}
			set
			{
				if ((this._tMobileTime != value))
				{
					this.OntMobileTimeChanging(value);
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
					this.OntMobileTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
					this.OntSystemUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
					this.OntSystemUpdateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				if ((this._nImportUID != value))
				{
					this.OnnImportUIDChanging(value);
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
					this.OnnImportUIDChanged();
				}
			}
		}




		/// <summary>
		/// The setter stores the reference only and does not sync nUserUID, so the key and the
		/// associated User can disagree.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_SecurityGroupMember", Storage="_User", ThisKey="nUserUID", OtherKey="nUserUID", IsForeignKey=true)]
		[ScriptIgnore, JsonIgnore]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public User User
		{
			get
			{
				return this._User;
			}
			set
			{
				this._User = value;
			}
		}

		/// <summary>
		/// As with User, assigning SecurityGroup does not update nSecurityGroupUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SecurityGroup_SecurityGroupMember", Storage="_SecurityGroup", ThisKey="nSecurityGroupUID", OtherKey="nSecurityGroupUID", IsForeignKey=true)]
		[ScriptIgnore, JsonIgnore]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public SecurityGroup SecurityGroup
		{
			get
			{
				return this._SecurityGroup;
			}
			set
			{
				this._SecurityGroup = value;
			}
		}
	}
}
