/*
 * Maps the AvailableComboData table to an entity that LINQ to SQL can materialize and that reads
 * and writes its rows through stored procedures on a NorbetraWebDataContext. Each public static
 * reader opens its own context, delegates to an internal overload that takes a caller-owned
 * context, and materializes results before that context is disposed. Insert, Update and Delete
 * override base-class members and call UpdateControlFields before writing, so audit stamps are set
 * before the values go to the procedure. Property setters raise change events only when the value
 * really changes. The private backing fields are what the Column attributes bind to.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace bravator.Models
{
    /// <summary>
    /// The Table name and the DataServiceKey property must stay in step with TableName and
    /// PrimaryKeyName below, which return the same table and key names as plain strings.
    /// </summary>
    [Table(Name = "dbo.AvailableComboData")]
    [System.Data.Services.Common.DataServiceKey(new string[]{"nAvailableComboDataUID"})]
    public class AvailableComboData : bravator.Models.MetTrackModel 
    {
        // Registers a metadata-type description provider once per type, so TypeDescriptor-based
        // consumers see data-annotation metadata associated with this class as well as the
        // attributes declared here.
        static AvailableComboData()
        {
            global::System.ComponentModel.TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AvailableComboData)), typeof(AvailableComboData));
        }
        // A new object holds -1 as its key until Insert writes back the id the insert procedure
        // returns; the other fields keep their CLR defaults.
        public AvailableComboData()
        {
            nAvailableComboDataUID = -1;
        }
    
    	#region Virtual properties
    	// The three virtual properties below give base-class code the table name, key name and key
    	// value, and are excluded from both Json.NET and JavaScriptSerializer output so they never
    	// appear in serialized payloads.
    	[global::Newtonsoft.Json.JsonIgnore]
		[global::System.Web.Script.Serialization.ScriptIgnore]
    	public override string TableName
        {
			get
			{
				return "AvailableComboData";
			}
		}

		[global::System.Web.Script.Serialization.ScriptIgnore]
		[global::Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nAvailableComboDataUID";
			}
		}

		// Reads the mapped key directly, so before Insert it returns -1 from the constructor.
		[global::System.Web.Script.Serialization.ScriptIgnore]
		[global::Newtonsoft.Json.JsonIgnore]
		public override decimal PrimaryKey
		{
			get
			{
				return this.nAvailableComboDataUID;
			}
		}
		#endregion

        /// <summary>
        /// Generates a new unique id for this object
        /// </summary>
        public static decimal GetNewUID()
        {
            // The context is disposed when the using block ends, so callers who need several
            // operations in one context should use the internal overload instead.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Generates a new unique id for this object
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure fills this by reference; decimal.Parse throws a FormatException if it
            // is left empty or holds non-numeric text.
            string prefix = "";
            // The table name is passed literally and matches what TableName returns.
            db.spl_NextUID("AvailableComboData", "", false, ref prefix);
            return decimal.Parse(prefix);
        }

        /// <summary>
        /// Retrieves the item with the given id
        /// </summary>
        public static AvailableComboData Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieves the item with the given id
        /// </summary>
        internal static AvailableComboData Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check the result.
            return db.spl_AvailableComboData_RETRIEVE(id).FirstOrDefault();
        }

        
        /// <summary>
        /// Gets the Data as an IQueryable
        /// </summary>
        public static IQueryable<AvailableComboData> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
	            return GetList(includeInactive, db);
	        }
        }

        /// <summary>
        /// Gets the Data as an IQueryable
        /// </summary>
        internal static IQueryable<AvailableComboData> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The boolean becomes 1 or 0 for the procedure, and ToList runs it at once;
            // AsQueryable then wraps the in-memory list, so any further query operators a caller
            // adds run in memory rather than as SQL, and still work after the public overload
            // disposes the context.
            return db.spl_AvailableComboData_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        /// <summary>
        /// Gets the Data as a list, allowing for predicate filtering
        /// </summary>
        public static IEnumerable<AvailableComboData> GetList(System.Linq.Expressions.Expression<Func<AvailableComboData, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
	            return GetList(predicate, includeInactive, db);
	        }
        }

        /// <summary>
        /// Gets the Data as a list, allowing for predicate filtering
        /// </summary>
        internal static IEnumerable<AvailableComboData> GetList(System.Linq.Expressions.Expression<Func<AvailableComboData, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // Here the predicate is applied to the mapped table, so LINQ to SQL must be able to
            // translate it to SQL; a predicate using members it cannot translate fails when ToList
            // runs.
            if (includeInactive)
                return db.AvailableComboData.Where(predicate).Select(ob => ob).ToList();

            // Without includeInactive a row is kept only when lDeleted is 0 and lActive is
            // nonzero; for example lActive 2 with lDeleted 0 is kept, while lActive 1 with
            // lDeleted 1 is dropped.
            return db.AvailableComboData.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// Inserts this object into the database
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping comes first because the add facility and user values passed below are read
            // from this object after UpdateControlFields has run.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? rv = 0;

            // The procedure receives the content and flag fields plus the add facility and user;
            // the time fields and tSystemUpdateTime are not passed.
            db.spl_AvailableComboData_INSERT(cText, cItemData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref rv);
            // The database-assigned id is written back so later Update or Delete calls on this
            // same object target the new row; rv.Value throws InvalidOperationException if the
            // procedure leaves the output null.
            this.nAvailableComboDataUID = rv.Value;
            return rv.Value;
        }

        /// <summary>
        /// Updates this object in the database
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Update stamping runs first so the update facility and user passed below are current;
            // the add fields are not sent.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            
            db.spl_AvailableComboData_UPDATE(nAvailableComboDataUID, cText, cItemData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            
            // The result is true whenever the procedure call returns without throwing; it does not
            // come from a row count.
            return true;
        }

        /// <summary>
        /// Deletes this object from the database
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
	        // Holds the status byte the delete procedure writes back; it is returned to the caller
	        // unchanged.
	        byte? rv = 0;

            db.spl_AvailableComboData_DELETE(nAvailableComboDataUID, nUpdateUserUID, nUpdateFacilityUID, ref rv);

            return rv.Value;
        }
	
	
		
        // UpdateCheck.Never excludes the key from LINQ to SQL optimistic concurrency checks; the
        // setter pattern here repeats on every mapped property.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage = "_nAvailableComboDataUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nAvailableComboDataUID
        {
            get
            {
                return this._nAvailableComboDataUID;
            }
            set
            {
                // Assigning the current value raises no events, so change tracking records only
                // real changes; SendPropertyChanging must fire before the field is overwritten.
                if ((this._nAvailableComboDataUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAvailableComboDataUID = value;
                    this.SendPropertyChanged("nAvailableComboDataUID");
                }
            }
        }
        
        // AllowEmptyStrings lets an empty string pass validation while null fails it, and
        // StringLength caps the value at 50 characters to match NVarChar(50).
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage="_cText", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cText
        {
            get
            {
                return this._cText;
            }
            set
            {
                if ((this._cText != value))
                {
                    this.SendPropertyChanging();
                    this._cText = value;
                    this.SendPropertyChanged("cText");
                }
            }
        }
        
        // Unlike cText this column is nullable, so null is valid; length is still capped at 50.
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        [Column(Storage="_cItemData", DbType="NVarChar(50)", CanBeNull=true)]
        public string cItemData
        {
            get
            {
                return this._cItemData;
            }
            set
            {
                if ((this._cItemData != value))
                {
                    this.SendPropertyChanging();
                    this._cItemData = value;
                    this.SendPropertyChanged("cItemData");
                }
            }
        }
        
        // Stored as an int flag; GetList treats any nonzero value as active.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        // GetList without includeInactive keeps only rows where this is exactly 0.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        // Sent by Insert but not by Update, which sends the update facility and user instead.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        // Declared NOT NULL yet not passed by Insert or Update, so the value in the row is
        // whatever the database or procedures assign.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        // Like the other time fields, not passed to the insert or update procedures.
        [global::System.ComponentModel.DataAnnotations.Required]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        // The only nullable time column; the lifted != in the setter treats null as equal to null,
        // so assigning null twice raises no events.
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        
        // Passed unchanged to both Insert and Update, so a null here is sent as a null argument.
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                // The lifted comparison means a change from null to a value, or back, counts as a
                // change and raises both events.
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

		#region Private backing data
		// These field names are named by the Column Storage settings above, which LINQ to SQL uses
		// to set the fields directly when it loads rows; renaming one without its attribute breaks
		// the mapping.
		private decimal _nAvailableComboDataUID;
		
		private string _cText;
		
		private string _cItemData;
		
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
		#endregion
    }
    
}
