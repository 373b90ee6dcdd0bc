/*
 * Maps one row of dbo.ContextElementLink, which joins a Context row to a ContextElement row
 * through nContextUID and nContextElementUID, together with operator, order, hidden, activation
 * and default values and the shared audit columns. Each static CRUD method has a public overload
 * that opens and disposes its own NorbetraWebDataContext and an internal overload that takes the
 * caller's context, so several calls can share one context. Lookups and the plain list go through
 * stored procedures, while the predicate list queries the mapped table with LINQ. Insert and
 * Update call UpdateControlFields before running their procedures, so the stamped audit values are
 * the ones sent. Every column setter notifies only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using bravator.Helpers;
using Newtonsoft.Json;
namespace bravator.Models
{
	/// <summary>
	/// LINQ to SQL maps the class to dbo.ContextElementLink, and DataServiceKey marks
	/// nContextElementLinkUID as the key for WCF Data Services.
	/// </summary>
	[Table(Name = "dbo.ContextElementLink")]
	[DataServiceKey("nContextElementLinkUID")]
	public class ContextElementLink : MetTrackModel
	{
		/// <summary>
		/// Each Column attribute names its backing field through Storage, so LINQ to SQL writes
		/// loaded values straight into these fields without running the setters or their
		/// notifications.
		/// </summary>
		private decimal _nContextElementLinkUID;
		private decimal _nContextUID;
		private decimal _nContextElementUID;
		private string _cOperator;
		private int? _nOrder;
		private int? _lHidden;
		private int? _nActivation;
		private int _lDefault;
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
		private System.DateTime? _tSystemUpdateTime;
		private decimal? _nImportUID;
		/// <summary>
		/// These hold the related objects for the two Association properties and are not columns
		/// themselves.
		/// </summary>
		private Context _Context;
		private ContextElement _ContextElement;
		/// <summary>
		/// Registers an AssociatedMetadataTypeTypeDescriptionProvider once, before the type is
		/// first used, so TypeDescriptor-based consumers such as DataAnnotations validation also
		/// see attributes from a MetadataType class tied to this type.
		/// </summary>
		static ContextElementLink()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ContextElementLink)), typeof(ContextElementLink));
		}
		/// <summary>
		/// The key starts at -1 and keeps that value until Insert overwrites it with the UID
		/// returned by the procedure. Because this goes through the property setter, it raises
		/// change notifications from the constructor.
		/// </summary>
		public ContextElementLink()
		{
			nContextElementLinkUID = -1;
		}

		#region overrides
		/// <summary>
		/// These overrides give MetTrackModel the table name, key name and key value, and
		/// ScriptIgnore and JsonIgnore keep them out of JavaScriptSerializer and Json.NET output.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override string TableName { get { return "ContextElementLink"; } }
		[ScriptIgnore, JsonIgnore]
		public override string PrimaryKeyName { get { return "nContextElementLinkUID"; } }
		[ScriptIgnore, JsonIgnore]
		public override decimal PrimaryKey { get { return nContextElementLinkUID; } }
		#endregion

		#region STATIC CRUD METHODS
		public static decimal GetNewUID()
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}
		/// <summary>
		/// spl_NextUID hands the next UID back as text through the ref argument. decimal.Parse uses
		/// the current culture and throws FormatException if the returned text is not a number.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			var puid = "";
			db.spl_NextUID("ContextElementLink", "", false, ref puid);
			return decimal.Parse(puid);
		}
		public static ContextElementLink Retrieve(decimal id)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}
		internal static ContextElementLink Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault returns null when the procedure returns no row, and only the first
			// row when it returns several.
			return db.spl_ContextElementLink_RETRIEVE(id).FirstOrDefault();
		}
		public static IQueryable<ContextElementLink> GetList(bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		/// <summary>
		/// The bool becomes 1 or 0 for the procedure. ToList runs the procedure before the public
		/// overload disposes the context, so AsQueryable wraps an in-memory list and any further
		/// query on the result runs as LINQ to Objects, not SQL.
		/// </summary>
		internal static IQueryable<ContextElementLink> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			return db.spl_ContextElementLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}
		public static IEnumerable<ContextElementLink> GetList(System.Linq.Expressions.Expression<Func<ContextElementLink, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}
		/// <summary>
		/// LINQ to SQL translates the predicate to SQL, so it may use only members it can
		/// translate. ToList runs the query while the context is still open.
		/// </summary>
		internal static IEnumerable<ContextElementLink> GetList(System.Linq.Expressions.Expression<Func<ContextElementLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				return db.ContextElementLink.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// With includeInactive false, a row is kept only if lDeleted is 0 and lActive is
				// nonzero. For example, lActive = 2 with lDeleted = 0 is kept, and lActive = 1
				// with lDeleted = 1 is dropped.
				return db.ContextElementLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
			}
		}
		/// <summary>
		/// The add stamp must run first so the nAdd fields passed below are already set. The
		/// procedure returns the new key through puid and the object takes it as its own key. If
		/// the procedure sets puid to null, puid.Value throws InvalidOperationException.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			this.UpdateControlFields(db,StampType.AddStamp);
			decimal? puid = 0;
			db.spl_ContextElementLink_INSERT(nContextUID, nContextElementUID, cOperator, nOrder, lHidden, nActivation, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref puid);
			nContextElementLinkUID = puid.Value;
			return puid.Value;
		}
		/// <summary>
		/// Returns true whenever the procedure call does not throw, because no result is read from
		/// it. Only the nUpdate audit fields are passed, after UpdateControlFields has stamped
		/// them.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_ContextElementLink_UPDATE(nContextElementLinkUID, nContextUID, nContextElementUID, cOperator, nOrder, lHidden, nActivation, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}
		/// <summary>
		/// No stamp is applied here, so the procedure receives whatever nUpdateUserUID and
		/// nUpdateFacilityUID the object already holds. The byte result comes from the procedure,
		/// and .Value throws if the procedure returns null.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? retVal = 0;
			db.spl_ContextElementLink_DELETE(nContextElementLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref retVal);
			return retVal.Value;
		}
		#endregion
        
		#region Columns

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Column(Name = "nContextElementLinkUID", Storage = "_nContextElementLinkUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nContextElementLinkUID
		{
			get
			{
				return this._nContextElementLinkUID;
			}
			set
			{
				// Assigning the current value raises no notifications, so nothing is recorded as
				// changed.
				if ((this._nContextElementLinkUID != value))
				{
					// SendPropertyChanging runs before the field changes and SendPropertyChanged
					// after it, naming the property.
					this.SendPropertyChanging();
					this._nContextElementLinkUID = value;
					this.SendPropertyChanged("nContextElementLinkUID");
				}
			}
		}
		
		/// <summary>
		/// The Context association uses this value as its ThisKey, so this column, not the Context
		/// object, is what Insert and Update send.
		/// </summary>
		[Column(Name = "nContextUID", Storage = "_nContextUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[ForeignKey("Context", "Context", "nContextUID")]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nContextUID
		{
			get
			{
				return this._nContextUID;
			}
			set
			{
				if ((this._nContextUID != value))
				{
					this.SendPropertyChanging();
					this._nContextUID = value;
					this.SendPropertyChanged("nContextUID");
				}
			}
		}
		
		[Column(Name = "nContextElementUID", Storage = "_nContextElementUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[ForeignKey("ContextElement", "ContextElements", "nContextElementUID")]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nContextElementUID
		{
			get
			{
				return this._nContextElementUID;
			}
			set
			{
				if ((this._nContextElementUID != value))
				{
					this.SendPropertyChanging();
					this._nContextElementUID = value;
					this.SendPropertyChanged("nContextElementUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches NVarChar(50) but only affects validation. The setter stores
		/// longer strings unchanged.
		/// </summary>
		[Column(Name = "cOperator", Storage = "_cOperator", DbType = "NVarChar(50)", CanBeNull = true)]
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cOperator
		{
			get
			{
				return this._cOperator;
			}
			set
			{
				// String != compares by value, so assigning an equal but separate string instance
				// raises no notification.
				if ((this._cOperator != value))
				{
					this.SendPropertyChanging();
					this._cOperator = value;
					this.SendPropertyChanged("cOperator");
				}
			}
		}
		
		[Column(Name = "nOrder", Storage = "_nOrder", DbType = "Int", CanBeNull = true)]
		public int? nOrder
		{
			get
			{
				return this._nOrder;
			}
			set
			{
				// Nullable comparison treats null and 0 as different, so setting 0 over null
				// raises both notifications.
				if ((this._nOrder != value))
				{
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}
		
		[Column(Name = "lHidden", Storage = "_lHidden", DbType = "Int", CanBeNull = true)]
		public int? lHidden
		{
			get
			{
				return this._lHidden;
			}
			set
			{
				if ((this._lHidden != value))
				{
					this.SendPropertyChanging();
					this._lHidden = value;
					this.SendPropertyChanged("lHidden");
				}
			}
		}
		
		[Column(Name = "nActivation", Storage = "_nActivation", DbType = "Int", CanBeNull = true)]
		public int? nActivation
		{
			get
			{
				return this._nActivation;
			}
			set
			{
				if ((this._nActivation != value))
				{
					this.SendPropertyChanging();
					this._nActivation = value;
					this.SendPropertyChanged("nActivation");
				}
			}
		}
		
		[Column(Name = "lDefault", Storage = "_lDefault", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
		public int lDefault
		{
			get
			{
				return this._lDefault;
			}
			set
			{
				if ((this._lDefault != value))
				{
					this.SendPropertyChanging();
					this._lDefault = value;
					this.SendPropertyChanged("lDefault");
				}
			}
		}
		
		/// <summary>
		/// lActive and lDeleted are also the fields that the predicate GetList filters on when
		/// inactive rows are excluded.
		/// </summary>
		[Column(Name = "lActive", Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "lDeleted", Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "lApproved", Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "lAdded", Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "nAddFacilityUID", Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "nAddUserUID", Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		/// tAddTime is not passed to the INSERT procedure, and no time column is passed to UPDATE.
		/// </summary>
		[Column(Name = "tAddTime", Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "nUpdateFacilityUID", Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "nUpdateUserUID", Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "tUpdateTime", Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		
		[Column(Name = "tMobileTime", Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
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
		/// This is the only nullable time column, and it holds null until a value is loaded or
		/// assigned.
		/// </summary>
		[Column(Name = "tSystemUpdateTime", Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override System.DateTime? tSystemUpdateTime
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
		/// Sent with both INSERT and UPDATE, and null is allowed by the column mapping.
		/// </summary>
		[Column(Name = "nImportUID", Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
		#endregion

		#region Children
		
		/// <summary>
		/// IsForeignKey marks this side as holding the key, matching nContextUID here with
		/// Context.nContextUID. The setter only stores the reference: it does not change
		/// nContextUID or raise notifications, so assigning a different Context leaves the key sent
		/// by Insert and Update unchanged.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "Context_ContextElementLink", Storage = "_Context", ThisKey = "nContextUID", OtherKey = "nContextUID", IsForeignKey = true)]
		[JsonIgnore][EditorBrowsable(EditorBrowsableState.Never)][ScriptIgnore]
		public Context Context
		{
			get
			{
				return this._Context;
			}
			set
			{
				this._Context = value;
			}
		}
		
		/// <summary>
		/// Works the same way as Context, through nContextElementUID. Assigning a ContextElement
		/// here does not change nContextElementUID.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "ContextElement_ContextElementLink", Storage = "_ContextElement", ThisKey = "nContextElementUID", OtherKey = "nContextElementUID", IsForeignKey = true)]
		[JsonIgnore][EditorBrowsable(EditorBrowsableState.Never)][ScriptIgnore]
		public ContextElement ContextElement
		{
			get
			{
				return this._ContextElement;
			}
			set
			{
				this._ContextElement = value;
			}
		}
		#endregion
	}
}
