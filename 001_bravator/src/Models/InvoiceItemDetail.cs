/*
 * Maps one row of dbo.InvoiceItemDetails for LINQ to SQL and reads and writes it through stored
 * procedures on NorbetraWebDataContext. Retrieve, GetList and GetNewUID each come in pairs: a
 * public overload that opens and disposes its own context, and an internal one that runs on a
 * context the caller supplies, so several calls can share one context. Insert and Update stamp the
 * control fields before calling their procedure, while Delete calls its procedure without
 * stamping. Column setters raise change notifications only when the value differs. The association
 * properties hold related entities without notification and are left out of JSON output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// Table binds the class to dbo.InvoiceItemDetails, and DataServiceKey names the key column for
    /// data services. TableName below returns the name without the schema prefix.
    /// </summary>
    [Table(Name = "dbo.InvoiceItemDetails")]
    [System.Data.Services.Common.DataServiceKey("nInvoiceItemDetailUID")]
    public class InvoiceItemDetail : MetTrackModel
    {
        #region Private fields

/// <summary>
/// Backing fields for the mapped columns. Each ColumnAttribute refers to one of these by its name
/// as a string, so renaming a field without updating its Storage breaks the mapping.
/// </summary>
private decimal _nInvoiceItemDetailUID;
private decimal _nCallSheetUID;
private Nullable<decimal> _nInvoiceUID;
private Nullable<decimal> _nCallSheetPartLinkUID;
private Nullable<decimal> _nAdjustedByUID;
private decimal _nCost;
private decimal _nQuantity;
private decimal _nExtendedAmount;
private string _cDescription;
private string _cTransActionType;
/// <summary>
/// The l-prefixed ints work as flags. GetList treats a row as live when lDeleted is 0 and lActive
/// is any nonzero value.
/// </summary>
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

/// <summary>
/// Storage for the association properties. LINQ to SQL fills these by name, as named in each
/// AssociationAttribute.
/// </summary>
private CallSheetPartsLink _CallSheetPartLink;
private CallSheet _CallSheet;
private Invoice _Invoice;
private User _AdjustedBy;

        #endregion



        #region MetaData
        /// <summary>
        /// Runs once before the type is first used. It registers a provider that lets
        /// TypeDescriptor-based validation also see attributes from an associated metadata class,
        /// if one is declared.
        /// </summary>
        static InvoiceItemDetail()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(InvoiceItemDetail)), typeof(InvoiceItemDetail));
        }
        #endregion
        #region Constructors
        public InvoiceItemDetail()
		{
			// Placeholder key for an unsaved instance. Insert overwrites it with the ID that the
			// insert procedure returns.
			this.nInvoiceItemDetailUID = -1;
		}
#endregion

#region Model Attributes

/// <summary>
/// ScriptIgnore and JsonIgnore keep these members out of the output of both JavaScriptSerializer
/// and Json.NET.
/// </summary>
[System.Web.Script.Serialization.ScriptIgnore, JsonIgnore]
public override string TableName
{
	get { return "InvoiceItemDetails"; }
}

[System.Web.Script.Serialization.ScriptIgnore, JsonIgnore]
public override string PrimaryKeyName
{
	get { return "nInvoiceItemDetailUID"; }
}

/// <summary>
/// Lets base-class code read the key without knowing the column name.
/// </summary>
[System.Web.Script.Serialization.ScriptIgnore, JsonIgnore]
public override decimal PrimaryKey
{
	get { return this.nInvoiceItemDetailUID; }
}

#endregion


#region Data Context Methods

		public static decimal GetNewUID()
		{
		    using (var db = new NorbetraWebDataContext())
		    {
                return GetNewUID(db);
		    }
		}

        /// <summary>
        /// The procedure returns the next UID as a string through the ref argument. Decimal.Parse
        /// uses the current culture and throws a FormatException if the string is left empty.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            var uidstr = "";
            db.spl_NextUID("InvoiceItemDetails", "", false, ref uidstr);
            return Decimal.Parse(uidstr);
        }

        public static InvoiceItemDetail Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault returns null when no row has this ID.
        /// </summary>
        internal static InvoiceItemDetail Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_InvoiceItemDetails_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<InvoiceItemDetail> GetList(Boolean includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// ToList runs the procedure at once. The returned IQueryable then wraps rows in memory and
        /// stays usable after the public overload disposes the context.
        /// </summary>
        internal static IQueryable<InvoiceItemDetail> GetList(Boolean includeInactive, NorbetraWebDataContext db)
        {
            // The procedure takes the flag as an int, so true becomes 1 and false becomes 0.
            return db.spl_InvoiceItemDetails_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

public static IEnumerable<InvoiceItemDetail> GetList(System.Linq.Expressions.Expression<Func<InvoiceItemDetail, bool>> predicate, Boolean includeInactive = false)
		{
		    using (var db = new NorbetraWebDataContext())
		    {
                return GetList(predicate, includeInactive, db);
		    }
		}

        /// <summary>
        /// Queries the table directly instead of going through a procedure. The predicate is
        /// translated to SQL, so it may use only members that LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<InvoiceItemDetail> GetList(System.Linq.Expressions.Expression<Func<InvoiceItemDetail, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, every row matching the predicate is returned, including
            // deleted and inactive ones.
            if (includeInactive)
            {
                IQueryable<InvoiceItemDetail> q1 = db.InvoiceItemDetails.Where(predicate).Select(ob => ob);
                // Materialized before returning, because the public overload disposes the context
                // as soon as this call returns.
                return q1.ToList();
            }

            // Drops deleted and inactive rows. For example, lDeleted 0 with lActive 2 passes,
            // lDeleted 0 with lActive 0 is dropped, and lDeleted 1 is dropped whatever lActive
            // holds.
            IQueryable<InvoiceItemDetail> q2 = db.InvoiceItemDetails.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
            return q2.ToList();
        }

		internal override decimal Insert(NorbetraWebDataContext db)
		{
		// Stamping comes first so the add user and facility passed below are current.
		this.UpdateControlFields(db, StampType.AddStamp);
		Nullable<decimal> newID = 0;
			// The key is not passed because the procedure generates it. Of the audit fields, only
			// the add user and add facility are sent, and the times are not.
			db.spl_InvoiceItemDetails_INSERT(nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newID);
            // Copies the generated key onto the object so PrimaryKey matches the stored row.
            // newID.Value throws if the procedure leaves the ID null.
            this.nInvoiceItemDetailUID = newID.Value;
            return newID.Value;
		}
		internal override bool Update(NorbetraWebDataContext db)
		{
		// Stamps the update fields before the call so the procedure receives the current update
		// user and facility.
		this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_InvoiceItemDetails_UPDATE(this.nInvoiceItemDetailUID, this.nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // This method reaches its end only by returning true. A failure inside the procedure
            // call surfaces as an exception instead.
            return true;
        }

		/// <summary>
		/// The update user and facility are passed without re-stamping, so they hold whatever was
		/// last set on this instance.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			Nullable<byte> isDeleted = 0;
			db.spl_InvoiceItemDetails_DELETE(this.nInvoiceItemDetailUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref isDeleted);
            // The result byte comes from the procedure. .Value throws if the procedure sets it to
            // null.
            return isDeleted.Value;
		}

#endregion

        #region Model Properties

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nInvoiceItemDetailUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nInvoiceItemDetailUID
		{
			get
			{
				return this._nInvoiceItemDetailUID;
			}
			set
			{
				// Notifies only on a real change. SendPropertyChanging runs before the write so
				// change tracking can capture the old value.
				if ((this._nInvoiceItemDetailUID != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceItemDetailUID = value;
					this.SendPropertyChanged("nInvoiceItemDetailUID");
				}
			}
		}

		/// <summary>
		/// Pairs with the CallSheet association below, which joins on this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetUID", DbType="Decimal(18,0) NOT NULL")]
		[Required]
		[ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		public decimal nCallSheetUID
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

		/// <summary>
		/// Nullable, so an item can exist without an invoice. The lifted != operator treats null to
		/// null as unchanged, so no notification fires in that case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nInvoiceUID", DbType="Decimal(18,0)")]
		[ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
		public decimal? nInvoiceUID
		{
			get
			{
				return this._nInvoiceUID;
			}
			set
			{
				if ((this._nInvoiceUID != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceUID = value;
					this.SendPropertyChanged("nInvoiceUID");
				}
			}
		}

		/// <summary>
		/// Optional link to a CallSheetPartsLink row, which the CallSheetPartLink association below
		/// resolves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetPartLinkUID", DbType="Decimal(18,0)")]
		[ForeignKey("CallSheetPartsLink", "CallSheetPartsLink", "nCallSheetPartLinkUID")]
		public Nullable<decimal> nCallSheetPartLinkUID
		{
			get
			{
				return this._nCallSheetPartLinkUID;
			}
			set
			{
				if ((this._nCallSheetPartLinkUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetPartLinkUID = value;
					this.SendPropertyChanged("nCallSheetPartLinkUID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAdjustedByUID", DbType="Decimal(18,0)")]
		[ForeignKey("User", "Users", "nUserUID")]
		public decimal? nAdjustedByUID
		{
			get
			{
				return this._nAdjustedByUID;
			}
			set
			{
				if ((this._nAdjustedByUID != value))
				{
					this.SendPropertyChanging();
					this._nAdjustedByUID = value;
					this.SendPropertyChanged("nAdjustedByUID");
				}
			}
		}

		/// <summary>
		/// Cost and extended amount are stored with two decimals, while quantity allows 18 digits.
		/// Nothing in this class derives nExtendedAmount from cost and quantity; for example, a
		/// cost of 2.50 and a quantity of 4 give 10.00 only if the caller sets it that way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCost", DbType="Decimal(12,2) NOT NULL")]
		[Required]
		public decimal nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					this.SendPropertyChanging();
					this._nCost = value;
					this.SendPropertyChanged("nCost");
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nQuantity", DbType="Decimal(18,2) NOT NULL")]
		public decimal nQuantity
		{
			get
			{
				return this._nQuantity;
			}
			set
			{
				if ((this._nQuantity != value))
				{
					this.SendPropertyChanging();
					this._nQuantity = value;
					this.SendPropertyChanged("nQuantity");
				}
			}
		}

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nExtendedAmount", DbType="Decimal(12,2) NOT NULL")]
		public decimal nExtendedAmount
		{
			get
			{
				return this._nExtendedAmount;
			}
			set
			{
				if ((this._nExtendedAmount != value))
				{
					this.SendPropertyChanging();
					this._nExtendedAmount = value;
					this.SendPropertyChanged("nExtendedAmount");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings permits "" even though the column is NOT NULL, and StringLength(100)
		/// matches the NVarChar(100) column.
		/// </summary>
		[Required(AllowEmptyStrings=true)]
		[StringLength(100)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDescription", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string cDescription
		{
			get
			{
				return this._cDescription;
			}
			set
			{
				if ((this._cDescription != value))
				{
					this.SendPropertyChanging();
					this._cDescription = value;
					this.SendPropertyChanged("cDescription");
				}
			}
		}

		/// <summary>
		/// Same rule as cDescription, limited to 50 characters to match NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTransActionType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings=true)]
		public string cTransActionType
		{
			get
			{
				return this._cTransActionType;
			}
			set
			{
				if ((this._cTransActionType != value))
				{
					this.SendPropertyChanging();
					this._cTransActionType = value;
					this.SendPropertyChanged("cTransActionType");
				}
			}
		}

		/// <summary>
		/// Overrides the base model's flag member so the column mapping can sit on this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL")]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL")]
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

		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL")]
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
		/// Not sent to the insert or update procedure. On this instance it holds whatever
		/// UpdateControlFields or a caller sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL")]
		[Required]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL")]
		[Required]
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

		/// <summary>
		/// Not passed to any of the three procedures used here.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL")]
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
		/// Nullable and not passed to the procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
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

		/// <summary>
		/// Sent by both Insert and Update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)")]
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
        /// The setter stores the reference only. It raises no notification and does not change
        /// nCallSheetPartLinkUID, so the key and the object can disagree until the key is set as
        /// well.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheetPartsLink_InvoiceItemDetail", Storage="_CallSheetPartLink", ThisKey="nCallSheetPartLinkUID", OtherKey="nCallSheetPartLinkUID", IsForeignKey=true)]
        [ScriptIgnore]
        public CallSheetPartsLink CallSheetPartLink
        {
            get
            {
                return this._CallSheetPartLink;
            }
            set
            {
                this._CallSheetPartLink = value;
            }
        }
		
		/// <summary>
		/// Joins nCallSheetUID to the CallSheet key. Assigning a CallSheet here leaves
		/// nCallSheetUID unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheet_InvoiceItemDetail", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
		[JsonIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore]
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
		
		/// <summary>
		/// Resolves nInvoiceUID. When that key is null, there is no invoice to load.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Invoice_InvoiceItemDetail", Storage="_Invoice", ThisKey="nInvoiceUID", OtherKey="nInvoiceUID", IsForeignKey=true)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
		public Invoice Invoice
		{
			get
			{
				return this._Invoice;
			}
			set
			{
				this._Invoice = value;
			}
		}

        /// <summary>
        /// Joins nAdjustedByUID to User.nUserUID, so the key names differ between the two sides.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "User_InvoiceItemDetail", Storage = "_AdjustedBy", ThisKey = "nAdjustedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        public User AdjustedBy
        {
            get
            {
                return this._AdjustedBy;
            }
            set
            {
                this._AdjustedBy = value;
            }
        }
		#endregion


    }
}
