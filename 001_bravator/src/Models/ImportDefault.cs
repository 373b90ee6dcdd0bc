/*
 * Maps the dbo.ImportDefaults table, whose rows pair an import setup key with a table name, a
 * column name and a default record key, alongside the usual active, deleted, approved and
 * add/update control columns. Public static methods open a NorbetraWebDataContext, hand it to an
 * internal overload and dispose it afterwards, so results are materialized with ToList before they
 * return. Reads go through dedicated RETRIEVE and LIST routines or through a LINQ query on the
 * ImportDefaults table. Writes stamp control fields through UpdateControlFields and then pass
 * property values positionally to the INSERT and UPDATE routines. Each row refers to its
 * ImportSetup through nImportSetupUID.
 */
namespace bravator.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Data.Services.Common;
    using Newtonsoft.Json;
    using System.Web.Script.Serialization;

    /// <summary>
    /// The table is named ImportDefaults here, in TableName and in the spl_NextUID call, and
    /// DataServiceKeyAttribute names the same key column that PrimaryKeyName reports.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ImportDefaults")]
    [DataServiceKeyAttribute("nImportDefaultUID")]
    public class ImportDefault : MetTrackModel
    {

        /// <summary>
        /// Backing fields for the mapped columns; each is named as Storage by its column attribute,
        /// so LINQ to SQL writes them directly when it materializes rows, bypassing the setters and
        /// their notifications.
        /// </summary>
        private decimal _nImportDefaultUID;

        private decimal _nImportSetupUID;

        private string _cTableName;

        private string _cColumnName;

        private decimal _nDefaultRecordUID;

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

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<decimal> _nImportUID;

        /// <summary>
        /// Backs the ImportSetup association property; within this class only that property's
        /// setter assigns it.
        /// </summary>
        private ImportSetup _ImportSetup;

        /// <summary>
        /// Runs once per type and registers a descriptor provider, so TypeDescriptor-based readers
        /// such as data-annotation validation also see attributes supplied through a
        /// MetadataTypeAttribute.
        /// </summary>
        static ImportDefault()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefault)), typeof(ImportDefault));
        }

        public ImportDefault()
        {
            // Starts the key at -1 instead of 0; Insert replaces it with the key returned by the
            // database. Because -1 differs from the field's default, the setter raises its
            // notifications here.
            nImportDefaultUID = -1;
        }

        #region IMetTrackModel Members

        /// <summary>
        /// These three members describe the row to the base class and are excluded from JSON.NET
        /// and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "ImportDefaults"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nImportDefaultUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get { return nImportDefaultUID; }
        }

        #endregion

        /// <summary>
        /// Creates and disposes a context just for this call; the internal overload reuses a
        /// caller's context.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string nextUID = "";
            db.spl_NextUID("ImportDefaults", "", false, ref nextUID);
            // The routine returns the next key as text through nextUID; decimal.Parse throws
            // FormatException if that text is not numeric.
            return decimal.Parse(nextUID);
        }

        public static ImportDefault Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ImportDefault Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when no row matches the id, so callers must handle a
            // missing record.
            return db.spl_ImportDefaults_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<ImportDefault> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ImportDefault> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The includeInactive flag is passed to the routine as 1 for true and 0 for false.
            var result = db.spl_ImportDefaults_LIST(includeInactive ? 1 : 0);

            // ToList executes the call before the public overload disposes the context;
            // AsQueryable wraps that list, so operators added later run in memory rather than in
            // SQL.
            return result.ToList().AsQueryable();
        }

        public static IEnumerable<ImportDefault> GetList(Expression<Func<ImportDefault, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate becomes part of the SQL query, so it may use only members and calls LINQ
        /// to SQL can translate; anything else makes ToList throw.
        /// </summary>
        internal static IEnumerable<ImportDefault> GetList(Expression<Func<ImportDefault, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                // With includeInactive, the caller's predicate is the only filter, so deleted and
                // inactive rows come back too.
                var query = db.ImportDefaults.Where(predicate);
                return query.Select(ob => ob).ToList();
            }
            // Otherwise a row must have lDeleted equal to 0 and a nonzero lActive. For example,
            // lActive 2 with lDeleted 0 is kept, while lActive 0 or lDeleted 1 is dropped.
            var result = db.ImportDefaults.Where(predicate).Where(w => (w.lDeleted == 0 && w.lActive != 0));
            return result.Select(ob => ob).ToList();

        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping comes first so the add facility and add user values read in the next call
            // are already set.
            UpdateControlFields(db, StampType.AddStamp);
            decimal? resultUID = 0;
            // Arguments are positional and follow this order: setup key, table name, column name,
            // default record key, the four flags, add facility, add user and import key, then the
            // ref output for the new key.
            db.spl_ImportDefaults_INSERT(nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref resultUID);
            // Writing the new key back lets later Update or Delete calls on this object target the
            // inserted row; the cast throws InvalidOperationException if resultUID comes back
            // null.
            nImportDefaultUID = (decimal)resultUID;
            return (decimal)resultUID;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            // Same positional order as Insert, with the key added first and the update facility
            // and update user in place of the add values.
            db.spl_ImportDefaults_UPDATE(nImportDefaultUID, nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Always returns true; a failure surfaces only as an exception from the data-context
            // call.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // Passes the key, then the update user before the update facility.
            db.spl_ImportDefaults_DELETE(nImportDefaultUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            // result.Value throws InvalidOperationException if the routine leaves the byte result
            // null.
            return result.Value;
        } 

        /// <summary>
        /// UpdateCheck.Never keeps the key out of optimistic-concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportDefaultUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nImportDefaultUID {
			get {
				return this._nImportDefaultUID;
			}
			set {
				// Notifications fire only when the value really changes. SendPropertyChanging runs
				// before the assignment so change tracking can record the old value, and each
				// column property below follows the same pattern.
				if ((this._nImportDefaultUID != value)) {
					this.SendPropertyChanging();
					this._nImportDefaultUID = value;
					this.SendPropertyChanged("nImportDefaultUID");
				}
			}
		}

        /// <summary>
        /// The column name nImportSetupUID is also used as both ThisKey and OtherKey in the
        /// ImportSetup association at the end of the class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportSetupUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [bravator.Helpers.ForeignKeyAttribute("ImportSetup", "ImportSetups", "nImportSetupUID")]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nImportSetupUID
        {
            get
            {
                return this._nImportSetupUID;
            }
            set
            {
                if ((this._nImportSetupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportSetupUID = value;
                    this.SendPropertyChanged("nImportSetupUID");
                }
            }
        }

        /// <summary>
        /// Null fails validation but an empty string passes; more than 128 characters fails
        /// StringLength, matching NVarChar(128).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTableName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string cTableName
        {
            get
            {
                return this._cTableName;
            }
            set
            {
                if ((this._cTableName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableName = value;
                    this.SendPropertyChanged("cTableName");
                }
            }
        }

        /// <summary>
        /// Follows the same validation rules as cTableName: null fails, an empty string passes, and
        /// more than 128 characters fails.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cColumnName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string cColumnName
        {
            get
            {
                return this._cColumnName;
            }
            set
            {
                if ((this._cColumnName != value))
                {
                    this.SendPropertyChanging();
                    this._cColumnName = value;
                    this.SendPropertyChanged("cColumnName");
                }
            }
        }

        /// <summary>
        /// Required on a non-nullable decimal never fails because the value cannot be null, so 0
        /// passes validation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nDefaultRecordUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nDefaultRecordUID
        {
            get
            {
                return this._nDefaultRecordUID;
            }
            set
            {
                if ((this._nDefaultRecordUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDefaultRecordUID = value;
                    this.SendPropertyChanged("nDefaultRecordUID");
                }
            }
        }

        /// <summary>
        /// Overrides a base-class member; the predicate GetList keeps a row only when this value is
        /// nonzero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override int lActive {
			get {
				return this._lActive;
			}
			set {
				if ((this._lActive != value)) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

        /// <summary>
        /// The predicate GetList keeps a row only when this value is exactly 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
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
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override int lApproved {
			get {
				return this._lApproved;
			}
			set {
				if ((this._lApproved != value)) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override int lAdded {
			get {
				return this._lAdded;
			}
			set {
				if ((this._lAdded != value)) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override decimal nAddFacilityUID {
			get {
				return this._nAddFacilityUID;
			}
			set {
				if ((this._nAddFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override decimal nAddUserUID {
			get {
				return this._nAddUserUID;
			}
			set {
				if ((this._nAddUserUID != value)) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override System.DateTime tAddTime {
			get {
				return this._tAddTime;
			}
			set {
				if ((this._tAddTime != value)) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override decimal nUpdateFacilityUID {
			get {
				return this._nUpdateFacilityUID;
			}
			set {
				if ((this._nUpdateFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override decimal nUpdateUserUID {
			get {
				return this._nUpdateUserUID;
			}
			set {
				if ((this._nUpdateUserUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override System.DateTime tUpdateTime {
			get {
				return this._tUpdateTime;
			}
			set {
				if ((this._tUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public override System.DateTime tMobileTime {
			get {
				return this._tMobileTime;
			}
			set {
				if ((this._tMobileTime != value)) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

        /// <summary>
        /// Nullable with no Required attribute, and neither Insert nor Update passes it. Comparing
        /// two nulls with != gives false, so setting null over null raises no notification.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime {
			get {
				return this._tSystemUpdateTime;
			}
			set {
				if ((this._tSystemUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

        /// <summary>
        /// Nullable and not an override; Insert and Update send it as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nImportUID {
			get {
				return this._nImportUID;
			}
			set {
				if ((this._nImportUID != value)) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

        /// <summary>
        /// The association joins nImportSetupUID on this row to nImportSetupUID on ImportSetup, and
        /// IsForeignKey marks this side as the one that holds the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ImportSetup_ImportDefault", Storage = "_ImportSetup", ThisKey = "nImportSetupUID", OtherKey = "nImportSetupUID", IsForeignKey = true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        public ImportSetup ImportSetup
        {
            get
            {
                return this._ImportSetup;
            }
            set
            {
                // The setter only stores the reference. It raises no notifications and leaves
                // nImportSetupUID unchanged, so Insert and Update send whatever key
                // nImportSetupUID holds.
                this._ImportSetup = value;
            }
        }
    }
}
