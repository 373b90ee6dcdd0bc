/*
 * Maps one row of dbo.ConfigTables to a LINQ to SQL entity built on MetTrackModel, and routes its
 * writes and reads through stored procedures on NorbetraWebDataContext. Property setters raise
 * SendPropertyChanging and SendPropertyChanged only when the value actually differs. Insert and
 * Update first stamp the audit fields through UpdateControlFields and then pass the row to the
 * matching procedure. Each static data method comes in two overloads: a public one that opens and
 * disposes its own context, and an internal one that runs on a context the caller supplies. The
 * list methods call ToList so that rows are loaded before a wrapper disposes its context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	[DataServiceKey("nConfigTableUID")]
	[Table(Name = "dbo.ConfigTables")]
	public class ConfigTable : MetTrackModel
	{

		private decimal _nConfigTableUID;

		private string _cTableName;

		private string _cFromClause;

		private string _cWhereClause;

		private string _cUIDColumn;

		private int _nScope;

		private int _lActive;

		private int _lDeleted;

		private int _lApproved;

		private int _lAdded;

		private decimal _nAddFacilityUID;

		private decimal _nAddUserUID;

		private DateTime _tAddTime;

		private decimal _nUpdateFacilityUID;

		private decimal _nUpdateUserUID;

		private DateTime _tUpdateTime;

		private DateTime _tMobileTime;

		private DateTime? _tSystemUpdateTime;

		private decimal? _nImportUID;

		/// <summary>
		/// Runs once per type. It registers a provider so that TypeDescriptor-based consumers, such
		/// as DataAnnotations validation, also see attributes declared on any metadata class linked
		/// to ConfigTable.
		/// </summary>
		static ConfigTable()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfigTable)), typeof(ConfigTable));
		}

		/// <summary>
		/// Assigning -1 goes through the setter, and -1 differs from the field's default of 0, so
		/// change notifications fire here. The key stays -1 until Insert overwrites it with the
		/// database value.
		/// </summary>
		public ConfigTable()
		{
            nConfigTableUID = -1;
		}

		/// <summary>
		/// Both serializer attributes keep this helper out of JSON output from JavaScriptSerializer
		/// and from Newtonsoft.
		/// </summary>
		[System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override string TableName
		{
			get
			{
				return "ConfigTables";
			}
		}

		[System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName
		{
			get
			{
                return "nConfigTableUID";
			}
		}

		/// <summary>
		/// Returns the same value as nConfigTableUID, so code written against MetTrackModel can
		/// read the key without knowing its column name.
		/// </summary>
		[System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override decimal PrimaryKey
		{
			get
			{
                return this.nConfigTableUID;
			}
		}

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
        /// Insert does not send this value; the procedure assigns it.
        /// </summary>
        [Required]
        [Column(Storage = "_nConfigTableUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public decimal nConfigTableUID
		{
			get
			{
				return this._nConfigTableUID;
			}
			set
			{
				if (this._nConfigTableUID != value)
				{
					this.SendPropertyChanging();
					this._nConfigTableUID = value;
					this.SendPropertyChanged("nConfigTableUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings = true means "" passes validation while null fails. StringLength(128)
		/// matches the NVarChar(128) column.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[Column(Storage = "_cTableName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        [StringLength(128)]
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
		/// Holds up to 4000 characters, matching the column width. Insert and Update store the text
		/// as given.
		/// </summary>
		[StringLength(4000)]
        [Required(AllowEmptyStrings = true)]
        [Column(Storage = "_cFromClause", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
		public string cFromClause
		{
			get
			{
				return this._cFromClause;
			}
			set
			{
				if ((this._cFromClause != value))
				{
					this.SendPropertyChanging();
					this._cFromClause = value;
					this.SendPropertyChanged("cFromClause");
				}
			}
		}

		[Column(Storage = "_cWhereClause", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(4000)]
		public string cWhereClause
		{
			get
			{
				return this._cWhereClause;
			}
			set
			{
				if ((this._cWhereClause != value))
				{
					this.SendPropertyChanging();
					this._cWhereClause = value;
					this.SendPropertyChanged("cWhereClause");
				}
			}
		}

		[Column(Storage = "_cUIDColumn", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
		[Required(AllowEmptyStrings = true)]
        [StringLength(128)]
		public string cUIDColumn
		{
			get
			{
				return this._cUIDColumn;
			}
			set
			{
				if ((this._cUIDColumn != value))
				{
					this.SendPropertyChanging();
					this._cUIDColumn = value;
					this.SendPropertyChanged("cUIDColumn");
				}
			}
		}

        [Required]
		[Column(Storage = "_nScope", DbType = "Int NOT NULL", CanBeNull = false)]
		public int nScope
		{
			get
			{
				return this._nScope;
			}
			set
			{
				if ((this._nScope != value))
				{
					this.SendPropertyChanging();
					this._nScope = value;
					this.SendPropertyChanged("nScope");
				}
			}
		}

        /// <summary>
        /// Along with lDeleted, this flag controls the predicate overload of GetList. That overload
        /// keeps a row only when lDeleted == 0 and lActive != 0 unless includeInactive is set.
        /// </summary>
        [Required]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

        [Required]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

		[Required]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

		[Required]
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

        [Required]
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

        [Required]
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

        [Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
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

        [Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

        [Required]
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime
		{
			get
			{
				return this._tUpdateTime;
			}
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

        [Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
		{
			get
			{
				return this._tMobileTime;
			}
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

		/// <summary>
		/// This is the only nullable audit timestamp here. It does not appear in the Insert or
		/// Update procedure calls, and neither do the other t* times.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nImportUID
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


        /// <summary>
        /// Stamps the add fields and then calls the insert procedure with every data column except
        /// the key. The procedure returns the new key through ident, which starts at 0 and must
        /// come back non-null, because .Value throws on null. The returned key is also written into
        /// nConfigTableUID, so the object matches its stored row.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            decimal? ident = 0;
            db.spl_ConfigTables_INSERT(cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref ident);
            this.nConfigTableUID = ident.Value;
            return ident.Value;
        }

        /// <summary>
        /// Opens a short-lived context just for this call; use the internal overload to reuse an
        /// existing context.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        /// <summary>
        /// spl_NextUID returns the next UID for "ConfigTables" as text through the ref parameter.
        /// decimal.Parse then turns that text into the key and throws if it is not numeric.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string ident = "";
            db.spl_NextUID("ConfigTables", "", false, ref ident);
            return decimal.Parse(ident);    
        }
        /// <summary>
        /// Stamps the update fields first, so the nUpdateFacilityUID and nUpdateUserUID values
        /// passed below are the fresh ones. The method returns true once the procedure call
        /// returns.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ConfigTables_UPDATE(nConfigTableUID, cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No stamping happens here. The update user and facility UIDs passed are whatever the
        /// object currently holds. The byte result comes from the procedure's output parameter.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? ret = 0;
            db.spl_ConfigTables_DELETE(nConfigTableUID, nUpdateUserUID, nUpdateFacilityUID, ref ret);
            return ret.Value;
        }


        public static ConfigTable Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Takes the first row the procedure returns, or null when none match the id.
        /// </summary>
        internal static ConfigTable Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_ConfigTables_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<ConfigTable> GetList(bool includeInactive = false)
        {
			using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// includeInactive is sent to the procedure as 1 or 0. ToList loads the rows into memory
        /// before the public overload disposes the context. AsQueryable then wraps that list, so
        /// later LINQ operators run in memory rather than as SQL.
        /// </summary>
        internal static IQueryable<ConfigTable> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            return db.spl_ConfigTables_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<ConfigTable> GetList(System.Linq.Expressions.Expression<Func<ConfigTable, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate is translated to SQL against the ConfigTables table, so it may use only
        /// expressions that LINQ to SQL can translate. Without includeInactive, a row with lActive
        /// = 1, lDeleted = 0 is returned, while rows with lActive = 0 or with lDeleted = 1 are
        /// dropped. ToList loads the rows before the context can be disposed.
        /// </summary>
        internal static IEnumerable<ConfigTable> GetList(System.Linq.Expressions.Expression<Func<ConfigTable, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var rows = from ob in db.ConfigTables.Where(predicate) select ob;
                return rows.ToList();
            }
            else
            {
                var rows = from ob in db.ConfigTables.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return rows.ToList();
            }
        }
	}

}
