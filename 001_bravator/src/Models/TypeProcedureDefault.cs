/*
 * Maps one row of dbo.TypeProcedureDefaults to an object that pairs a type with a procedure and
 * holds default times, prices, interval and certificate settings for that pair, plus audit control
 * fields. Each static reader has a public overload that opens and disposes its own
 * NorbetraWebDataContext and an internal overload that runs on a context the caller supplies.
 * Reads go through stored procedures or LINQ to SQL, and results are materialised with ToList
 * before the context closes. Insert, Update and Delete first stamp the control fields through the
 * base class and then pass the current property values to the matching stored procedure. Property
 * setters raise change notifications only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.Linq;

using bravator.Helpers;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models {
	[DataServiceKey("nTypeProcedureDefaultUID")]
	[Table(Name="dbo.TypeProcedureDefaults")]
	public class TypeProcedureDefault : MetTrackModel {

		private decimal _nTypeProcedureDefaultUID;
		private decimal _nTypeUID;
		private decimal _nProcedureUID;
		private Nullable<decimal> _nAttTemplateUID;
		private Nullable<decimal> _nStandardTime;
		private Nullable<decimal> _nCalculatedTime;
		private Nullable<decimal> _nPopulationCount;
		private Nullable<decimal> _nStandardPrice;
		private decimal _nISOCertFee;
		private string _cInterval;
		private string _cIntervalUOM;
		private string _cMaintenanceType;
		private string _cStandardTimeType;
		private string _cCertFormat;
		private Nullable<int> _nOrder;
		private Nullable<DateTime> _tSampleDate;
		private Nullable<DateTime> _tSampleUpdate;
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
		private Nullable<DateTime> _tSystemUpdateTime;
		private Nullable<decimal> _nImportUID;
		private Procedure _Procedure;
		private Type _Type;
		private File _AttTemplate;

		#region STATIC methods

		/// <summary>
		/// Runs once, before the first use of the class, and registers a description provider so
		/// that TypeDescriptor-based consumers such as validation see attributes supplied through
		/// an associated metadata type as well as those declared here.
		/// </summary>
		static TypeProcedureDefault() {
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(TypeProcedureDefault)), typeof(TypeProcedureDefault));
		}

		public TypeProcedureDefault()
			: base() {
			// A new object starts with key -1 rather than 0. Insert replaces it with the key
			// returned by the insert procedure, so only saved rows carry a real key.
			this.nTypeProcedureDefaultUID = -1;

		}

        [ScriptIgnore, JsonIgnore]
        public override string TableName {
			get { return "TypeProcedureDefaults"; }
		}

        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName {
			get { return "nTypeProcedureDefaultUID"; }
		}

        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey {
            get { return nTypeProcedureDefaultUID; }
        }

        /// <summary>
        /// Opens a context just for this call; the using block disposes it after the stored
        /// procedure has filled in the number.
        /// </summary>
        public static decimal GetNewUID() {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db) {

			string sUID = "";

			// The procedure returns the next key as a string through the ref argument. If the
			// result does not hold a number, Decimal.Parse throws FormatException.
			db.spl_NextUID("TypeProcedureDefaults", "", false, ref sUID);
			return Decimal.Parse(sUID);

		}

        public static TypeProcedureDefault Retrieve(decimal id) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return Retrieve(id, db);
            }
        }

        internal static TypeProcedureDefault Retrieve(decimal id, NorbetraWebDataContext db) {

			// FirstOrDefault returns null when no row matches the id, so callers must check for
			// null.
			return db.spl_TypeProcedureDefaults_RETRIEVE(id).FirstOrDefault();

		}

        public static IQueryable<TypeProcedureDefault> GetList(bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<TypeProcedureDefault> GetList(bool includeInactive, NorbetraWebDataContext db) {

			// ToList runs the procedure at once, so the public overload can return the rows after
			// its context is disposed. AsQueryable then wraps the in-memory list, and any further
			// LINQ operators run in memory, not in SQL. The flag goes to the procedure as 1 or 0.
			return db.spl_TypeProcedureDefaults_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<TypeProcedureDefault>();

		}

        public static IEnumerable<TypeProcedureDefault> GetList(Expression<Func<TypeProcedureDefault, bool>> predicate, bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate to SQL, so it may only use members and calls that
        /// can be translated. ToList runs the query before the caller's context can be disposed.
        /// </summary>
        internal static IEnumerable<TypeProcedureDefault> GetList(Expression<Func<TypeProcedureDefault, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {

			// Without includeInactive, a row passes only when lDeleted is exactly 0 and lActive is
			// any nonzero value; for example, lActive = 2 and lDeleted = 0 is kept. With
			// includeInactive, neither column is checked, so deleted rows come back too.
			if( includeInactive ) return db.TypeProcedureDefaults.Where(predicate).Select(ob => ob).ToList();
			else return db.TypeProcedureDefaults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();

		}

		#endregion
		#region Instance methods

		internal override decimal Insert(NorbetraWebDataContext db) {

			// Stamping comes first so that the add facility and user passed below already hold the
			// stamped values. No times are passed, and no primary key is passed either.
			UpdateControlFields(db, StampType.AddStamp);

			// The procedure writes the new key into iUID. If it writes null, .Value throws
			// InvalidOperationException.
			Nullable<decimal> iUID = 0;
			db.spl_TypeProcedureDefaults_INSERT(nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref iUID);

			// Storing the key in the object lets later Update or Delete calls on this same object
			// target the new row.
			nTypeProcedureDefaultUID = iUID.Value;
			return iUID.Value;

		}

		internal override bool Update(NorbetraWebDataContext db) {

			// Only the update facility and user from this stamp reach the procedure; the add
			// fields and times are not passed.
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_TypeProcedureDefaults_UPDATE(nTypeProcedureDefaultUID, nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

			// Returns true on every completed call; failures show up only as exceptions from the
			// procedure call.
			return true;

		}

		internal override byte Delete(NorbetraWebDataContext db) {

			// Uses the update stamp, not a separate delete stamp, so the deleting user and
			// facility come from nUpdateUserUID and nUpdateFacilityUID.
			UpdateControlFields(db, StampType.UpdateStamp);

			Nullable<byte> response = 0;
			db.spl_TypeProcedureDefaults_DELETE(nTypeProcedureDefaultUID, nUpdateUserUID, nUpdateFacilityUID, ref response);

			// Returns whatever status byte the procedure writes; its meaning is set by the
			// procedure, not here.
			return response.Value;

		}

		#endregion

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic-concurrency comparisons.
		/// </summary>
		[Column(Storage = "_nTypeProcedureDefaultUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public decimal nTypeProcedureDefaultUID {

			get { return this._nTypeProcedureDefaultUID; }

			set {
				// Comparing first means assigning the current value raises neither
				// SendPropertyChanging nor SendPropertyChanged; every setter below follows the
				// same pattern.
				if(this._nTypeProcedureDefaultUID != value) {
					this.SendPropertyChanging();
					this._nTypeProcedureDefaultUID = value;
					this.SendPropertyChanged("nTypeProcedureDefaultUID");
				}
			}

		}

		[ForeignKey("Type", "Types", "nTypeUID")]
		[Column(Storage = "_nTypeUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public decimal nTypeUID {

			get { return this._nTypeUID; }

			set {
				if(this._nTypeUID != value) {
					this.SendPropertyChanging();
					this._nTypeUID = value;
					this.SendPropertyChanged("nTypeUID");
				}
			}

		}

		[Column(Storage = "_nProcedureUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[ForeignKey("Procedure", "Procedures", "nProcedureUID")]
		[Required]
		public decimal nProcedureUID {

			get { return this._nProcedureUID; }

			set {
				if(this._nProcedureUID != value) {
					this.SendPropertyChanging();
					this._nProcedureUID = value;
					this.SendPropertyChanged("nProcedureUID");
				}
			}

		}

		/// <summary>
		/// Optional link to a Files row through nFileUID; null means no attachment template.
		/// </summary>
		[ForeignKey("File", "Files", "nFileUID")]
		[Column(Storage = "_nAttTemplateUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nAttTemplateUID {

			get { return this._nAttTemplateUID; }

			set {
				// With nullable values, != treats null against a value as a change and null
				// against null as no change, so clearing an already null field raises nothing.
				if(this._nAttTemplateUID != value) {
					this.SendPropertyChanging();
					this._nAttTemplateUID = value;
					this.SendPropertyChanged("nAttTemplateUID");
				}
			}

		}

		[Column(Storage = "_nStandardTime", DbType = "Decimal(18,2)", CanBeNull = true)]
        public Nullable<decimal> nStandardTime {

			get { return this._nStandardTime; }

			set {
				if(this._nStandardTime != value) {
					this.SendPropertyChanging();
					this._nStandardTime = value;
					this.SendPropertyChanged("nStandardTime");
				}
			}

		}

		[Column(Storage = "_nCalculatedTime", DbType = "Decimal(18,2)", CanBeNull = true)]
		public Nullable<decimal> nCalculatedTime {

			get { return this._nCalculatedTime; }

			set {
				if(this._nCalculatedTime != value) {
					this.SendPropertyChanging();
					this._nCalculatedTime = value;
					this.SendPropertyChanged("nCalculatedTime");
				}
			}

		}

		[Column(Storage = "_nPopulationCount", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nPopulationCount {

			get { return this._nPopulationCount; }

			set {
				if(this._nPopulationCount != value) {
					this.SendPropertyChanging();
					this._nPopulationCount = value;
					this.SendPropertyChanged("nPopulationCount");
				}
			}

		}

		[Column(Storage = "_nStandardPrice", DbType = "Decimal(18,2)", CanBeNull = true)]
		public Nullable<decimal> nStandardPrice {

			get { return this._nStandardPrice; }

			set {
				if(this._nStandardPrice != value) {
					this.SendPropertyChanging();
					this._nStandardPrice = value;
					this.SendPropertyChanged("nStandardPrice");
				}
			}

		}

		/// <summary>
		/// Non-nullable, so an unset fee is 0, and Insert and Update send that 0 to the database.
		/// </summary>
		[Column(Storage = "_nISOCertFee", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
		[Required]
		public decimal nISOCertFee {

			get { return this._nISOCertFee; }

			set {
				if(this._nISOCertFee != value) {
					this.SendPropertyChanging();
					this._nISOCertFee = value;
					this.SendPropertyChanged("nISOCertFee");
				}
			}

		}

		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, so annotation-based validation rejects
		/// longer values before they reach SQL. The same holds for the other string columns below.
		/// </summary>
		[Column(Storage = "_cInterval", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cInterval {

			get { return this._cInterval; }

			set {
				if(this._cInterval != value) {
					this.SendPropertyChanging();
					this._cInterval = value;
					this.SendPropertyChanged("cInterval");
				}
			}

		}

		[Column(Storage = "_cIntervalUOM", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cIntervalUOM {

			get { return this._cIntervalUOM; }

			set {
				if(this._cIntervalUOM != value) {
					this.SendPropertyChanging();
					this._cIntervalUOM = value;
					this.SendPropertyChanged("cIntervalUOM");
				}
			}

		}

		[Column(Storage = "_cMaintenanceType", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cMaintenanceType {

			get { return this._cMaintenanceType; }

			set {
				if(this._cMaintenanceType != value) {
					this.SendPropertyChanging();
					this._cMaintenanceType = value;
					this.SendPropertyChanged("cMaintenanceType");
				}
			}

		}

		[Column(Storage = "_cStandardTimeType", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cStandardTimeType {

			get { return this._cStandardTimeType; }

			set {
				if(this._cStandardTimeType != value) {
					this.SendPropertyChanging();
					this._cStandardTimeType = value;
					this.SendPropertyChanged("cStandardTimeType");
				}
			}

		}

		[Column(Storage = "_cCertFormat", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cCertFormat {

			get { return this._cCertFormat; }

			set {
				if(this._cCertFormat != value) {
					this.SendPropertyChanging();
					this._cCertFormat = value;
					this.SendPropertyChanged("cCertFormat");
				}
			}

		}

		[Column(Storage = "_nOrder", DbType = "Int", CanBeNull = true)]
		public Nullable<int> nOrder {

			get { return this._nOrder; }

			set {
				if(this._nOrder != value) {
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}

		}

		[Column(Storage = "_tSampleDate", DbType = "DateTime", CanBeNull = true)]
		public Nullable<DateTime> tSampleDate {

			get { return this._tSampleDate; }

			set {
				if(this._tSampleDate != value) {
					this.SendPropertyChanging();
					this._tSampleDate = value;
					this.SendPropertyChanged("tSampleDate");
				}
			}

		}

		[Column(Storage = "_tSampleUpdate", DbType = "DateTime", CanBeNull = true)]
		public Nullable<DateTime> tSampleUpdate {

			get { return this._tSampleUpdate; }

			set {
				if(this._tSampleUpdate != value) {
					this.SendPropertyChanging();
					this._tSampleUpdate = value;
					this.SendPropertyChanged("tSampleUpdate");
				}
			}

		}

		/// <summary>
		/// Stored as an int flag rather than a bool. The predicate overload of GetList treats any
		/// nonzero value as active.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lActive {

			get { return this._lActive; }

			set {
				if(this._lActive != value) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}

		}

		/// <summary>
		/// The predicate overload of GetList keeps a row only when this is exactly 0.
		/// </summary>
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lDeleted {

			get { return this._lDeleted; }

			set {
				if(this._lDeleted != value) {
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}

		}

		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lApproved {

			get { return this._lApproved; }

			set {
				if(this._lApproved != value) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}

		}

		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lAdded {

			get { return this._lAdded; }

			set {
				if(this._lAdded != value) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}

		}

		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nAddFacilityUID {

			get { return this._nAddFacilityUID; }

			set {
				if(this._nAddFacilityUID != value) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}

		}

		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nAddUserUID {

			get { return this._nAddUserUID; }

			set {
				if(this._nAddUserUID != value) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}

		}

		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tAddTime {

			get { return this._tAddTime; }

			set {
				if(this._tAddTime != value) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}

		}

		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nUpdateFacilityUID {

			get { return this._nUpdateFacilityUID; }

			set {
				if(this._nUpdateFacilityUID != value) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}

		}

		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nUpdateUserUID {

			get { return this._nUpdateUserUID; }

			set {
				if(this._nUpdateUserUID != value) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}

		}

		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tUpdateTime {

			get { return this._tUpdateTime; }

			set {
				if(this._tUpdateTime != value) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}

		}

		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tMobileTime {

			get { return this._tMobileTime; }

			set {
				if(this._tMobileTime != value) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}

		}

		/// <summary>
		/// The only nullable audit time; Insert and Update never pass it to their procedures.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override Nullable<DateTime> tSystemUpdateTime {

			get { return this._tSystemUpdateTime; }

			set {
				if(this._tSystemUpdateTime != value) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}

		}

		/// <summary>
		/// Passed unchanged to both the insert and update procedures.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nImportUID {

			get { return this._nImportUID; }

			set {
				if(this._nImportUID != value) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}

		}


        /// <summary>
        /// Uses a plain field as storage, and the setter only stores the reference. It stays null
        /// until something assigns it; AuditDisplay does this on demand. ScriptIgnore and
        /// JsonIgnore keep it out of serialized output.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Procedure_TypeProcedureDefault", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true), ScriptIgnore, JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
		public Procedure Procedure {

			get { return this._Procedure; }

			set { this._Procedure = value; }

		}


        [System.Data.Linq.Mapping.Association(Name="Type_TypeProcedureDefault", Storage="_Type", ThisKey="nTypeUID", OtherKey="nTypeUID", IsForeignKey=true), ScriptIgnore, JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
		public Type Type {

			get { return this._Type; }

			set { this._Type = value; }

		}


        /// <summary>
        /// The association pairs this row's nAttTemplateUID with the file's nFileUID, the same link
        /// named by the ForeignKey attribute on nAttTemplateUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="File_TypeProcedureDefault", Storage="_AttTemplate", ThisKey="nAttTemplateUID", OtherKey="nFileUID", IsForeignKey=true), ScriptIgnore, JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
		public File AttTemplate {

			get { return this._AttTemplate; }

			set { this._AttTemplate = value; }

		}

		public string AuditDisplay {
			get {

                // Returns an empty string at once when either key is still -1, which avoids
                // database lookups.
                if ( nTypeUID == -1 || nProcedureUID == -1 ) return String.Empty;
                // Loads each related object only when it is missing and stores it back on the
                // property, so later reads reuse it and no longer hit the database.
                if ( Type == null ) Type = Type.Retrieve(nTypeUID);
                if ( Procedure == null ) Procedure = Procedure.Retrieve(nProcedureUID);
                // A lookup that finds no row leaves the property null, and the method falls back
                // to an empty string instead of a partial text.
                if ( Type == null || Procedure == null ) return String.Empty;

                // Joins the two displays with two spaces; for example, type display A and
                // procedure display B give "A  B".
                return Type.AuditDisplay + "  " + Procedure.AuditDisplay;
            }
        }

        public string cProcedureName {
            get {

                // Reads the procedure from the database on every get and neither uses nor fills
                // the cached Procedure property, so repeated reads repeat the lookup.
                var procedure = Procedure.Retrieve(this.nProcedureUID);
                // Returns "N/A" when no procedure row exists for nProcedureUID.
                if (procedure == null) return "N/A";
                return procedure.cProcedureName;
            }
        }
    }
}
