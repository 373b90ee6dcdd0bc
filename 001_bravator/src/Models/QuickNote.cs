/*
 * Maps one row of dbo.QuickNotes to a LINQ to SQL entity and sends its reads and writes through
 * stored procedures. Each public static method opens its own NorbetraWebDataContext, passes it to
 * the internal overload of the same name, and disposes it on return; code that already holds a
 * context calls the internal overloads to share it. Retrieve and the plain GetList call spl_
 * procedures, while the predicate GetList queries the mapped table directly. Insert, Update and
 * Delete override the base class: Insert and Update first call UpdateControlFields and then pass
 * the properties as procedure arguments, and Delete passes only the key and the update user and
 * facility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Newtonsoft.Json;

namespace bravator.Models {
	
	[Table(Name="dbo.QuickNotes")]
	[System.Data.Services.Common.DataServiceKey("nQuickNoteUID")] // Needed for DataService /API to serialize / deserialize JSON
	public class QuickNote : MetTrackModel {
	
        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider with TypeDescriptor, so
        /// metadata-class attributes are visible to TypeDescriptor-based validation; the static
        /// constructor does this once, before the type is first used.
        /// </summary>
        static QuickNote() {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(typeof(QuickNote)),
                typeof(QuickNote));
        }

        /// <summary>
        /// A new instance holds -1 as its key until Insert replaces it with the id the procedure
        /// returns.
        /// </summary>
        public QuickNote()
        {
            nQuickNoteUID = -1;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep these base-class plumbing values out of both Newtonsoft
        /// and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore]
	    [System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName { get { return "QuickNotes";}}		

		[JsonIgnore]
	    [System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName { get { return "nQuickNoteUID";}}

		[JsonIgnore]
	    [System.Web.Script.Serialization.ScriptIgnore]
		public override decimal PrimaryKey { get { return nQuickNoteUID;}}
		
		
		//
		// Returns the next available UID for this table.
		//
		public static decimal GetNewUID()
		{
		   // The context lives only for this one call; use the internal overload to take the UID
		   // inside a context the caller already has open.
		   using (NorbetraWebDataContext db = new NorbetraWebDataContext())
		   {
		       return GetNewUID(db);
		   }
		}
		
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			// spl_NextUID returns the UID as text through this ref string, and decimal.Parse
			// converts it; text that is not a number makes Parse throw a FormatException.
			string uid_s = "";
			
			db.spl_NextUID("QuickNotes", "", false, ref uid_s);
			return decimal.Parse(uid_s);
		}		
		
		//
		// Retrieve a single record from the database by its primary key
		//
		public static QuickNote Retrieve (decimal id) 
		{
		   using (NorbetraWebDataContext db = new NorbetraWebDataContext())
		   {
		       return Retrieve(id, db);
		   }
		}
		
		/// <summary>
		/// FirstOrDefault returns null when the procedure yields no row for the id, so callers must
		/// check for null.
		/// </summary>
		internal static QuickNote Retrieve (decimal id, NorbetraWebDataContext db) {
		
		    return db.spl_QuickNotes_RETRIEVE(id).FirstOrDefault();
		
		}

		//
		// Returns a list of all QuickNote records from the database
		//
		public static IQueryable<QuickNote> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
			    return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<QuickNote> GetList(bool includeInactive, NorbetraWebDataContext db) {
			// ToList runs the procedure now, before the public overload disposes its context;
			// AsQueryable then wraps the in-memory list, so any further LINQ on the result runs in
			// memory rather than as SQL. The flag goes to the procedure as 1 or 0.
			return db.spl_QuickNotes_LIST (includeInactive ? 1 : 0).ToList().AsQueryable(); // sp call
		}

		
		public static IEnumerable<QuickNote> GetList(Expression<Func<QuickNote, bool>> predicate, bool includeInactive = false) {
		    using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
		        return GetList(predicate, includeInactive, db);
		    }
		}
		
		/// <summary>
		/// The predicate becomes part of the SQL query, so it may use only expressions LINQ to SQL
		/// can translate. Without includeInactive, a row must also have lDeleted 0 and lActive
		/// non-zero: lActive 2 with lDeleted 0 passes, while lActive 0 or lDeleted 1 is dropped.
		/// ToList materializes the rows before the context is disposed.
		/// </summary>
		internal static IEnumerable<QuickNote> GetList(Expression<Func<QuickNote, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
				return (includeInactive)
					? (from ob in db.QuickNotes.Where(predicate) select ob).ToList()
					: (from ob in db.QuickNotes.Where(predicate).Where (w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
		}
		
		
		/// <summary>
		/// UpdateControlFields runs before the procedure call, so anything it sets on this object
		/// is included in the arguments. The time stamps are not passed here.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new key back through this ref value; if it comes back null,
			// .Value throws InvalidOperationException.
			Nullable<decimal> new_id = 0;
			db.spl_QuickNotes_INSERT(cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref new_id);
			// Stores the returned key on the object, so a later Update or Delete on the same
			// instance targets the new row.
			nQuickNoteUID = new_id.Value;
			return new_id.Value;
		}
		
		/// <summary>
		/// Returns true whenever the procedure call does not throw. Only the update user and
		/// facility are passed, not the add ones.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_QuickNotes_UPDATE(nQuickNoteUID, cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		/// <summary>
		/// Returns the status byte the procedure writes back, and throws if the procedure leaves it
		/// null. Delete does not call UpdateControlFields, so the update user and facility must
		/// already be set.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			Nullable<byte> status = 0;
			db.spl_QuickNotes_DELETE(nQuickNoteUID, nUpdateUserUID, nUpdateFacilityUID, ref status); 
			return status.Value;
		}


        /// <summary>
        /// Each mapped setter follows one pattern: it does nothing if the value is unchanged, and
        /// otherwise raises SendPropertyChanging before the write and SendPropertyChanged after it,
        /// with a name string that must match the property. UpdateCheck.Never leaves the key out of
        /// LINQ to SQL concurrency checks.
        /// </summary>
        [Required]
		[Column(Storage="_nQuickNoteUID", 
		        DbType="Decimal(18,0) NOT NULL", 
		        IsPrimaryKey=true, 
		        CanBeNull = false, 
		        UpdateCheck= UpdateCheck.Never)]
		  public decimal nQuickNoteUID
		{
			get { return this._nQuickNoteUID; }
			set
			{
				 if ((this._nQuickNoteUID != value))
				{
					this.SendPropertyChanging();
					this._nQuickNoteUID = value;
					this.SendPropertyChanged("nQuickNoteUID");
				}
			}
		}
		
        /// <summary>
        /// AllowEmptyStrings lets an empty string pass Required, but null fails; StringLength(100)
        /// matches the NVarChar(100) column.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
		[Column(Storage="_cControl", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string cControl
		{
			get { return this._cControl; }
			set
			{
				 if ((this._cControl != value))
				{
					this.SendPropertyChanging();
					this._cControl = value;
					this.SendPropertyChanged("cControl");
				}
			}
		}
		
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
		[Column(Storage="_cNoteName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string cNoteName
		{
			get { return this._cNoteName; }
			set
			{
				 if ((this._cNoteName != value))
				{
					this.SendPropertyChanging();
					this._cNoteName = value;
					this.SendPropertyChanged("cNoteName");
				}
			}
		}
		
        /// <summary>
        /// NVarChar(MAX) has no StringLength, so only null is rejected.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
		[Column(Storage="_mNote", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string mNote
		{
			get { return this._mNote; }
			set
			{
				 if ((this._mNote != value))
				{
					this.SendPropertyChanging();
					this._mNote = value;
					this.SendPropertyChanged("mNote");
				}
			}
		}
		
        /// <summary>
        /// These int flags drive the filter in the predicate GetList: lDeleted must be 0 and
        /// lActive non-zero for a row to count as active.
        /// </summary>
        [Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        
		
        [Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

        [Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
        [Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		
		/// <summary>
		/// The three DateTime stamps are mapped but never passed to the insert or update
		/// procedures.
		/// </summary>
		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tAddTime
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
		
		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		
		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tUpdateTime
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
		
		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tMobileTime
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
		
		
		/// <summary>
		/// This is the one nullable time column, so it has no Required attribute.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime")]
		public override DateTime? tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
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
		/// Nullable, and passed unchanged to both the insert and update procedures.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="Decimal(18,0)")]
		public decimal? nImportUID
		{
			get { return this._nImportUID; }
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
        /// The Column Storage names point at these fields, so LINQ to SQL writes them directly when
        /// it loads a row, without the setters or change notifications.
        /// </summary>
        private decimal _nQuickNoteUID;
		
		private string _cControl;
		
		private string _cNoteName;
		
		private string _mNote;
		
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
	
    }
}
