/*
 * Maps the dbo.HelpNode table to a LINQ to SQL entity built on MetTrackModel, with static helpers
 * that read rows and get new ids through the stored procedures of NorbetraWebDataContext. Each
 * public static method opens and disposes its own context and forwards to an internal overload,
 * which takes a context from the caller so that several calls can share one. Insert, Update and
 * Delete stamp the audit fields and then send the column values to the matching procedures. Each
 * property setter raises the changing and changed notifications only when the new value differs
 * from the stored one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
	/// <summary>
	/// This class represents a HelpNode object.
	/// Help Sections
	/// </summary>
	[Table(Name="dbo.HelpNode")]
	[DataServiceKey("nHelpNodeUID")]
    public class HelpNode : MetTrackModel
	{
		#region Member Variables

		private decimal _nHelpNodeUID;
		private decimal? _nHelpParentUID;
		private string _cModel;
		private string _cView;
		private string _cTitle;
		
        private string _cContent;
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
		private decimal? _nImportUID;
		private DateTime? _tSystemUpdateTime;
		#endregion

		static HelpNode() 
        {
            // Registers a description provider so that TypeDescriptor-based validation also finds
            // data-annotation attributes declared on an associated metadata type, not just those
            // declared on this class.
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(HelpNode)), typeof(HelpNode));
 		}

		/// <summary>
		/// This constructor creates an instance of this class using default values.
		/// </summary>
        public HelpNode():base()
		{
			// The backing field starts at 0, so this assignment differs from it and raises
			// notifications. The -1 stays until Insert writes in the id returned by the insert
			// procedure.
			this.nHelpNodeUID = -1;
		}
		#region Meta Data

		[ScriptIgnore,JsonIgnore]
		public override string TableName
		{
			get { return "HelpNode"; }
		}

        [ScriptIgnore, JsonIgnore]
		public override string PrimaryKeyName
		{
			get { return "nHelpNodeUID"; }
		}

        [ScriptIgnore, JsonIgnore]
		public override decimal PrimaryKey
		{
			get { return nHelpNodeUID; }
		}

		#endregion
		#region Retrieve Functions

		/// <summary>
		/// This function generates the next UID from the sequence table and returns it.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}

		/// <summary>
		/// This function generates the next UID from the sequence table and returns it.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			// The procedure returns the id as text through the ref argument, so decimal.Parse
			// throws if that text is not a number.
			string nextUID = "";
			db.spl_NextUID("HelpNode", "", false, ref nextUID);
			return decimal.Parse(nextUID);
		}

		/// <summary>
		/// This function retrieves an object by its primary key and returns it.
		/// </summary>
		public static HelpNode Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// This function retrieves an object by its primary key and returns it.
		/// </summary>
        internal static HelpNode Retrieve(decimal id, NorbetraWebDataContext db)
		{
            // FirstOrDefault returns null when the procedure finds no row with this key.
            return db.spl_HelpNode_RETRIEVE(id).FirstOrDefault();
        }

		/// <summary>
		/// This function builds and executes a sql query to return a list of entities matching various criteria.
		/// </summary>
        public static IQueryable<HelpNode> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				// The inner call builds the list in memory with ToList, so the result can still be
				// used after this context is disposed.
				return GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// This function builds and executes a sql query to return a list of entities matching various criteria.
		/// </summary>
        internal static IQueryable<HelpNode> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
            // The procedure takes the flag as 1 or 0. AsQueryable wraps an in-memory list, so any
            // further query operators run in memory and not in SQL.
            return db.spl_HelpNode_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

        public static IEnumerable<HelpNode> GetList(Expression<Func<HelpNode, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

      internal static IEnumerable<HelpNode> GetList(Expression<Func<HelpNode, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
      {
         // The predicate is applied to the HelpNode table, so LINQ to SQL must be able to
         // translate it. Passing true returns every matching row, including deleted and inactive
         // ones.
         if (includeInactive)
			 return db.HelpNode.Where(predicate).Select(ob => ob).ToList();
         
			// Keeps a row only if lDeleted is 0 and lActive is nonzero. For example, lActive 2
			// with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped.
			return db.HelpNode.Where(predicate).Where(w=>w.lDeleted == 0 && w.lActive != 0).Select(ob=>ob).ToList();
       }

		#endregion
		#region Save/Delete Methods

		/// <summary>
		/// The add stamp is set before the procedure call so that the add user and facility values
		/// are current when they are sent. The key and the time fields are not passed to the
		/// procedure.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			//add row stamp fields
            UpdateControlFields(db, StampType.AddStamp);

			//insert record into database
			decimal? newItemUId = 0m;

            
            db.spl_HelpNode_INSERT(this.nHelpParentUID, this.cModel, this.cView, this.cTitle, this.cContent, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newItemUId);
			
			//update current object with new id and return it
			this.nHelpNodeUID = newItemUId.Value;
			// Value throws if the procedure leaves the id null. Otherwise the object now carries
			// the key that Update and Delete send.
			return newItemUId.Value;
		}

		/// <summary>
		/// Update never returns false. A failure in the update procedure surfaces only as an
		/// exception.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			//add row stamp fields
            UpdateControlFields(db, StampType.UpdateStamp);

			//update record in database
			db.spl_HelpNode_UPDATE(this.nHelpNodeUID, this.nHelpParentUID, this.cModel, this.cView, this.cTitle, this.cContent, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

			//return true if success
			return true;
		}

		/// <summary>
		/// Delete sets no stamp itself, so it sends whatever update user and facility values the
		/// object already holds.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? result = 0;

            db.spl_HelpNode_DELETE(nHelpNodeUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			
            // Returns the status byte set by the procedure. Value throws if the procedure leaves
            // it null.
            return result.Value;
		}

		#endregion

		#region Column Definitions

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Required]
		[Column(Storage="_nHelpNodeUID", DbType="decimal NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
 		public decimal nHelpNodeUID
		{
			get
			{
				return this._nHelpNodeUID;
			}
			set
			{
				// SendPropertyChanging comes before the assignment so that change tracking can
				// record the old value, and SendPropertyChanged comes after it. Assigning an equal
				// value raises neither.
				if ((this._nHelpNodeUID != value))
				{
					this.SendPropertyChanging();
					this._nHelpNodeUID = value;
					this.SendPropertyChanged("nHelpNodeUID");
				}
			}
		}

		[Column(Storage="_nHelpParentUID", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nHelpParentUID
		{
			get
			{
				return this._nHelpParentUID;
			}
			set
			{
				// Comparing values alone would treat null and 0 as equal, since both give 0 from
				// GetValueOrDefault. The HasValue check also catches that switch. For example,
				// null to 0 gives 0 == 0 but HasValue false != true, so the change is raised.
				if ((this._nHelpParentUID.GetValueOrDefault() != value.GetValueOrDefault() || (_nHelpParentUID.HasValue != value.HasValue)))
				{
					this.SendPropertyChanging();
					this._nHelpParentUID = value;
					this.SendPropertyChanged("nHelpParentUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty model name pass validation while null still fails.
		/// StringLength 150 matches the NVarChar(150) column.
		/// </summary>
		[Required(AllowEmptyStrings=true)]
        [StringLength(150)]
		[Column(Storage="_cModel", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cModel
		{
			get
			{
				return this._cModel;
			}
			set
			{
				if ((this._cModel != value))
				{
					this.SendPropertyChanging();
					this._cModel = value;
					this.SendPropertyChanged("cModel");
				}
			}
		}

		/// <summary>
		/// Same rules as cModel: empty is allowed, null is not, and the length limit is 150.
		/// </summary>
		[Required(AllowEmptyStrings=true)]
        [StringLength(150)]
		[Column(Storage="_cView", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cView
		{
			get
			{
				return this._cView;
			}
			set
			{
				if ((this._cView != value))
				{
					this.SendPropertyChanging();
					this._cView = value;
					this.SendPropertyChanged("cView");
				}
			}
		}

		/// <summary>
		/// Same rules as cModel: empty is allowed, null is not, and the length limit is 150.
		/// </summary>
		[Required(AllowEmptyStrings=true)]
        [StringLength(150)]
		[Column(Storage="_cTitle", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
		public string cTitle
		{
			get
			{
				return this._cTitle;
			}
			set
			{
				if ((this._cTitle != value))
				{
					this.SendPropertyChanging();
					this._cTitle = value;
					this.SendPropertyChanged("cTitle");
				}
			}
		}

        /// <summary>
        /// No StringLength applies here because the column is NVarChar(MAX). Empty content is
        /// allowed and null is not.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
		[Column(Storage="_cContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string cContent
		{
			get
			{
				return this._cContent;
			}
			set
			{
				if ((this._cContent != value))
				{
					this.SendPropertyChanging();
					this._cContent = value;
					this.SendPropertyChanged("cContent");
				}
			}
		}

		/// <summary>
		/// Holds an int flag. GetList with a predicate treats any nonzero value as active.
		/// </summary>
		[Required]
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

		/// <summary>
		/// Holds an int flag. GetList with a predicate hides rows whose value is anything other
		/// than 0 unless includeInactive is set.
		/// </summary>
		[Required]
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

		[Required]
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

		[Required]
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

		/// <summary>
		/// Overrides the base member and is sent by Insert. Its value is expected to come from the
		/// add stamp set just before the insert.
		/// </summary>
		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Sent by Update and by Delete. Update refreshes it through the update stamp first, but
		/// Delete does not.
		/// </summary>
		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Mapped as a required column, but it is not among the values that Insert or Update pass
		/// to their procedures.
		/// </summary>
		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Uses the same null-aware comparison as nHelpParentUID, so switching between null and 0
		/// raises notifications. Unlike the parent column, it maps to Decimal(18,0).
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
				if ((this._nImportUID.GetValueOrDefault() != value.GetValueOrDefault() || (_nImportUID.HasValue != value.HasValue)))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override DateTime? tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// The lifted != on DateTime? treats null and a set time as different, so clearing
				// or setting this field raises notifications.
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		#endregion
	}
}
