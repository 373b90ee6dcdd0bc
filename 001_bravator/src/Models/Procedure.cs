/*
 * Maps rows of the dbo.Procedures table to a LINQ to SQL entity and sends most reads and all
 * writes through stored procedures on NorbetraWebDataContext. The static methods come in pairs:
 * each public overload creates and disposes its own data context and hands off to an internal
 * overload that takes a caller's context, so several calls can share one context. Insert, Update
 * and Delete override MetTrackModel members. Each first calls UpdateControlFields with an add or
 * update stamp and then passes the field values to the matching stored procedure. Each column
 * setter raises SendPropertyChanging before storing a changed value and SendPropertyChanged after
 * it, and raises neither when the new value equals the old one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Services.Common;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;


namespace bravator.Models
{
    /// <summary>
    /// Table binds the class to dbo.Procedures for LINQ to SQL, DataServiceKey names the key for
    /// data services, and MetadataType takes validation and display attributes from
    /// Procedure_MetaData.
    /// </summary>
    [Table(Name="dbo.Procedures")]
	[DataServiceKey("nProcedureUID")]
    [MetadataType(typeof(Procedure_MetaData))]
	public class Procedure : MetTrackModel
	{
		
        /// <summary>
        /// Runs once, before the type is first used. Plain TypeDescriptor lookups and Validator
        /// calls do not read MetadataType on their own; registering this provider lets them see the
        /// attributes declared on Procedure_MetaData as if they were on Procedure.
        /// </summary>
        static Procedure() { TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Procedure)), typeof(Procedure)); }
		
		/// <summary>
		/// The constructor sets this to -1 and Insert overwrites it with the key the insert
		/// procedure returns, so -1 marks an object that has not been inserted yet.
		/// </summary>
		private decimal _nProcedureUID;
		
		/// <summary>
		/// The nullable keys point at a category, two files and a user; null means no related row,
		/// and both Insert and Update pass these values through unchanged.
		/// </summary>
		private System.Nullable<decimal> _nCategoryUID;

		private System.Nullable<decimal> _nAttTemplateUID;
		
		private System.Nullable<decimal> _nProcedureFileUID;
		
		private System.Nullable<decimal> _nApprovedByUID;
		
		private string _cProcedureName;
		
		private string _cProcedureNumber;
		
		private string _cAuthority;
		
		private string _cProcedureType;
		
		private string _cVersion;
		
		private string _cRevision;
		
		private System.Nullable<System.DateTime> _tProcedureDate;
		
		private System.Nullable<System.DateTime> _tRevisionDate;
		
		private string _mNotes;
		
		/// <summary>
		/// Flags are stored as int rather than bool. The predicate overload of GetList treats a row
		/// as visible only when lDeleted is 0 and lActive is any nonzero value.
		/// </summary>
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		/// <summary>
		/// Insert sends only the Add facility and user pair, while Update and Delete send only the
		/// Update pair. None of the stored procedure calls here pass tAddTime, tUpdateTime,
		/// tMobileTime or tSystemUpdateTime.
		/// </summary>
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
		/// The related entities are held as plain references and not as EntityRef&lt;T&gt;, so they
		/// contain only what is assigned or loaded eagerly. Their keys live in the separate
		/// nullable fields above.
		/// </summary>
		private User _ApprovedBy;
		
		private Category _Category;

		private File _AttTemplate;
		
		private File _ProcedureFile;

		#region Static 
        /// <summary>
        /// Uses its own context, which is disposed as soon as the key string has been parsed.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The stored procedure writes the next key for the Procedures table into result
            // through the ref argument as text. decimal.Parse reads it using the current culture
            // and throws if the text is not a number.
            var result = "";
            db.spl_NextUID("Procedures", "", false, ref result);
            return decimal.Parse(result);
        }

        /// <summary>
        /// Opens and disposes a context around the lookup. This works because FirstOrDefault runs
        /// the query before the using block ends.
        /// </summary>
        public static Procedure Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static Procedure Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Returns the first row from the retrieve procedure, or null when it returns none.
            return db.spl_Procedures_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The default of false asks for the filtered list, and which rows count as inactive is
        /// decided by the stored procedure.
        /// </summary>
        public static IQueryable<Procedure> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Procedure> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The bool becomes the 1 or 0 the procedure expects. ToList materializes the rows
            // while the context is still open, so the returned IQueryable is an in-memory
            // sequence: further Where or OrderBy calls run in LINQ to Objects, not SQL, and the
            // public overload can dispose its context safely.
            return db.spl_Procedures_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<Procedure>();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one queries the Procedures table directly
        /// through LINQ to SQL instead of a stored procedure.
        /// </summary>
        public static IEnumerable<Procedure> GetList(Expression<Func<Procedure, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated to SQL, so it may use only members and methods LINQ to SQL
        /// can translate; anything else throws when ToList runs. ToList also ensures the results
        /// exist before the caller's context is disposed.
        /// </summary>
        internal static IEnumerable<Procedure> GetList(Expression<Func<Procedure, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var x = db.Procedures.Where(predicate).Select(ob => ob);
                return x.ToList<Procedure>();
            }
            else
            {
                // Adds the visibility rule on top of the caller's predicate. For example, lActive
                // 2 with lDeleted 0 is returned, while lActive 1 with lDeleted 1, or lActive 0
                // with lDeleted 0, is not.
                var x = db.Procedures.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return x.ToList<Procedure>();
            }
        }

        #endregion

        #region MetTrackModel ==============================================================================
        /// <summary>
        /// Stamping comes first so that the add user and facility values are already set when they
        /// are read into the procedure arguments.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            // The procedure assigns the new key through the ref argument; if it leaves this null,
            // reading result.Value throws InvalidOperationException.
            decimal? result = 0;
            db.spl_Procedures_INSERT(
                this.nCategoryUID
                , this.nAttTemplateUID
                , this.nProcedureFileUID
                , this.nApprovedByUID
                , this.cProcedureName
                , this.cProcedureNumber
                , this.cAuthority
                , this.cProcedureType
                , this.cVersion
                , this.cRevision
                , this.tProcedureDate
                , this.tRevisionDate
                , this.mNotes
                , this.lActive
                , this.lDeleted
                , this.lApproved
                , this.lAdded
                , this.nAddFacilityUID
                , this.nAddUserUID
                , this.nImportUID
                , ref result
                );
            // Copies the new key onto the object so that PrimaryKey and later Update or Delete
            // calls address the inserted row.
            nProcedureUID = result.Value;
            return result.Value;
        }

        /// <summary>
        /// nProcedureUID identifies the row to change, so it must hold a saved key and not the -1
        /// the constructor sets.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Procedures_UPDATE(
                this.nProcedureUID
                , this.nCategoryUID
                , this.nAttTemplateUID
                , this.nProcedureFileUID
                , this.nApprovedByUID
                , this.cProcedureName
                , this.cProcedureNumber
                , this.cAuthority
                , this.cProcedureType
                , this.cVersion
                , this.cRevision
                , this.tProcedureDate
                , this.tRevisionDate
                , this.mNotes
                , this.lActive
                , this.lDeleted
                , this.lApproved
                , this.lAdded
                , this.nUpdateFacilityUID
                , this.nUpdateUserUID
                , this.nImportUID
                );
            // The result does not depend on the number of rows affected; failures show up only as
            // exceptions from the procedure call.
            return true;
        }

        /// <summary>
        /// Uses the update stamp so the delete procedure receives the current user and facility
        /// along with the key.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // The byte comes back from the procedure through the ref argument and is returned as
            // is; its meaning is set by the procedure, and a null leaves result.Value to throw.
            byte? result = 0;
            db.spl_Procedures_DELETE(this.nProcedureUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion ===========================================================================================

        #region Properties =================================================================================
        /// <summary>
        /// The metadata properties are hidden from JSON and JavaScriptSerializer output so they do
        /// not appear as data fields.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
		public override string TableName
        {
			get
            {
				return "Procedures";
			}
		}

        /// <summary>
        /// Matches the DataServiceKey attribute and the IsPrimaryKey column below; all three must
        /// change together.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
		public override string PrimaryKeyName
        {
			get
            {
				return "nProcedureUID";
			}
		}
		  
        [JsonIgnore]
        [ScriptIgnore]
		public override decimal PrimaryKey
        {
			get
            {
				return this.nProcedureUID;
			}
		}

        public Procedure()
        {
            //Initializes primary key to -1
            nProcedureUID = -1;
        }

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency checks.
		/// </summary>
		[Column(Storage="_nProcedureUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required]
		public decimal nProcedureUID
        {
			get
            {
				return this._nProcedureUID;
			}
			set
            {
                // The equality guard stops redundant notifications, and SendPropertyChanging runs
                // before the store so a change tracker can record the old value first. Every
                // column setter below follows this pattern.
                if ((this._nProcedureUID != value))
                {					
					this.SendPropertyChanging();
					this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
				}
			}
		}
		
		/// <summary>
		/// Uses the same nCategoryUID column as the Category_Procedure association further down, so
		/// the two must stay consistent.
		/// </summary>
		[bravator.Helpers.ForeignKey("Category","Category", "nCategoryUID")]
		[Column(Storage="_nCategoryUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nCategoryUID
        {
			get
            {
				return this._nCategoryUID;
			}
			set
            {
                if ((this._nCategoryUID != value)) 
				{					
					this.SendPropertyChanging();
					this._nCategoryUID = value;
					this.SendPropertyChanged("nCategoryUID");
				}
			}
		}
		
		/// <summary>
		/// Both file keys point at Files.nFileUID and back two separate associations,
		/// File_Procedure and File_Procedure1.
		/// </summary>
		[bravator.Helpers.ForeignKey("File","Files", "nFileUID")]
		[Column(Storage="_nAttTemplateUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nAttTemplateUID
        {
			get
            {
				return this._nAttTemplateUID;
			}
			set
            {
                if ((this._nAttTemplateUID != value))
                {					
					this.SendPropertyChanging();
					this._nAttTemplateUID = value;
					this.SendPropertyChanged("nAttTemplateUID");
				}
			}
		}
		
		[bravator.Helpers.ForeignKey("File","Files", "nFileUID")]
		[Column(Storage="_nProcedureFileUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nProcedureFileUID
        {
			get
            {
				return this._nProcedureFileUID;
			}
			set
            {
                if ((this._nProcedureFileUID != value))
                {					
					this.SendPropertyChanging();
					this._nProcedureFileUID = value;
					this.SendPropertyChanged("nProcedureFileUID");
				}
			}
		}
		
		/// <summary>
		/// Joins to Users on nUserUID, the same pairing the ApprovedBy association declares.
		/// </summary>
		[bravator.Helpers.ForeignKey("User","Users", "nUserUID")]
		[Column(Storage="_nApprovedByUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nApprovedByUID
        {
			get
            {
				return this._nApprovedByUID;
			}
			set
            {
                if ((this._nApprovedByUID != value))
                {					
					this.SendPropertyChanging();
					this._nApprovedByUID = value;
					this.SendPropertyChanged("nApprovedByUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength matches the NVarChar(150) column, so validation rejects a name longer than
		/// the column can hold before it reaches the database.
		/// </summary>
		[Column(Storage="_cProcedureName", DbType="NVarChar(150)", CanBeNull=true)]
        [StringLength(150)]
		public string cProcedureName
        {
			get
            {
				return this._cProcedureName;
			}
			set
            {
                if ((this._cProcedureName != value)) 
				{					
					this.SendPropertyChanging();
					this._cProcedureName = value;
					this.SendPropertyChanged("cProcedureName");
				}
			}
		}
		
		/// <summary>
		/// The short text columns below are all NVarChar(50) with a matching StringLength(50).
		/// </summary>
		[Column(Storage="_cProcedureNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cProcedureNumber
        {
			get
            {
				return this._cProcedureNumber;
			}
			set
            {
                if ((this._cProcedureNumber != value)) 
				{					
					this.SendPropertyChanging();
					this._cProcedureNumber = value;
					this.SendPropertyChanged("cProcedureNumber");
				}
			}
		}
		
		[Column(Storage="_cAuthority", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cAuthority
        {
			get
            {
				return this._cAuthority;
			}
			set
            {
                if ((this._cAuthority != value)) 
				{					
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}
		
		[Column(Storage="_cProcedureType", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cProcedureType
        {
			get
            {
				return this._cProcedureType;
			}
			set
            {
                if ((this._cProcedureType != value)) 
				{					
					this.SendPropertyChanging();
					this._cProcedureType = value;
					this.SendPropertyChanged("cProcedureType");
				}
			}
		}
		
		[Column(Storage="_cVersion", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cVersion
        {
			get
            {
				return this._cVersion;
			}
			set
            {
                if ((this._cVersion != value)) 
				{					
					this.SendPropertyChanging();
					this._cVersion = value;
					this.SendPropertyChanged("cVersion");
				}
			}
		}
		
		[Column(Storage="_cRevision", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cRevision
        {
			get
            {
				return this._cRevision;
			}
			set
            {
                if ((this._cRevision != value)) 
				{					
					this.SendPropertyChanging();
					this._cRevision = value;
					this.SendPropertyChanged("cRevision");
				}
			}
		}

		[Column(Storage="_tProcedureDate", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tProcedureDate
        {
			get
            {
				return this._tProcedureDate;
			}
			set
            {
                // Nullable comparison is lifted, so a change from null to a date, or from a date
                // to null, counts as a change and raises the notifications.
                if ((this._tProcedureDate != value))
                {					
					this.SendPropertyChanging();
					this._tProcedureDate = value;
					this.SendPropertyChanged("tProcedureDate");
				}
			}
		}
		
		[Column(Storage="_tRevisionDate", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tRevisionDate
        {
			get
            {
				return this._tRevisionDate;
			}
			set
            {
                if ((this._tRevisionDate != value))
                {					
					this.SendPropertyChanging();
					this._tRevisionDate = value;
					this.SendPropertyChanged("tRevisionDate");
				}
			}
		}

		/// <summary>
		/// Declared as NVarChar(MAX) and carries no StringLength, so validation puts no limit on
		/// the length of the notes.
		/// </summary>
		[Column(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mNotes
        {
			get
            {
				return this._mNotes;
			}
			set
            {
                if ((this._mNotes != value)) 
				{					
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}
		
		/// <summary>
		/// The flag overrides feed the active and deleted filter in GetList; Required cannot fail
		/// on a non-nullable int, so it adds no check here.
		/// </summary>
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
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
		
		/// <summary>
		/// The Add pair is sent only by Insert, after UpdateControlFields has applied the add
		/// stamp.
		/// </summary>
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		
		/// <summary>
		/// The Update pair is sent by both Update and Delete, after the update stamp.
		/// </summary>
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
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
		/// This is the only control time that is nullable; no procedure call in this class sends
		/// it.
		/// </summary>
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
		
		/// <summary>
		/// Passed through unchanged by both Insert and Update.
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
		#endregion ============================================================================================

        #region EntityRefs =============================================================================
		/// <summary>
		/// Assigning this reference does not change nApprovedByUID and raises no notification. To
		/// change the stored approver, set nApprovedByUID, which is what Insert and Update send.
		/// </summary>
		[JsonIgnore]
        [ScriptIgnore]
		[System.Data.Linq.Mapping.Association(Name="User_Procedure", Storage="_ApprovedBy", ThisKey="nApprovedByUID", OtherKey="nUserUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public User ApprovedBy
        {
			get
            {
				return this._ApprovedBy;
			}
			set
            {
				this._ApprovedBy = value;
			}
		}
		
		/// <summary>
		/// Like ApprovedBy, this setter only stores the reference; the saved link comes from
		/// nCategoryUID alone.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Category_Procedure", Storage="_Category", ThisKey="nCategoryUID", OtherKey="nCategoryUID", IsForeignKey=true)]
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Category Category
        {
			get
            {
				return this._Category;
			}
			set
            {
				this._Category = value;
			}
		}

        /// <summary>
        /// Linked through nAttTemplateUID; assigning a File here does not update that key.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "File_Procedure", Storage = "_AttTemplate", ThisKey = "nAttTemplateUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public File AttTemplate
        {
            get
            {
                return this._AttTemplate;
            }
            set
            {
                this._AttTemplate = value;
            }
        }
		
		/// <summary>
		/// Named File_Procedure1 to keep it distinct from the AttTemplate association, since both
		/// join to nFileUID; the saved link comes from nProcedureFileUID.
		/// </summary>
		[JsonIgnore]
        [ScriptIgnore]
		[System.Data.Linq.Mapping.Association(Name="File_Procedure1", Storage="_ProcedureFile", ThisKey="nProcedureFileUID", OtherKey="nFileUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public File ProcedureFile
        {
			get
            {
				return this._ProcedureFile;
			}
			set
            {
				this._ProcedureFile = value;
			}
		}
		#endregion

        /// <summary>
        /// Returns the procedure name as the label for audit records, so it is null whenever
        /// cProcedureName is null.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cProcedureName;
            }
        }
	}
}
