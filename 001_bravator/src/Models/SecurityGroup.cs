/*
 * Maps one row of dbo.SecurityGroups through LINQ to SQL attributes and manages the users who
 * belong to that group. Reads go through stored procedures (RETRIEVE, LIST) or LINQ queries over
 * db.SecurityGroups. Writes go through the INSERT, UPDATE and DELETE procedures, which are passed
 * the instance's current field values. Each public static helper opens and disposes its own
 * NorbetraWebDataContext, while its internal twin works inside a context the caller supplies.
 * Membership is read through the lazily cached Members list, and AddMember and RemoveMember call
 * UCIData.InvalidateSecurityCache after they change links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// Both attributes, and PrimaryKeyName below, name nSecurityGroupUID as the key. TableName
    /// returns the table name without the dbo schema prefix.
    /// </summary>
    [DataServiceKey("nSecurityGroupUID")]
    [Table(Name = "dbo.SecurityGroups")]
    public class SecurityGroup : MetTrackModel
    {
        /// <summary>
        /// Registers a metadata-type description provider for this class, so TypeDescriptor-based
        /// lookups see its attributes. As a static constructor it runs once, before the type is
        /// first used.
        /// </summary>
        static SecurityGroup()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroup)),
                typeof(SecurityGroup));
        }
    
        /// <summary>
        /// -1 marks a group that has not been saved yet; Insert replaces it with the key the
        /// procedure returns.
        /// </summary>
        public SecurityGroup() { nSecurityGroupUID = -1; }

        /// <summary>
        /// Both ignore attributes keep these bookkeeping overrides out of JSON from either
        /// serializer.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public override string TableName { get { return "SecurityGroups"; } }

        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public override string PrimaryKeyName { get { return "nSecurityGroupUID"; } }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override decimal PrimaryKey { get { return nSecurityGroupUID; } }

        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUid = "";
            // The procedure hands the new id back as a string through the ref argument.
            // decimal.Parse throws unless that string holds a number.
            db.spl_NextUID("SecurityGroups", "", false, ref newUid);
            return decimal.Parse(newUid);
        }

        public static SecurityGroup Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static SecurityGroup Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when no row has this id.
            return db.spl_SecurityGroups_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<SecurityGroup> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // The internal overload has already materialized the rows with ToList, so the
                // returned IQueryable is an in-memory query and can still be enumerated after this
                // using block disposes the context.
                return GetList(includeInactive, db);
            }            
        }

        internal static IQueryable<SecurityGroup> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag is sent to the procedure as 1 or 0, and ToList runs the procedure
            // immediately.
            return db.spl_SecurityGroups_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<SecurityGroup> GetList(System.Linq.Expressions.Expression<Func<SecurityGroup, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<SecurityGroup> GetList(System.Linq.Expressions.Expression<Func<SecurityGroup, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // LINQ to SQL translates the predicate expression tree to SQL. Without
            // includeInactive, rows must also have lDeleted == 0 and lActive != 0, so lActive 2
            // counts as active. ToList executes the query before the caller's context can be
            // disposed.
            if (includeInactive)
                return db.SecurityGroups.Where(predicate).Select(ob => ob).ToList();
            else
                return db.SecurityGroups.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        // INSERT
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping comes first so that whatever control fields UpdateControlFields sets are in
            // place before they are read into the procedure arguments.
            this.UpdateControlFields(db, StampType.AddStamp);

            // The procedure writes the new key through this ref argument. .Value throws
            // InvalidOperationException if the procedure leaves it null.
            decimal? newPK = 0;
            db.spl_SecurityGroups_INSERT(this.cGroupName, this.lSystemGroup, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newPK);
            // Storing the key on the instance makes later Update, Delete and Members calls on this
            // object target the new row.
            this.nSecurityGroupUID = newPK.Value;

            return newPK.Value;
        }

        // UPDATE
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Update returns true whenever the procedure call does not throw; failures surface
            // only as exceptions.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_SecurityGroups_UPDATE(this.nSecurityGroupUID, this.cGroupName, this.lSystemGroup, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }
        
	    // DELETE
        internal override byte Delete(NorbetraWebDataContext db)
        {
		    // Delete does not call UpdateControlFields, so the update user and facility sent are
		    // whatever this instance already holds. The byte the procedure writes back is returned
		    // as it is.
		    byte? lDeleting = 0;
		    db.spl_SecurityGroups_DELETE(this.nSecurityGroupUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref lDeleting);

            return lDeleting.Value;
        }



        #region LINQ Properties
        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Column(Storage = "_nSecurityGroupUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required()]
        public decimal nSecurityGroupUID
        {
            get { return this._nSecurityGroupUID; }
            set
            {
                // Each setter in this region notifies only when the value actually changes:
                // SendPropertyChanging fires before the assignment and SendPropertyChanged after
                // it. For example, assigning 5 when the field already holds 5 raises neither
                // notification.
                if ((this._nSecurityGroupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSecurityGroupUID = value;
                    this.SendPropertyChanged("nSecurityGroupUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column, so validation can reject a longer name
        /// before the database does.
        /// </summary>
        [Column(Storage = "_cGroupName", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cGroupName
        {
            get { return this._cGroupName; }
            set
            {
                // String != compares by value, so assigning an equal but separate string instance
                // raises no notifications.
                if ((this._cGroupName != value))
                {
                    this.SendPropertyChanging();
                    this._cGroupName = value;
                    this.SendPropertyChanged("cGroupName");
                }
            }
        }

        [Column(Storage = "_lSystemGroup", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public int lSystemGroup
        {
            get { return this._lSystemGroup; }
            set
            {
                if ((this._lSystemGroup != value))
                {
                    this.SendPropertyChanging();
                    this._lSystemGroup = value;
                    this.SendPropertyChanged("lSystemGroup");
                }
            }
        }

        /// <summary>
        /// The l-prefixed fields hold ints, not bools. The queries in this class treat any nonzero
        /// lActive as active and only lDeleted == 0 as not deleted.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
        public override decimal nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
        public override decimal nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
        public override System.DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
        public override decimal nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
        public override decimal nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
        public override System.DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
        public override System.DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                // Nullable != treats two nulls as equal, so assigning null when the field is
                // already null raises no notifications.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

	    /// <summary>
	    /// nImportUID is declared here rather than overridden. It is passed to both the INSERT and
	    /// UPDATE procedures.
	    /// </summary>
	    [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]	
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
				    this.SendPropertyChanging();
				    this._nImportUID = value;
				    this.SendPropertyChanged("nImportUID");
			    }
		    }
	    }
        #endregion


        #region LINQ Backend
        /// <summary>
        /// The mapping attributes name these fields as Storage, so LINQ to SQL fills them directly
        /// when materializing rows, without the setters or their notifications.
        /// </summary>
        private decimal _nSecurityGroupUID;
        private string _cGroupName;
        private int _lSystemGroup;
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
        private Nullable<System.DateTime> _tSystemUpdateTime;
	    private Nullable<decimal> _nImportUID;
	    #endregion

        /// <summary>
        /// Stays null until Members is first read; that first read fills it.
        /// </summary>
        List<User> members = null;
        public List<User> Members
        {
            get
            {
                // The query runs once per instance. Neither AddMember nor RemoveMember resets this
                // field, so the list reflects the database as it was at the first read on this
                // object.
                if (members == null)
                {
                    using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                    {
                        // A user is included only when both the membership link and the user row
                        // are active and not deleted.
                        members = (from member in db.SecurityGroupMembers
                                   join user in db.Users on member.nUserUID equals user.nUserUID
                                   where member.nSecurityGroupUID == this.nSecurityGroupUID && member.lActive != 0 && member.lDeleted == 0
                                   && user.lActive != 0 && user.lDeleted == 0
                                   select user).ToList();
                    }
                }
                return members;
            }
        }

        public decimal AddMember(User user)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // An active link for the same user and group is reused: its key is returned,
                // nothing is inserted, and the security cache is left alone.
                SecurityGroupMember existing = db.SecurityGroupMembers.Where(member => member.lDeleted == 0 && member.lActive != 0 && member.nUserUID == user.nUserUID && member.nSecurityGroupUID == this.nSecurityGroupUID).FirstOrDefault();
                if (existing != null)
                    return existing.nSecurityGroupMemberUID;

                SecurityGroupMember sgm = new SecurityGroupMember();
                sgm.nUserUID = user.nUserUID;
                sgm.nSecurityGroupUID = this.nSecurityGroupUID;
                // The member's own parameterless Insert is called, so the context opened above is
                // used only for the duplicate check.
                decimal result = sgm.Insert();
                // The cache is invalidated only after a link is actually inserted.
                UCIData.InvalidateSecurityCache();
                return result;
            }
        }

        public void RemoveMember(User user)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // There is no active or deleted filter here, so every link between this user and
                // group, including ones already deleted, is passed to Delete.
                var query = db.SecurityGroupMembers.Where(link => link.nUserUID == user.nUserUID && link.nSecurityGroupUID == this.nSecurityGroupUID);
                foreach (var link in query)
                {
                    link.Delete();
                }
            }
            // Runs after the context is disposed, and also runs when no link matched.
            UCIData.InvalidateSecurityCache();
        }

        public bool IsMember(decimal nUserUID)
        {
            // The first call goes through Members and queries the database. Later calls scan the
            // cached list, comparing nUserUID one entry at a time.
            foreach(User user in this.Members)
            {
                if(user.nUserUID == nUserUID)
                    return true;
            }
            return false;
        }    

    }
}
