/*
 * Maps one row of dbo.ShipmentItems to a LINQ to SQL entity and sends its reads and writes through
 * stored procedures on NorbetraWebDataContext. Each static lookup has a public overload that opens
 * and disposes its own context and an internal overload that takes the caller's context, so
 * several calls can share one connection. The list lookups build a List before returning, so
 * results stay usable after the context is gone. Insert and Update first stamp the audit fields
 * through the base UpdateControlFields, then pass the column values to a procedure, and Insert
 * copies the generated key back onto the object. Each mapped setter raises change notifications
 * only when the new value differs from the stored one.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using global::System;
	using bravator.Helpers;
	using global::System.Linq;
	using global::System.Data.Services.Common;
	using global::System.Data.Linq.Mapping;
	using global::System.Collections.Generic;
	using global::System.Linq.Expressions;
	using global::System.ComponentModel;
	using global::System.Web.Script.Serialization;
	using Newtonsoft.Json;
    using global::System.ComponentModel.DataAnnotations;

	/// <summary>
	///ShipmentItem(nShipmentItemUID: decimal) : MetTrackModel
	///	nShipmentItemUID : decimal
	///		[Required]
	///	nShipmentUID : decimal?
	///	nAssetUID : decimal?
	///	cNomenclature : string 50
	///	cModelNumber : string 50
	///	cSerialNumber : string 50
	///	cBarcode : string 50
	///	cNSN : string 50
	///	cUnitofIssue : string 50
	///	cSupplyAction : string 50
	///	cTypeContainer : string 50
	///	cContainerNumber : string 50
	///	nUnitPrice : decimal
	///		[Required]
	///	nTotalCost : decimal
	///		[Required]
	///	nQuantity : int
	///		[Required]
	///	lActive : int
	///		[Required]
	///	lDeleted : int
	///		[Required]
	///	lApproved : int
	///		[Required]
	///	lAdded : int
	///		[Required]
	///	nAddFacilityUID : decimal
	///		[Required]
	///	nAddUserUID : decimal
	///		[Required]
	///	tAddTime : DateTime
	///		[Required]
	///	nUpdateFacilityUID : decimal
	///		[Required]
	///	nUpdateUserUID : decimal
	///		[Required]
	///	tUpdateTime : DateTime
	///		[Required]
	///	tMobileTime : DateTime
	///		[Required]
	///	tSystemUpdateTime : DateTime?
	///	nImportUID : decimal?
	///	----------------------------------------
	///	Shipment(nShipmentUID) : Shipment
	/// </summary>

	[DataServiceKey("nShipmentItemUID")]
	[Table(Name="dbo.ShipmentItems")]
	public class ShipmentItem : MetTrackModel
	{
		/// <summary>
		/// Runs once per type, before the first instance or static member is used. It registers the
		/// DataAnnotations associated-metadata provider with TypeDescriptor. TypeDescriptor-based
		/// lookups of ShipmentItem's properties and attributes, such as DataAnnotations validation,
		/// then go through that provider.
		/// </summary>
		static ShipmentItem()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ShipmentItem)), typeof(ShipmentItem));
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ShipmentItem() : base()
		{
			// A new object starts with key -1 rather than the decimal default of 0, and keeps it
			// until Insert overwrites it with the procedure's returned key. The assignment goes
			// through the setter, so since -1 differs from 0 it also raises the changing and
			// changed notifications.
			nShipmentItemUID = -1;
		}

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep this table-name hook for the base class out of both
        /// JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName { get { return "ShipmentItems"; } }

        /// <summary>
        /// Names the key column for the base class. It must stay in step with the DataServiceKey
        /// attribute and the IsPrimaryKey column below.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
		public override string PrimaryKeyName { get { return "nShipmentItemUID"; } }

        /// <summary>
        /// Reads straight from nShipmentItemUID, so before Insert it is -1, and after Insert it is
        /// the value the insert procedure returned.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
		public override decimal PrimaryKey { get { return nShipmentItemUID; } }

		/// <summary>
		/// Return a new UID for the class
		/// </summary>
		public static decimal GetNewUID()
		{
			// The context lives only for this call and is disposed when the using block ends, even
			// if the procedure throws.
			using (var db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			// The procedure fills uid through its ref parameter. The starting value only gives the
			// ref argument a definite assignment.
			string uid = "";
			// Asks spl_NextUID for the next key of the "ShipmentItems" table. The other two
			// arguments are passed as an empty string and false.
			db.spl_NextUID("ShipmentItems", "", false, ref uid);
			// If the procedure leaves text that is not a decimal number, decimal.Parse throws
			// FormatException instead of returning a key.
			return decimal.Parse(uid);
		}

        /// <summary>
        /// Retrieve a new object of this class with the primary key 'id'
        /// </summary>
        public static ShipmentItem Retrieve(decimal id)
        {
			// Same pattern as GetNewUID: a private context for one lookup, disposed on return.
			using (var db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
        }

		internal static ShipmentItem Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Uses the first row from the retrieve procedure and returns null when no row matches
			// id. Because of the using block in the public overload, the returned object is
			// detached from a context that is already disposed.
			return db.spl_ShipmentItems_RETRIEVE(id).FirstOrDefault();
		}

        /// <summary>
        /// Return a List of all of the ShipmentItems.
        /// </summary>
        /// <param name="includeInactive">Whether to include inactive items - defaults to false.</param>
        public static IQueryable<ShipmentItem> GetList(bool includeInactive = false)
        {
            // The list is fully loaded inside the internal overload, so disposing this context
            // afterwards does not break enumeration of the result.
            using (var db = new NorbetraWebDataContext())
            {
	            return GetList(includeInactive, db);
            }
        }
		internal static IQueryable<ShipmentItem> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag is turned into 1 or 0 for the procedure. ToList runs the procedure now,
			// while the context is open. AsQueryable then wraps the in-memory list, so any further
			// Where or OrderBy by the caller runs in memory with LINQ to Objects and not as SQL.
			return db.spl_ShipmentItems_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Return a List of all of the ShipmentItems.
		/// </summary>
		/// <param name="predicate">Expression to restrict returned ShipmentItems.</param>
		/// <param name="includeInactive">Whether to include inactive items - defaults to false.</param>
		public static IEnumerable<ShipmentItem> GetList(Expression<Func<ShipmentItem, bool>> predicate, bool includeInactive = false)
		{
			// The result is a materialized list, so the caller can enumerate it after this context
			// is disposed.
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}
		/// <summary>
		/// Unlike the parameterless GetList, this overload queries the mapped table through LINQ to
		/// SQL instead of a procedure. The predicate is turned into SQL, so it must use only
		/// members and operations LINQ to SQL can translate, or the query throws when ToList runs.
		/// </summary>
		internal static IEnumerable<ShipmentItem> GetList(Expression<Func<ShipmentItem, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if(includeInactive)
			{
				// With includeInactive set, the caller's predicate is the only filter. Rows
				// flagged deleted or inactive are returned too.
				var results = db.ShipmentItems.Where(predicate).Select(ob => ob);
				// ToList sends the query now, so no deferred query outlives the context.
				return results.ToList();
			}
			else
			{
				// Active here means lDeleted is exactly 0 and lActive is any nonzero value. For
				// example, a row with lActive 2 and lDeleted 0 is kept, while a row with lActive 1
				// and lDeleted 1 is dropped. This is added on top of the caller's predicate, with
				// AND logic, in the same SQL query.
				var results = db.ShipmentItems
					.Where(predicate)
					.Where(w => w.lDeleted == 0 && w.lActive != 0)
					.Select(ob => ob);
				// Materialized for the same reason as the includeInactive branch.
				return results.ToList();
			}
		}

        /// <summary>
        /// This code is executed on the Insert method of the ShipmentItem.
        /// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping has to come first because the add user and add facility fields it sets are
            // passed to the procedure just below. The add and update times and tMobileTime are not
            // among the arguments.
            UpdateControlFields(db, StampType.AddStamp);

            // Given a value only so it can be passed by ref. The procedure's output replaces it.
            decimal? newUID = 0;
            // The key column is not passed because it is an IDENTITY column. The procedure reports
            // the new key through the last ref argument.
            db.spl_ShipmentItems_INSERT
            (
                nShipmentUID,
                nAssetUID,
                cNomenclature,
                cModelNumber,
                cSerialNumber,
                cBarcode,
                cNSN,
                cUnitofIssue,
                cSupplyAction,
                cTypeContainer,
                cContainerNumber,
                nUnitPrice,
                nTotalCost,
                nQuantity,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nAddFacilityUID,
                nAddUserUID,
                nImportUID,
                ref newUID
            );

            // Writing through the property raises change notifications and makes PrimaryKey return
            // the stored row's key from now on. If the procedure returns null, .Value throws
            // InvalidOperationException before this assignment.
            nShipmentItemUID = newUID.Value;

            // The same number is returned to the caller, so the caller gets the key without
            // reading the property again.
            return newUID.Value;
        }

        /// <summary>
        /// This code is executed on the Update method of the ShipmentItem.
        /// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
            // Sets the update stamp fields before they are read as arguments, so
            // nUpdateFacilityUID and nUpdateUserUID hold this update's values. The add fields and
            // times are not sent, so this call leaves those columns as they were.
            UpdateControlFields(db, StampType.UpdateStamp);

			// The key comes first and picks the row. The other arguments carry every editable
			// column, so each of those fields is written as the object holds it, including nulls
			// in the string and nullable fields.
			db.spl_ShipmentItems_UPDATE
			(
                nShipmentItemUID,
                nShipmentUID,
			    nAssetUID,
			    cNomenclature,
			    cModelNumber,
			    cSerialNumber,
			    cBarcode,
			    cNSN,
			    cUnitofIssue,
			    cSupplyAction,
			    cTypeContainer,
			    cContainerNumber,
			    nUnitPrice,
			    nTotalCost,
			    nQuantity,
			    lActive,
			    lDeleted,
			    lApproved,
			    lAdded,
			    nUpdateFacilityUID,
			    nUpdateUserUID,
			    nImportUID
			);

			// The procedure gives no status back here, so the method returns true whenever the
			// call does not throw. A failure reaches the caller only as an exception.
			return true;
		}

        /// <summary>
        /// This code is executed on the Delete method of the ShipmentItem.
        /// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			// Given a value only so it can be passed by ref. The procedure's output replaces it.
			byte? result = 0;

			// Unlike Insert and Update, no stamp is applied first. The update user and facility
			// sent are whatever the object already holds, for example from Retrieve or an earlier
			// Update.
			db.spl_ShipmentItems_DELETE(
                nShipmentItemUID,
			    nUpdateUserUID,
			    nUpdateFacilityUID,
			    ref result
			);

			// The status byte from the procedure is passed back unchanged. If the procedure sets
			// it to null, .Value throws InvalidOperationException.
			return result.Value;
		}

		/// <summary>
		/// The Column attributes below name these fields as Storage, so when LINQ to SQL loads a
		/// row it writes straight into them and skips the property setters and their notifications.
		/// </summary>
		decimal _nShipmentItemUID;
		decimal? _nShipmentUID;
		decimal? _nAssetUID;
		string _cNomenclature;
		string _cModelNumber;
		string _cSerialNumber;
		string _cBarcode;
		string _cNSN;
		string _cUnitofIssue;
		string _cSupplyAction;
		string _cTypeContainer;
		string _cContainerNumber;
		decimal _nUnitPrice;
		decimal _nTotalCost;
		int _nQuantity;
		int _lActive;
		int _lDeleted;
		int _lApproved;
		int _lAdded;
		decimal _nAddFacilityUID;
		decimal _nAddUserUID;
		System.DateTime _tAddTime;
		decimal _nUpdateFacilityUID;
		decimal _nUpdateUserUID;
		System.DateTime _tUpdateTime;
		System.DateTime _tMobileTime;
		System.Nullable<System.DateTime> _tSystemUpdateTime;
		System.Nullable<decimal> _nImportUID;
        /// <summary>
        /// Backing store for the Shipment association. It is a plain reference, written only by the
        /// Shipment property below.
        /// </summary>
        private Shipment _Shipment;

        /// <summary>
		///nShipmentItemUID : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nShipmentItemUID", DbType="Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
		[Required()]
		public decimal nShipmentItemUID
        {
            // Key column mapped as IDENTITY and IsDbGenerated with UpdateCheck.Never, so it is
            // left out of optimistic-concurrency comparisons.
            get
            {
                return this._nShipmentItemUID;
            }
            set
            {
                // The notifications fire only on a real change. Assigning the current value again
                // leaves change tracking untouched.
                if ((this._nShipmentItemUID != value))
                {
                    // Changing is raised before the write so a listener can still see the old
                    // value. Changed follows the write with the property name.
                    this.SendPropertyChanging();
                    this._nShipmentItemUID = value;
                    this.SendPropertyChanged("nShipmentItemUID");
                }
            }
        }

        /// <summary>
		///nShipmentUID
        /// </summary>
        [Column(Storage="_nShipmentUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[ForeignKey("Shipment", "Shipments", "nShipmentUID")]
		public decimal? nShipmentUID
        {
            // Nullable link to the parent shipment. It is the ThisKey of the Shipment association,
            // so a null value means the item has no parent shipment.
            get
            {
                return this._nShipmentUID;
            }
            set
            {
                // A lifted comparison: two nulls count as equal, and null against a value counts
                // as different.
                if ((this._nShipmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nShipmentUID = value;
                    this.SendPropertyChanged("nShipmentUID");
                }
            }
        }

        /// <summary>
		///nAssetUID
        /// </summary>
        [Column(Storage="_nAssetUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nAssetUID
        {
            // Nullable asset link, with no association mapped in this class.
            get
            {
                return this._nAssetUID;
            }
            set
            {
                // As with nShipmentUID, null compared with null counts as no change, so no
                // notification is raised.
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
		///cNomenclature : string 50
        /// </summary>
        [Column(Storage="_cNomenclature", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cNomenclature
        {
            // The StringLength(50) attribute matches the NVarChar(50) column, but it is applied
            // only by DataAnnotations validation. The setter itself accepts any length.
            get
            {
                return this._cNomenclature;
            }
            set
            {
                // String != compares values ordinally, so a different string instance with the
                // same text raises no notification.
                if ((this._cNomenclature != value))
                {
                    this.SendPropertyChanging();
                    this._cNomenclature = value;
                    this.SendPropertyChanged("cNomenclature");
                }
            }
        }

        /// <summary>
		///cModelNumber : string 50
        /// </summary>
        [Column(Storage="_cModelNumber", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cModelNumber
        {
            // Same 50-character limit as cNomenclature, checked only by validation.
            get
            {
                return this._cModelNumber;
            }
            set
            {
                if ((this._cModelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cModelNumber = value;
                    this.SendPropertyChanged("cModelNumber");
                }
            }
        }

        /// <summary>
		///cSerialNumber : string 50
        /// </summary>
        [Column(Storage="_cSerialNumber", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cSerialNumber
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cSerialNumber;
            }
            set
            {
                if ((this._cSerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cSerialNumber = value;
                    this.SendPropertyChanged("cSerialNumber");
                }
            }
        }

        /// <summary>
		///cBarcode : string 50
        /// </summary>
        [Column(Storage="_cBarcode", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cBarcode
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cBarcode;
            }
            set
            {
                if ((this._cBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._cBarcode = value;
                    this.SendPropertyChanged("cBarcode");
                }
            }
        }

        /// <summary>
		///cNSN : string 50
        /// </summary>
        [Column(Storage="_cNSN", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cNSN
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cNSN;
            }
            set
            {
                if ((this._cNSN != value))
                {
                    this.SendPropertyChanging();
                    this._cNSN = value;
                    this.SendPropertyChanged("cNSN");
                }
            }
        }

        /// <summary>
		///cUnitofIssue : string 50
        /// </summary>
        [Column(Storage="_cUnitofIssue", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cUnitofIssue
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cUnitofIssue;
            }
            set
            {
                if ((this._cUnitofIssue != value))
                {
                    this.SendPropertyChanging();
                    this._cUnitofIssue = value;
                    this.SendPropertyChanged("cUnitofIssue");
                }
            }
        }

        /// <summary>
		///cSupplyAction : string 50
        /// </summary>
        [Column(Storage="_cSupplyAction", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cSupplyAction
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cSupplyAction;
            }
            set
            {
                if ((this._cSupplyAction != value))
                {
                    this.SendPropertyChanging();
                    this._cSupplyAction = value;
                    this.SendPropertyChanged("cSupplyAction");
                }
            }
        }

        /// <summary>
		///cTypeContainer : string 50
        /// </summary>
        [Column(Storage="_cTypeContainer", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cTypeContainer
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cTypeContainer;
            }
            set
            {
                if ((this._cTypeContainer != value))
                {
                    this.SendPropertyChanging();
                    this._cTypeContainer = value;
                    this.SendPropertyChanged("cTypeContainer");
                }
            }
        }

        /// <summary>
		///cContainerNumber : string 50
        /// </summary>
        [Column(Storage="_cContainerNumber", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cContainerNumber
        {
            // Same 50-character limit, checked only by validation.
            get
            {
                return this._cContainerNumber;
            }
            set
            {
                if ((this._cContainerNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cContainerNumber = value;
                    this.SendPropertyChanged("cContainerNumber");
                }
            }
        }

        /// <summary>
		///nUnitPrice : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nUnitPrice", DbType="Decimal(18,2) NOT NULL", CanBeNull=false)]
		[Required()]
		public decimal nUnitPrice
        {
            // Mapped to Decimal(18,2), which has two decimal places.
            get
            {
                return this._nUnitPrice;
            }
            set
            {
                if ((this._nUnitPrice != value))
                {
                    this.SendPropertyChanging();
                    this._nUnitPrice = value;
                    this.SendPropertyChanged("nUnitPrice");
                }
            }
        }

        /// <summary>
		///nTotalCost : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nTotalCost", DbType="Decimal(18,2) NOT NULL", CanBeNull=false)]
		[Required()]
		public decimal nTotalCost
        {
            // Also Decimal(18,2). Nothing in this class works it out from nUnitPrice and
            // nQuantity, so whatever the caller sets is what Insert and Update send.
            get
            {
                return this._nTotalCost;
            }
            set
            {
                if ((this._nTotalCost != value))
                {
                    this.SendPropertyChanging();
                    this._nTotalCost = value;
                    this.SendPropertyChanged("nTotalCost");
                }
            }
        }

        /// <summary>
		///nQuantity : int
		///	[Required]
        /// </summary>
        [Column(Storage="_nQuantity", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public int nQuantity
        {
            // A plain int with no range check in the setter, so zero and negative values pass
            // through to the procedures.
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

        /// <summary>
		///lActive : int
		///	[Required]
        /// </summary>
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public override int lActive
        {
            // Overrides a base member. GetList without includeInactive treats any nonzero value
            // here as active.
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
		///lDeleted : int
		///	[Required]
        /// </summary>
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public override int lDeleted
        {
            // Overrides a base member. GetList without includeInactive keeps a row only when this
            // is exactly 0.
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

        /// <summary>
		///lApproved : int
		///	[Required]
        /// </summary>
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public override int lApproved
        {
            // Overrides a base member and is sent unchanged by both Insert and Update.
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

        /// <summary>
		///lAdded : int
		///	[Required]
        /// </summary>
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
		public override int lAdded
        {
            // Overrides a base member and is sent unchanged by both Insert and Update.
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
		///nAddFacilityUID : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public override decimal nAddFacilityUID
        {
            // Sent by Insert after the add stamp is applied. Update does not send it.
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

        /// <summary>
		///nAddUserUID : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public override decimal nAddUserUID
        {
            // Sent by Insert after the add stamp is applied. Update does not send it.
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
		///tAddTime : DateTime
		///	[Required]
        /// </summary>
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public override System.DateTime tAddTime
        {
            // Not passed to any procedure in this class, so on save its stored value comes from
            // the database side.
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
		///nUpdateFacilityUID : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public override decimal nUpdateFacilityUID
        {
            // Sent by Update and Delete. Only Update refreshes it through the stamp first.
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

        /// <summary>
		///nUpdateUserUID : decimal
		///	[Required]
        /// </summary>
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public override decimal nUpdateUserUID
        {
            // Sent by Update and Delete. Only Update refreshes it through the stamp first.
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
		///tUpdateTime : DateTime
		///	[Required]
        /// </summary>
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public override System.DateTime tUpdateTime
        {
            // Not passed to any procedure in this class.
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
		///tMobileTime : DateTime
		///	[Required]
        /// </summary>
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public override System.DateTime tMobileTime
        {
            // Not passed to any procedure in this class.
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
		///tSystemUpdateTime : DateTime?
        /// </summary>
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            // Nullable, and not passed to any procedure in this class.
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
		///nImportUID : decimal?
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nImportUID
        {
            // Nullable, and sent unchanged by both Insert and Update.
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
		///Shipment Shipment(nShipmentUID)
        /// </summary>
        [JsonIgnore]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Shipment_ShipmentItem", Storage="_Shipment", ThisKey="nShipmentUID", OtherKey="nShipmentUID", IsForeignKey=true)]
        [ScriptIgnore]
		public Shipment Shipment
		{
			// Returns only what was last assigned or loaded for the association. This class never
			// fills it from nShipmentUID itself.
			get
			{
				return _Shipment;
            }
			// Writes the field directly with no change notification, and does not update
			// nShipmentUID. The key and the object can therefore differ until one of them is set
			// to match the other.
			set
			{
				_Shipment = value;
            }
		}

	}
}
#pragma warning restore 1591
