/*
 * Maps one row of the dbo.Estimates table to a LINQ to SQL entity, and reads and writes it through
 * stored procedures on NorbetraWebDataContext. Each public static reader opens its own context,
 * hands off to an internal overload that takes a caller's context, and disposes the context on
 * return. Because the context is disposed, results are materialized with ToList or FirstOrDefault
 * inside the internal overload. Insert, Update and Delete override MetTrackModel members and pass
 * the entity's column values as procedure arguments; Insert and Update run UpdateControlFields
 * first. Each column property raises SendPropertyChanging and SendPropertyChanged only when the
 * new value differs from the stored one, and GenerateNumber builds a fresh estimate number from
 * system default settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.ComponentModel;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// The attributes tie the class to three mechanisms: LINQ to SQL maps it to dbo.Estimates,
    /// DataServiceKey names nEstimateUID as the entity key for WCF Data Services, and MetadataType
    /// points validation at EstimateMetaData. TableName, PrimaryKeyName, PrimaryKey, Insert, Update
    /// and Delete are overrides, so MetTrackModel declares them and can call them without knowing
    /// this type.
    /// </summary>
    [MetadataType(typeof(EstimateMetaData))]
    [DataServiceKey("nEstimateUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Estimates")]
    public class Estimate : MetTrackModel
    {
        /// <summary>
        /// These are the backing fields for the mapped columns, and each ColumnAttribute names one
        /// of them through Storage. LINQ to SQL therefore writes loaded values straight into these
        /// fields, bypassing the setters and their change notifications.
        /// </summary>
        private decimal _nEstimateUID;
        private System.Nullable<decimal> _nFacilityUID;
        private System.Nullable<decimal> _nEstimatorUID;
        private System.Nullable<decimal> _nJobNumberUID;
        private System.Nullable<decimal> _nLabAcceptedByUID;
        private System.Nullable<decimal> _nCallSheetUID;
        private System.Nullable<decimal> _nContactUID;
        private string _cEstimateNumber;
        private string _cAcceptedBy;
        private string _cEstimateStatus;
        private string _cAccountType;
        private System.Nullable<decimal> _nCustomerDiscount;
        private System.Nullable<decimal> _nTotal;
        private System.Nullable<int> _nEstDeliveryDays;
        private System.Nullable<int> _lAccepted;
        private System.Nullable<int> _lLabAccepted;
        private System.Nullable<System.DateTime> _tExpirationDate;
        private System.Nullable<System.DateTime> _tEstimateDate;
        private System.Nullable<System.DateTime> _tStartDate;
        private System.Nullable<System.DateTime> _tEndDate;
        private System.Nullable<System.DateTime> _tAcceptedDate;
        private System.Nullable<System.DateTime> _tLabAcceptedDate;
        private string _mLabNotes;
        private string _mCustomerNotes;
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
        /// These fields are named by the AssociationAttribute Storage values further down. They
        /// hold only what is assigned to them through the association setters, and nothing in this
        /// class fills them from the key columns.
        /// </summary>
        private Facility _Facility;
        private JobNumber _JobNumber;
        private User _LabAcceptedBy;
        private User _Estimator;
        private CallSheet _CallSheet;
        private Contact _Contact;

        /// <summary>
        /// Registers a type description provider so that TypeDescriptor, and any validation built
        /// on it, reports the attributes of EstimateMetaData as if they sat on Estimate. As a
        /// static constructor it runs once, before the type is first used.
        /// </summary>
        static Estimate()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Estimate)), typeof(Estimate));
        }

        /// <summary>
        /// A new instance starts with key -1 instead of the default 0. Because the value differs,
        /// the setter raises its change notifications. Insert later replaces the key with the id
        /// the INSERT procedure returns, so until then PrimaryKey reads -1.
        /// </summary>
        public Estimate()
        {
            nEstimateUID = -1;
        }

        /// <summary>
        /// TableName and PrimaryKeyName give the base class the table and key column as fixed
        /// strings. The ignore attributes keep them, and PrimaryKey, out of both
        /// JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get
            {
                return "Estimates";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nEstimateUID";
            }
        }

        /// <summary>
        /// PrimaryKey simply reads nEstimateUID: -1 on a fresh instance and the database id once
        /// Insert has run or a row has been loaded.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nEstimateUID;
            }
        }

        /// <summary>
        /// Opens a context just for this call and disposes it once the id has been read. Use the
        /// internal overload when the caller already holds a context.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Asks spl_NextUID for the next Estimates id through its ref string output, then parses it
        /// with decimal.Parse. The parse uses the current culture and throws FormatException if the
        /// returned text is not a number. The method only returns the id and does not assign it to
        /// any Estimate.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string strNewUID = "";
            db.spl_NextUID("Estimates", "", false, ref strNewUID);
            return decimal.Parse(strNewUID);
        }

        /// <summary>
        /// Loads one estimate by key in a context that lives only for this call.
        /// </summary>
        public static Estimate Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault takes the first row the procedure yields and returns null when no row
        /// matches id, so callers must check for null. Any further rows are ignored.
        /// </summary>
        internal static Estimate Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_Estimates_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return, which is only possible because the internal overload
        /// has already turned the procedure's rows into a list.
        /// </summary>
        public static IQueryable<Estimate> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// includeInactive reaches the procedure as 1 or 0, and the procedure alone decides which
        /// rows come back. ToList runs it now, and AsQueryable merely wraps the in-memory list. Any
        /// Where or OrderBy a caller adds afterwards therefore runs in LINQ to Objects over every
        /// returned row, not as SQL.
        /// </summary>
        internal static IQueryable<Estimate> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            return db.spl_Estimates_LIST(includeInactive?1:0).ToList().AsQueryable();
        }

         /// <summary>
         /// Filters by an expression tree rather than a procedure. It takes an Expression instead
         /// of a delegate because LINQ to SQL must translate the predicate into SQL against the
         /// Estimates table.
         /// </summary>
         public static IEnumerable<Estimate> GetList(System.Linq.Expressions.Expression<Func<Estimate, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate may use only members and calls LINQ to SQL can translate, or the query
        /// throws when ToList executes it. Select(ob =&gt; ob) returns each row unchanged. ToList
        /// materializes the rows inside the call so the public overload can dispose its context
        /// safely.
        /// </summary>
        internal static IEnumerable<Estimate> GetList(System.Linq.Expressions.Expression<Func<Estimate, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // Without includeInactive, a second Where keeps rows whose lDeleted equals 0 and whose
            // lActive is not 0, so any nonzero lActive counts as active. For example, lActive 2
            // with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped.
            if (!includeInactive)
                return db.Estimates.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            else
                return db.Estimates.Where(predicate).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // UpdateControlFields runs before the procedure call so that whatever control fields
            // it sets are already in place when their values are read for the arguments.
            this.UpdateControlFields(db);
            // nNewID is a ref output that the INSERT procedure fills with the key of the new row.
            // nEstimateUID itself is not an argument, so the -1 from the constructor never reaches
            // the table.
            decimal? nNewID = 0;
            // Of the control columns, only lActive, lDeleted, lApproved, lAdded and the add
            // facility and user ids are passed. tAddTime, tUpdateTime, tMobileTime and
            // tSystemUpdateTime are not arguments of this call.
            db.spl_Estimates_INSERT(nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewID);
            // Storing the new id on the entity makes PrimaryKey, and any later Update or Delete on
            // this instance, address the inserted row. .Value throws InvalidOperationException if
            // the procedure returns null.
            nEstimateUID = nNewID.Value;
            return nNewID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamps with StampType.UpdateStamp, then sends the key, the editable columns and the
            // update facility and user ids. The add facility and user ids are not arguments here,
            // so this call sends no new add stamps.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Estimates_UPDATE(nEstimateUID, nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the procedure call returns, whatever the procedure did
            // or did not change.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Unlike Insert and Update, Delete does not call UpdateControlFields first, so the
            // update user and facility passed are whatever the instance already holds. The
            // procedure reports the affected row count through the nRowsEffected byte, and .Value
            // throws if it comes back null.
            byte? nRowsEffected = 0;
            db.spl_Estimates_DELETE(nEstimateUID, nUpdateUserUID, nUpdateFacilityUID, ref nRowsEffected);
            return nRowsEffected.Value;
        }

        /// <summary>
        /// This is the key column, and UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
        /// concurrency comparison. Like every column setter in this class, it compares first,
        /// raises SendPropertyChanging before the write and SendPropertyChanged with the property
        /// name after, so assigning the current value raises nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nEstimateUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required()]
        public decimal nEstimateUID
        {
			get
			{
				return this._nEstimateUID;
			}
			set
			{
				if ((this._nEstimateUID != value))
				{
                    this.SendPropertyChanging();
					this._nEstimateUID = value;
                    this.SendPropertyChanged("nEstimateUID");
				}
			}
		}
		
		/// <summary>
		/// Nullable keys compare with lifted !=. Null to null counts as equal and raises no
		/// notification, while null to 5, or 5 to null, counts as a change. Setting this key does
		/// not touch Facility, and setting Facility does not touch this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public global::System.Nullable<decimal> nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
                    this.SendPropertyChanging();
					this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
				}
			}
		}
		
		/// <summary>
		/// The estimator and lab-accepted-by keys both refer to the Users table, each through its
		/// own association further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nEstimatorUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("User", "Users", "nUserUID")]
		public global::System.Nullable<decimal> nEstimatorUID
		{
			get
			{
				return this._nEstimatorUID;
			}
			set
			{
				if ((this._nEstimatorUID != value))
				{
                    this.SendPropertyChanging();
					this._nEstimatorUID = value;
                    this.SendPropertyChanged("nEstimatorUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nJobNumberUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
		public global::System.Nullable<decimal> nJobNumberUID
		{
			get
			{
				return this._nJobNumberUID;
			}
			set
			{
				if ((this._nJobNumberUID != value))
				{
                    this.SendPropertyChanging();
					this._nJobNumberUID = value;
                    this.SendPropertyChanged("nJobNumberUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nLabAcceptedByUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("User", "Users", "nUserUID")]
		public global::System.Nullable<decimal> nLabAcceptedByUID
		{
			get
			{
				return this._nLabAcceptedByUID;
			}
			set
			{
				if ((this._nLabAcceptedByUID != value))
				{
                    this.SendPropertyChanging();
					this._nLabAcceptedByUID = value;
                    this.SendPropertyChanged("nLabAcceptedByUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		public global::System.Nullable<decimal> nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
                    this.SendPropertyChanging();
					this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContactUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("Contact", "Contacts", "nContactUID")]
		public global::System.Nullable<decimal> nContactUID
		{
			get
			{
				return this._nContactUID;
			}
			set
			{
				if ((this._nContactUID != value))
				{
                    this.SendPropertyChanging();
					this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
				}
			}
		}
		
		/// <summary>
		/// The StringLength(50) limit matches the NVarChar(50) column, so validation can reject an
		/// over-long number before the database sees it. String != is ordinal, so changing only
		/// letter case still counts as a change and raises notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEstimateNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cEstimateNumber
		{
			get
			{
				return this._cEstimateNumber;
			}
			set
			{
				if ((this._cEstimateNumber != value))
				{
                    this.SendPropertyChanging();
					this._cEstimateNumber = value;
                    this.SendPropertyChanged("cEstimateNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAcceptedBy", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cAcceptedBy
		{
			get
			{
				return this._cAcceptedBy;
			}
			set
			{
				if ((this._cAcceptedBy != value))
				{
                    this.SendPropertyChanging();
					this._cAcceptedBy = value;
                    this.SendPropertyChanged("cAcceptedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEstimateStatus", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cEstimateStatus
		{
			get
			{
				return this._cEstimateStatus;
			}
			set
			{
				if ((this._cEstimateStatus != value))
				{
                    this.SendPropertyChanging();
					this._cEstimateStatus = value;
                    this.SendPropertyChanged("cEstimateStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAccountType", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cAccountType
		{
			get
			{
				return this._cAccountType;
			}
			set
			{
				if ((this._cAccountType != value))
				{
                    this.SendPropertyChanging();
					this._cAccountType = value;
                    this.SendPropertyChanged("cAccountType");
				}
			}
		}
		
		/// <summary>
		/// The discount column keeps four decimal places, while nTotal is declared with two. Code
		/// that writes both should not assume they carry the same precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCustomerDiscount", DbType="Decimal(18,4)", CanBeNull=true)]
		public global::System.Nullable<decimal> nCustomerDiscount
		{
			get
			{
				return this._nCustomerDiscount;
			}
			set
			{
				if ((this._nCustomerDiscount != value))
				{
                    this.SendPropertyChanging();
					this._nCustomerDiscount = value;
                    this.SendPropertyChanged("nCustomerDiscount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTotal", DbType="Decimal(18,2)", CanBeNull=true)]
        public global::System.Nullable<decimal> nTotal
		{
			get
			{
				return this._nTotal;
			}
			set
			{
				if ((this._nTotal != value))
				{
                    this.SendPropertyChanging();
					this._nTotal = value;
                    this.SendPropertyChanged("nTotal");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable int with no range attribute, so validation here accepts null, zero and
		/// negative day counts alike.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nEstDeliveryDays", DbType="Int", CanBeNull=true)]
		public global::System.Nullable<int> nEstDeliveryDays
		{
			get
			{
				return this._nEstDeliveryDays;
			}
			set
			{
				if ((this._nEstDeliveryDays != value))
				{
                    this.SendPropertyChanging();
					this._nEstDeliveryDays = value;
                    this.SendPropertyChanged("nEstDeliveryDays");
				}
			}
		}
		
		/// <summary>
		/// Unlike lActive and the other non-null flags below, lAccepted and lLabAccepted are
		/// nullable ints, so null is a third state alongside 0 and nonzero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAccepted", DbType="Int", CanBeNull=true)]
		public global::System.Nullable<int> lAccepted
		{
			get
			{
				return this._lAccepted;
			}
			set
			{
				if ((this._lAccepted != value))
				{
                    this.SendPropertyChanging();
					this._lAccepted = value;
                    this.SendPropertyChanged("lAccepted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLabAccepted", DbType="Int", CanBeNull=true)]
		public global::System.Nullable<int> lLabAccepted
		{
			get
			{
				return this._lLabAccepted;
			}
			set
			{
				if ((this._lLabAccepted != value))
				{
                    this.SendPropertyChanging();
					this._lLabAccepted = value;
                    this.SendPropertyChanged("lLabAccepted");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime comparison goes by ticks only. A Local and a Utc value with the same
		/// ticks therefore count as equal, and no notification is raised between them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tExpirationDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tExpirationDate
		{
			get
			{
				return this._tExpirationDate;
			}
			set
			{
				if ((this._tExpirationDate != value))
				{
                    this.SendPropertyChanging();
					this._tExpirationDate = value;
                    this.SendPropertyChanged("tExpirationDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tEstimateDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tEstimateDate
		{
			get
			{
				return this._tEstimateDate;
			}
			set
			{
				if ((this._tEstimateDate != value))
				{
                    this.SendPropertyChanging();
					this._tEstimateDate = value;
                    this.SendPropertyChanged("tEstimateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tStartDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tStartDate
		{
			get
			{
				return this._tStartDate;
			}
			set
			{
				if ((this._tStartDate != value))
				{
                    this.SendPropertyChanging();
					this._tStartDate = value;
                    this.SendPropertyChanged("tStartDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tEndDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tEndDate
		{
			get
			{
				return this._tEndDate;
			}
			set
			{
				if ((this._tEndDate != value))
				{
                    this.SendPropertyChanging();
					this._tEndDate = value;
                    this.SendPropertyChanged("tEndDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAcceptedDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tAcceptedDate
		{
			get
			{
				return this._tAcceptedDate;
			}
			set
			{
				if ((this._tAcceptedDate != value))
				{
                    this.SendPropertyChanging();
					this._tAcceptedDate = value;
                    this.SendPropertyChanged("tAcceptedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tLabAcceptedDate", DbType="DateTime", CanBeNull=true)]
		public global::System.Nullable<System.DateTime> tLabAcceptedDate
		{
			get
			{
				return this._tLabAcceptedDate;
			}
			set
			{
				if ((this._tLabAcceptedDate != value))
				{
                    this.SendPropertyChanging();
					this._tLabAcceptedDate = value;
                    this.SendPropertyChanged("tLabAcceptedDate");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(MAX) note columns carry no StringLength attribute, so text of any length
		/// passes validation here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mLabNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mLabNotes
		{
			get
			{
				return this._mLabNotes;
			}
			set
			{
				if ((this._mLabNotes != value))
				{
                    this.SendPropertyChanging();
					this._mLabNotes = value;
                    this.SendPropertyChanged("mLabNotes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mCustomerNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mCustomerNotes
		{
			get
			{
				return this._mCustomerNotes;
			}
			set
			{
				if ((this._mCustomerNotes != value))
				{
                    this.SendPropertyChanging();
					this._mCustomerNotes = value;
                    this.SendPropertyChanged("mCustomerNotes");
				}
			}
		}
		
		/// <summary>
		/// lActive, lDeleted, lApproved and lAdded override MetTrackModel members and map to
		/// non-null int columns. The predicate list above reads lActive and lDeleted as 0 for false
		/// and any other value for true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// The add facility and user ids are sent by Insert and are not arguments of the Update
		/// call.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// tAddTime is mapped and required on the entity, but it is not passed by Insert or by
		/// Update, so changing it here does not send it through either procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// The update facility and user ids are sent by Update and Delete, but not by Insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// tUpdateTime, like tAddTime, is mapped and required but is not an argument of the Insert
        /// or Update procedure calls.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// tMobileTime is a required non-null column, yet nothing in this class sets it or passes
		/// it to a procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// tSystemUpdateTime is the only nullable control time, so a loaded row may carry null
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override global::System.Nullable<System.DateTime> tSystemUpdateTime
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
		/// nImportUID is passed as it stands by both Insert and Update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public global::System.Nullable<decimal> nImportUID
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
        /// The association setters raise no notifications and do not touch the key columns:
        /// assigning Facility leaves nFacilityUID as it was. The ignore attributes keep related
        /// objects out of JSON output, and EditorBrowsable hides the property from IntelliSense.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Facility_Estimate", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{
					this._Facility = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobNumber_Estimate", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public JobNumber JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
					this._JobNumber = value;
			}
		}
		
		/// <summary>
		/// Two associations point at User, LabAcceptedBy through nLabAcceptedByUID and Estimator
		/// through nEstimatorUID. That is why their association names differ, User_Estimate and
		/// User_Estimate1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Estimate", Storage="_LabAcceptedBy", ThisKey="nLabAcceptedByUID", OtherKey="nUserUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public User LabAcceptedBy
		{
			get
			{
				return this._LabAcceptedBy;
			}
			set
			{
					this._LabAcceptedBy = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Estimate1", Storage="_Estimator", ThisKey="nEstimatorUID", OtherKey="nUserUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public User Estimator
		{
			get
			{
				return this._Estimator;
			}
			set
			{
					this._Estimator = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheet_Estimate", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CallSheet CallSheet
		{
			get
			{
				return this._CallSheet;
			}
			set
			{
					this._CallSheet = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Contact_Estimate", Storage="_Contact", ThisKey="nContactUID", OtherKey="nContactUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Contact Contact
		{
			get
			{
				return this._Contact;
			}
			set
			{
					this._Contact = value;
			}
		}

        /// <summary>
        /// Returns the estimate number, or an empty string when none is set, so audit text built
        /// from it never contains null.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cEstimateNumber??string.Empty;
            }
        }
        /// <summary>
        /// Reads the length, prefix and suffix settings and passes them, with the counter key
        /// ESTIMATENUMBER, to Helper.GenerateCountNumber, which builds the result. The new number
        /// is only returned and is not assigned to any estimate.
        /// </summary>
        public static string GenerateNumber()
        {
            // The length setting is passed "10" as a second argument, alongside its key. The
            // prefix and suffix lookups pass no such value.
            string lenstr = SystemDefault.GetValue("Estimate - Length", "10");
                string prefix = SystemDefault.GetValue("Estimate - Prefix");
                string suffix = SystemDefault.GetValue("Estimate - Suffix");

                // A length setting of "8" parses to 8 and is handed on as the length. int.TryParse
                // always writes its out argument, so the value it yields replaces the 10 set here.
                int length = 10;
                int.TryParse(lenstr, out length);
                return Helper.GenerateCountNumber(prefix, suffix, "ESTIMATENUMBER", length);
        }


    }

    /// <summary>
    /// The metadata type that [MetadataType] on Estimate names; its validation attributes sit on
    /// the mapped properties themselves.
    /// </summary>
    public class EstimateMetaData
    {
    }
}
