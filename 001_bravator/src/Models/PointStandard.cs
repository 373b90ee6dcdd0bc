/*
 * Maps rows of dbo.PointStandards, each tying a point to an asset, to a LINQ to SQL entity, and
 * reads and writes them mostly through stored procedures. Each public static method opens its own
 * NorbetraWebDataContext and hands off to an internal overload that takes a caller's context.
 * Insert, Update and Delete first stamp control fields through the inherited UpdateControlFields,
 * then pass the property values to a procedure. Property setters raise change notifications only
 * when the value really changes. The Asset and Point references are stored as set and never
 * synchronised with the key fields.
 */
using System;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

using bravator.Helpers;

namespace bravator.Models
{
	/// <summary>
	/// Simple POCO class for PointStandard.
	/// </summary>
	[DataServiceKey("nPointStandardUID"), Table(Name = "dbo.PointStandards")]
	public class PointStandard : MetTrackModel
	{
		#region Private Fields
		private decimal _nPointStandardUID;
		private decimal _nPointUID;
		private decimal _nAssetUID;
		/// <summary>
		/// The l-prefixed flags are stored as int rather than bool; the inactive filter in GetList
		/// treats 0 as false and any other value as true.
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
		private DateTime? _tSystemUpdateTime;
		private decimal? _nImportUID;
		private Asset _Asset;
		private Point _Point;
		#endregion

		static PointStandard()
		{
			// The static constructor runs once, before first use of the type. It registers a
			// provider so TypeDescriptor lookups on PointStandard also see attributes from any
			// MetadataType class associated with it.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStandard)), typeof(PointStandard));
		}

        public PointStandard()
        {
			// A new instance starts with key -1 rather than 0, and Insert replaces it with the key
			// the database returns. Assigning here goes through the setter, so change
			// notifications fire during construction.
			this.nPointStandardUID = -1;
        }

