/*
 * Maps one row of the ConfigTableColumns table to an object through LINQ to SQL attributes, and
 * wraps stored procedures that generate keys, fetch, list, insert, update and soft-delete rows.
 * Each public static reader opens and disposes its own data context, then hands it to an internal
 * overload; a caller that already holds a context can call that overload directly and share it.
 * Insert and Update take the caller's context and call UpdateControlFields before they run their
 * procedure. Delete does not call it. Column setters raise change notifications only when the
 * value really changes, and the parent row is reached through an association on
 * nAvailableConfigTableColumnUID.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
namespace bravator.Models
{
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ConfigTableColumns")]
    [System.Data.Services.Common.DataServiceKey("nConfigTableColumnUID")]
	public  class ConfigTableColumn: bravator.Models.MetTrackModel
	{
		/// <summary>
		/// These are the backing fields named in each ColumnAttribute's Storage. LINQ to SQL reads
		/// and writes them directly when it materialises rows, so it bypasses the setters and their
		/// notifications.
		/// </summary>
		private decimal _nConfigTableColumnUID;
		private decimal _nAvailableConfigTableColumnUID;
		private int _nOrder;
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
		/// Backs the AvailableConfigTableColumn association property. Unlike the column fields, it
		/// is not named by any ColumnAttribute, and its setter raises no notifications.
		/// </summary>
		private AvailableConfigTableColumn _AvailableConfigTableColumn;

		/// <summary>
		/// Registers a type description provider once for the type, so that TypeDescriptor, and the
		/// validation or binding built on it, also reports attributes declared on any metadata
		/// class linked through MetadataTypeAttribute.
		/// </summary>
		static ConfigTableColumn()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfigTableColumn)), typeof(ConfigTableColumn));
		}

		/// <summary>
		/// A new instance carries key -1 until Insert replaces it with the key returned by the
		/// insert procedure.
		/// </summary>
		public ConfigTableColumn()
		{
			nConfigTableColumnUID = -1M;
		}

        /// <summary>
        /// The table and key names are exposed as plain strings for the base class, and both are
        /// hidden from the JSON serialisers so they never appear in serialised rows.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "ConfigTableColumns";
			}
		}
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nConfigTableColumnUID";
			}
		}

        /// <summary>
        /// Returns the same value as nConfigTableColumnUID, so it reads -1 for an instance that has
        /// not been inserted yet.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute]
		public override decimal PrimaryKey
		{
			get
			{
				return this.nConfigTableColumnUID;
			}
		}
		
		
		#region External DB functions

		///<summary>
		/// Returns next ConfigTableColumn UID from database
		///</summary>
		public static decimal GetNewUID()
		{
			// The context is owned and disposed here. Code already working with a context can pass
			// it to the internal overload instead.
			using (var db = new bravator.Models.NorbetraWebDataContext())
            { return GetNewUID(db); }
		}
		
		///<summary>
		/// Returns next ConfigTableColumn UID from database
		///</summary>
		internal static decimal GetNewUID(bravator.Models.NorbetraWebDataContext db)
		{
            // The procedure returns the next key as text through the ref argument. decimal.Parse
            // reads that text with the current culture and throws FormatException if it is not a
            // number.
            string result = "";
            db.spl_NextUID("ConfigTableColumns", "", false, ref result);
            return decimal.Parse(result);
		}

		///<summary>
		///Returns single instance of ConfigTableColumn based on primary key id value.
		///</summary>
		public static ConfigTableColumn Retrieve(decimal id)
		{
			using (var db = new bravator.Models.NorbetraWebDataContext())
            { return Retrieve(id, db); }
		}

		///<summary>
		///Returns single instance of ConfigTableColumn based on primary key id value.
		///</summary>
		internal static ConfigTableColumn Retrieve(decimal id, bravator.Models.NorbetraWebDataContext db)
		{

            // Takes the first row from the procedure's result, or null when no row matches id.
            return db.spl_ConfigTableColumns_RETRIEVE(id).FirstOrDefault();
		}

		///<summary>
		///Returns list of ConfigTableColumns from the database.
		///</summary>
		public static IQueryable<ConfigTableColumn> GetList(bool includeInactive = false)
		{
			using (var db = new bravator.Models.NorbetraWebDataContext())
            { return GetList(includeInactive, db); }
		}
		
		///<summary>
		///Returns list of ConfigTableColumns from the database.
		///</summary>
		internal static IQueryable<ConfigTableColumn> GetList(bool includeInactive, bravator.Models.NorbetraWebDataContext db)
		{
            // The flag is sent as 1 or 0 rather than as a bool. ToList runs the procedure now,
            // inside the caller's using block. The returned IQueryable then wraps an in-memory
            // list, so it stays usable after the context is disposed, and any further LINQ applied
            // to it runs in memory rather than in SQL.
            var sprocResults = db.spl_ConfigTableColumns_LIST(includeInactive ? 1 : 0);
            return sprocResults.ToList().AsQueryable();
        }

		///<summary>
		///Returns list of ConfigTableColumns that are not deleted, based on a predicate expression.
		///</summary>
		public static IEnumerable<ConfigTableColumn> GetList(System.Linq.Expressions.Expression<System.Func<ConfigTableColumn, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new bravator.Models.NorbetraWebDataContext())
            { return GetList(predicate, includeInactive, db); }
		}
		
		///<summary>
		///Returns list of ConfigTableColumns that are not deleted, based on a predicate expression.
		///</summary>
		internal static IEnumerable<ConfigTableColumn> GetList(System.Linq.Expressions.Expression<System.Func<ConfigTableColumn, bool>> predicate, bool includeInactive, bravator.Models.NorbetraWebDataContext db)
		{
			
			// With includeInactive set, only soft-deleted rows are filtered out, so inactive
			// rows are returned as well.
			if(includeInactive)
			{
                // The predicate and the deleted test are combined into one SQL query against the
                // mapped table rather than the list procedure, so the predicate must be
                // translatable by LINQ to SQL. ToList executes the query before the context is
                // disposed.
                return db.ConfigTableColumns.Where(predicate)
                    .Where(w => w.lDeleted == 0)
                    .Select(ob => ob).ToList();
			}
			else
			{
				// Without includeInactive, a row must be both undeleted and active. Any non-zero
				// lActive counts as active: a row with lActive 2 is returned and one with lActive
				// 0 is not.
				return db.ConfigTableColumns.Where(predicate)
					.Where(w => (w.lDeleted == 0 && w.lActive != 0))
					.Select(ob => ob).ToList();
			}
		}

		#endregion


		
		#region Internal DB Transaction Functions

		///<summary>
		/// Inserts a ConfigTableColumn into the database. Returns new primary key value.
		///</summary>
		internal override decimal Insert(bravator.Models.NorbetraWebDataContext db)
		{
            // Runs before the procedure call, so any control fields it sets on this instance are
            // the values passed below.
            UpdateControlFields(db, StampType.AddStamp);
            // Output parameter for the new key. The procedure must set it, because a null output
            // makes result.Value throw InvalidOperationException.
            decimal? result = 0M;
			// Only the add stamps go to the procedure; the update stamps and the time columns are
			// not passed.
			db.spl_ConfigTableColumns_INSERT(this.nAvailableConfigTableColumnUID, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref result);
			// Writes the new key back, so PrimaryKey and later Update or Delete calls address the
			// inserted row.
			this.nConfigTableColumnUID = result.Value;
			return result.Value;
		}

		///<summary>
		/// Updates this instance of ConfigTableColumn in the database.
		///</summary>
		internal override bool Update(bravator.Models.NorbetraWebDataContext db)
		{
            // Stamps come first for the same reason as in Insert. Here only the update facility
            // and user are passed, not the add stamps or any time column.
            UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_ConfigTableColumns_UPDATE(this.nConfigTableColumnUID, this.nAvailableConfigTableColumnUID, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Always returns true once the procedure call returns.
			return true;
		}
		
		///<summary>
		/// Marks this instance of ConfigTableColumn in the database as deleted. This is only a 'soft' delete.
		///</summary>
		internal override byte Delete(bravator.Models.NorbetraWebDataContext db)
		{
			// UpdateControlFields is not called here, so nUpdateUserUID and nUpdateFacilityUID are
			// passed as they currently stand. The procedure's byte outcome is returned unchanged,
			// and a null output makes .Value throw.
			byte? result = 0;
			db.spl_ConfigTableColumns_DELETE(this.nConfigTableColumnUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
			return result.Value;
		}

        

		#endregion
	
	
		#region Data Properties
		
		/// <summary>
		/// The primary key column uses UpdateCheck.Never, so LINQ to SQL leaves it out of
		/// optimistic-concurrency comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nConfigTableColumnUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nConfigTableColumnUID
		{
			get
			{
				return this._nConfigTableColumnUID;
			}
			set
			{
				// When the value is unchanged, the setter returns without notifying; otherwise it
				// announces the change before and after assigning. Each column setter below
				// follows this pattern.
				if ((this._nConfigTableColumnUID != value))
				{
					this.SendPropertyChanging();
					this._nConfigTableColumnUID = value;
					this.SendPropertyChanged("nConfigTableColumnUID");
				}
			}
		}
		
		/// <summary>
		/// Also carries the project's ForeignKey attribute naming the parent table and key. It is
		/// the same column the association below uses as ThisKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAvailableConfigTableColumnUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), bravator.Helpers.ForeignKey("AvailableConfigTableColumn", "AvailableConfigTableColumns", "nAvailableConfigTableColumnUID")]
		[Required()]
		public decimal nAvailableConfigTableColumnUID
		{
			get
			{
				return this._nAvailableConfigTableColumnUID;
			}
			set
			{
				if ((this._nAvailableConfigTableColumnUID != value))
				{
					this.SendPropertyChanging();
					this._nAvailableConfigTableColumnUID = value;
					this.SendPropertyChanged("nAvailableConfigTableColumnUID");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false), Required()]
		public int nOrder
		{
			get
			{
				return this._nOrder;
			}
			set
			{
				if ((this._nOrder != value))
				{
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}
		
		/// <summary>
		/// GetList treats this as a flag: zero means inactive and any other value means active.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		/// <summary>
		/// In both branches of the predicate-based GetList, only rows whose lDeleted equals zero
		/// are returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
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
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required()]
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
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required()]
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
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }
		
		/// <summary>
		/// The nullable setter compares with lifted !=, so null to null is no change, while null to
		/// a date is one and raises notifications.
		/// </summary>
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
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Passed to both the insert and the update procedure, and may be null because the column
		/// is nullable.
		/// </summary>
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
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
        #endregion
	
		#region Parent Properties
        /// <summary>
        /// The association joins on nAvailableConfigTableColumnUID in both tables. It is hidden
        /// from editors and from both JSON serialisers, so the parent row is not serialised with
        /// this one.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="AvailableConfigTableColumn_ConfigTableColumn", Storage="_AvailableConfigTableColumn", ThisKey="nAvailableConfigTableColumnUID", OtherKey="nAvailableConfigTableColumnUID", IsForeignKey=true), EditorBrowsable( EditorBrowsableState.Never), Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore]
        public AvailableConfigTableColumn AvailableConfigTableColumn
        {
            get
            {
                return this._AvailableConfigTableColumn;
            }
            // Unlike the column setters, this one assigns directly and raises no change
            // notifications.
            set
            {
                this._AvailableConfigTableColumn = value;
            }
        }
		#endregion
	}

}