		#region properties
        /// <summary>
        /// The base class reads these overrides to learn the table and key names. TableName has no
        /// "dbo." prefix, unlike the Table mapping attribute. The ignore attributes keep all three
        /// out of JSON and script serialization.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "PointStandards"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nPointStandardUID"; }
        }

        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
		        return this.nPointStandardUID;
            }
        }

		#region Instantiate new UID
		/// <summary>
		/// The public overload creates a context and disposes it on return. The internal overload
		/// lets callers run several operations on one shared context.
		/// </summary>
		public static decimal GetNewUID()
		{
			using(NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return PointStandard.GetNewUID(db);
			}
		}
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string newUID = "";
			// The procedure is given the table name, an empty string and false, and writes the new
			// key into newUID as a string.
			db.spl_NextUID("PointStandards", "", false, ref newUID);
			// decimal.Parse uses the current culture and throws if the output is not a valid
			// number.
			return decimal.Parse(newUID);
		}
		#endregion

		#region Retrieve
		public static PointStandard Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return PointStandard.Retrieve(id, db);
			}
        }
		internal static PointStandard Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Returns the first row the procedure yields, or null when no row matches the id.
			return db.spl_PointStandards_RETRIEVE(id).FirstOrDefault();
        }
		#endregion

		#region List
		public static IQueryable<PointStandard> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				// The result can be returned after the context is disposed only because the
				// internal overload has already copied the rows into a list.
				return PointStandard.GetList(includeInactive, db);
			}
        }
		internal static IQueryable<PointStandard> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
            // The flag goes to the procedure as 1 or 0, and any filtering by it happens there.
            // ToList runs the query at once, and AsQueryable wraps that in-memory list, so later
            // LINQ operators run in memory rather than as SQL.
            return (from ps in db.spl_PointStandards_LIST(includeInactive ? 1 : 0)
                    select ps).ToList().AsQueryable();
        }

		/// <summary>
		/// Unlike the parameterless overload, this one queries the mapped PointStandards table
		/// directly. LINQ to SQL translates the predicate into SQL, so it must use only
		/// translatable expressions.
		/// </summary>
		public static IEnumerable<PointStandard> GetList(Expression<Func<PointStandard, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return PointStandard.GetList(predicate, includeInactive, db);
			}
        }
		internal static IEnumerable<PointStandard> GetList(Expression<Func<PointStandard, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
            if (includeInactive)
            {
                return (from ps in db.PointStandards.Where(predicate) select ps).ToList();
            }
            else
            {
                // Without includeInactive, a row is kept only when lDeleted is 0 and lActive is
                // non-zero. For example, lActive=1 with lDeleted=0 is kept, while lActive=1 with
                // lDeleted=1, or lActive=0 with lDeleted=0, is dropped.
                return (from ps in db.PointStandards.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ps).ToList();
            }
        }
		#endregion

		#region Insert       

		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// The stamp must come before the procedure call, because the add user and facility
			// values passed below are read after it runs.
			this.UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new key through this ref argument. If it leaves the value
			// null, .Value throws InvalidOperationException and nPointStandardUID keeps its old
			// value.
			decimal? newUID = 0;
			db.spl_PointStandards_INSERT(this.nPointUID, this.nAssetUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newUID);
			// Writing the key back lets later Update or Delete calls on this same instance address
			// the inserted row.
			this.nPointStandardUID = newUID.Value;
			return newUID.Value;            
		}
		#endregion

		#region Update    
		internal override bool Update(NorbetraWebDataContext db) 
		{
			// The update stamp is applied first so the update user and facility fields are current
			// when they are read for the procedure's arguments.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_PointStandards_UPDATE(this.nPointStandardUID, this.nPointUID, this.nAssetUID, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Returns true whenever the procedure call does not throw; the procedure's outcome is
			// not checked.
			return true;                                                
		}
		#endregion

		#region Delete
		internal override byte Delete(NorbetraWebDataContext db) 
		{
			// The procedure sets this byte through the ref argument, and Delete returns it
			// unchanged. It starts at 0, and .Value throws if the procedure sets it to null.
			byte? result = 0;
			// Delete uses the update stamp, not a separate one, so the row records who deleted it
			// through the update user and facility fields.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			// The argument order here is user then facility, the reverse of Update's facility then
			// user, so keep that order if this call changes.
			db.spl_PointStandards_DELETE(this.nPointStandardUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
			return result.Value;
		}
		#endregion        
		#endregion
		
		#region Public Properties
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison
		/// on updates.
		/// </summary>
		[Column(Storage="_nPointStandardUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never), Required]
		public decimal nPointStandardUID
		{
			get
			{
				return this._nPointStandardUID;
			}
			set
			{
				// Equal values are ignored, so assigning the current value raises no events.
				// Otherwise SendPropertyChanging is called before the field changes, and
				// SendPropertyChanged with the property name after. Every setter below follows the
				// same pattern.
				if ((this._nPointStandardUID != value))
				{
					this.SendPropertyChanging();
					this._nPointStandardUID = value;
					this.SendPropertyChanged("nPointStandardUID");
				}
			}
		}
		
		[Column(Storage="_nPointUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
		[ForeignKey("Point","Points","nPointUID")]
		public decimal nPointUID
		{
			get
			{
				return this._nPointUID;
			}
			set
			{
				if ((this._nPointUID != value))
				{
					this.SendPropertyChanging();
					this._nPointUID = value;
					this.SendPropertyChanged("nPointUID");
				}
			}
		}
		
		[Column(Storage="_nAssetUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
		[ForeignKey("Asset", "Assets", "nAssetUID")]
		public decimal nAssetUID
		{
			get
			{
				return this._nAssetUID;
			}
			set
			{
				if ((this._nAssetUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}
		

		#region _lActive
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _lDeleted
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _lApproved
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _lAdded
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _nAddFacilityUID
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _nAddUserUID
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _tAddTime
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		#endregion

		#region _nUpdateFacilityUID
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _nUpdateUserUID
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _tUpdateTime
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		#endregion

		#region _tMobileTime
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		#endregion
		

		#region _tSystemUpdateTime
		/// <summary>
		/// This column is nullable, unlike the other timestamps.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override DateTime? tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// Lifted comparison of nullable values treats two nulls as equal, so only a move
				// between null and a value, or between two different values, raises events.
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		#endregion
		

		#region _nImportUID
		/// <summary>
		/// Insert and Update pass this nullable value to their procedures as is, so null is sent
		/// when no import is set.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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

		#endregion
		
		#region Foreign Keys

		#region Asset
		/// <summary>
		/// The association joins nAssetUID to the Asset's nAssetUID. Both ignore attributes keep
		/// this reference out of serialized output, which also excludes the Asset from any JSON or
		/// script form of this entity.
		/// </summary>
		[JsonIgnore, EditorBrowsable(EditorBrowsableState.Never),
			System.Data.Linq.Mapping.Association(Name="Asset_PointStandard", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true), ScriptIgnore]
		public Asset Asset
		{
			get
			{
				return this._Asset;
			}
			set
			{
                // The setter only stores the reference. It neither raises change events nor
                // updates nAssetUID, so Insert and Update, which send nAssetUID, ignore the
                // assigned Asset.
                this._Asset = value;
			}
		}
		#endregion

		#region Point
		[JsonIgnore, EditorBrowsable(EditorBrowsableState.Never),
			System.Data.Linq.Mapping.Association(Name="Point_PointStandard", Storage="_Point", ThisKey="nPointUID", OtherKey="nPointUID", IsForeignKey=true), ScriptIgnore]
		public Point Point
		{
			get
			{
				return this._Point;
			}
			set
			{
                // As with Asset, assigning here leaves nPointUID unchanged, and only nPointUID
                // reaches the stored procedures.
                this._Point = value;
			}
		}
		#endregion

		#endregion
	}
}
