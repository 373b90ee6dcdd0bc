/*
 * Maps one row of dbo.ProcedureEx to a LINQ to SQL entity. The row is tied to a parent Procedure
 * through nProcedureUID and carries generic text, date, number and integer slots plus audit
 * fields. Static helpers either open their own NorbetraWebDataContext and dispose it, or use a
 * context the caller passes in. Insert, Update and Delete first stamp control fields through the
 * base class where they do so, then call stored procedures with the values held in the properties.
 * Every column setter raises change notifications only when the value actually changes.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Web.Script.Serialization;
	using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using bravator.Helpers;
    using Newtonsoft.Json;

	/// <summary>
	/// Table maps the class to dbo.ProcedureEx for LINQ to SQL, and DataServiceKey tells WCF Data
	/// Services which property is the entity key.
	/// </summary>
	[Table(Name="dbo.ProcedureEx")]
    [DataServiceKey("nProcedureExUID")]
    public class ProcedureEx : MetTrackModel
    {
        /// <summary>
        /// These overrides let base-class code name the table and key of any model without knowing
        /// this type. The attributes keep them out of both Json.NET and JavaScriptSerializer
        /// output.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "ProcedureEx"; } }
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nProcedureExUID"; } }
        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey { get { return nProcedureExUID; } }
        /// <summary>
        /// Runs once before the type is first used. It registers a provider so TypeDescriptor-based
        /// consumers, such as DataAnnotations validation, also see attributes from a MetadataType
        /// class declared on this type.
        /// </summary>
        static ProcedureEx()
        {
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(
                    typeof(ProcedureEx)), typeof(ProcedureEx));
        }

        /// <summary>
        /// Assigning through the property rather than the field raises change notifications,
        /// because -1 differs from the decimal default of 0. Insert later overwrites this value
        /// with the key the database returns.
        /// </summary>
        public ProcedureEx()
        {
            nProcedureExUID = -1;
        }
        
		/// <summary>
		/// These backing fields are named in each Column Storage setting. LINQ to SQL writes them
		/// directly when it materializes rows, so loading an object fires no change notifications.
		/// </summary>
		private decimal _nProcedureExUID;
		
		private decimal _nProcedureUID;
		
		/// <summary>
		/// cField slots hold up to 50 characters, tField slots are nullable dates, nField slots are
		/// nullable decimals, lField slots are nullable ints and mField slots are unbounded text.
		/// </summary>
		private string _cField1;
		
		private string _cField2;
		
		private string _cField3;
		
		private string _cField4;
		
		private string _cField5;
		
		private string _cField6;
		
		private string _cField7;
		
		private string _cField8;
		
		private string _cField9;
		
		private string _cField10;
		
		private System.Nullable<System.DateTime> _tField1;
		
		private System.Nullable<System.DateTime> _tField2;
		
		private System.Nullable<System.DateTime> _tField3;
		
		private System.Nullable<System.DateTime> _tField4;
		
		private System.Nullable<System.DateTime> _tField5;
		
		private System.Nullable<decimal> _nField1;
		
		private System.Nullable<decimal> _nField2;
		
		private System.Nullable<decimal> _nField3;
		
		private System.Nullable<decimal> _nField4;
		
		private System.Nullable<decimal> _nField5;
		
		private System.Nullable<decimal> _nField6;
		
		private System.Nullable<decimal> _nField7;
		
		private System.Nullable<decimal> _nField8;
		
		private System.Nullable<decimal> _nField9;
		
		private System.Nullable<decimal> _nField10;
		
		private System.Nullable<int> _lField1;
		
		private System.Nullable<int> _lField2;
		
		private System.Nullable<int> _lField3;
		
		private System.Nullable<int> _lField4;
		
		private System.Nullable<int> _lField5;
		
		private System.Nullable<int> _lField6;
		
		private System.Nullable<int> _lField7;
		
		private System.Nullable<int> _lField8;
		
		private System.Nullable<int> _lField9;
		
		private System.Nullable<int> _lField10;
		
		private string _mField1;
		
		private string _mField2;
		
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
		/// The parent is held as a plain field, not an EntityRef, so the property returns only what
		/// was assigned or loaded with the row.
		/// </summary>
		private Procedure _Procedure;
		
        #region Statics
        /// <summary>
        /// This overload opens a context, fetches the next key, and disposes the context before
        /// returning. Use the internal overload to share an existing context.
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
            // spl_NextUID hands back the key as text through the ref argument, and it is parsed
            // here. For example, "1234" becomes 1234m. A non-numeric result makes decimal.Parse
            // throw a FormatException.
            string newUID = "";
            db.spl_NextUID("ProcedureEx", "", false, ref newUID);
            return decimal.Parse(newUID);
        }

        /// <summary>
        /// Returns null when the procedure yields no row, because the internal overload uses
        /// FirstOrDefault.
        /// </summary>
        public static ProcedureEx Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ProcedureEx Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault enumerates the procedure result right away, so the value is ready
            // before the public overload disposes its context.
            return db.spl_ProcedureEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The result is safe to use after the context is disposed because the internal overload
        /// has already materialized it.
        /// </summary>
        public static IQueryable<ProcedureEx> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ProcedureEx> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag is sent as 1 or 0. ToList reads every row while the context is still open.
            // AsQueryable then wraps that in-memory list, so later Where or OrderBy calls run as
            // LINQ to Objects, not as SQL.
            return db.spl_ProcedureEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless GetList, this overload queries the mapped table directly, so
        /// the predicate is translated to SQL.
        /// </summary>
        public static IEnumerable<ProcedureEx> GetList(Expression<Func<ProcedureEx, bool>> predicate, bool includeInactive = false)
        {
            using(var db = new NorbetraWebDataContext())
            {	
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate must be translatable by LINQ to SQL, otherwise ToList throws
        /// NotSupportedException. Without includeInactive, a row passes only if lDeleted is exactly
        /// 0 and lActive is non-zero. For example, lActive 2 with lDeleted 0 passes, while lActive
        /// 1 with lDeleted 1 is dropped. ToList runs the query before the caller's using block
        /// disposes the context.
        /// </summary>
        internal static IEnumerable<ProcedureEx> GetList(Expression<Func<ProcedureEx, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.ProcedureEx.Where(predicate).Select(ob => ob).ToList();
            else
                return db.ProcedureEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }
        #endregion
        #region DAL Calls
        /// <summary>
        /// Stamps with AddStamp before the call, so the values sent are the stamped ones. The key
        /// is not sent; the procedure returns it through newIdentity, which is then copied into
        /// nProcedureExUID and also returned. If the procedure leaves newIdentity null, .Value
        /// throws InvalidOperationException.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? newIdentity = 0;

// The arguments are positional and must follow the procedure's parameter order. When adding a
// column, insert it at the matching position, because a swap between two arguments of the same
// type still compiles. Of the audit fields, only the adding facility and user are sent.
db.spl_ProcedureEx_INSERT(nProcedureUID,cField1,cField2,cField3,cField4,cField5,cField6,cField7,cField8,cField9,cField10,tField1,tField2,tField3,tField4,tField5,nField1,nField2,nField3,nField4,nField5,nField6,nField7,nField8,nField9,nField10,lField1,lField2,lField3,lField4,lField5,lField6,lField7,lField8,lField9,lField10,mField1,mField2,lActive,lDeleted,lApproved,lAdded,nAddFacilityUID,nAddUserUID,nImportUID, ref newIdentity);
            nProcedureExUID = newIdentity.Value;
            return newIdentity.Value;
        }

        /// <summary>
        /// Stamps with UpdateStamp, then sends the key, every data slot, the flags, the updating
        /// facility and user, and nImportUID. It returns true whenever the procedure call returns
        /// without throwing; errors surface as exceptions.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

// The same positional-order rule as the insert applies, with nProcedureExUID added as the first
// argument.
db.spl_ProcedureEx_UPDATE(nProcedureExUID,nProcedureUID,cField1,cField2,cField3,cField4,cField5,cField6,cField7,cField8,cField9,cField10,tField1,tField2,tField3,tField4,tField5,nField1,nField2,nField3,nField4,nField5,nField6,nField7,nField8,nField9,nField10,lField1,lField2,lField3,lField4,lField5,lField6,lField7,lField8,lField9,lField10,mField1,mField2,lActive,lDeleted,lApproved,lAdded,nUpdateFacilityUID,nUpdateUserUID,nImportUID);
            return true;
        }

        /// <summary>
        /// The procedure's outcome code comes back through the ref byte, and .Value throws if it is
        /// left null. No stamping happens here, so the update user and facility sent are whatever
        /// the object already holds.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? Result = 0;
            db.spl_ProcedureEx_DELETE(nProcedureExUID,nUpdateUserUID,nUpdateFacilityUID, ref Result);
            return Result.Value;
        }

        #endregion
		
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks. Every
		/// setter in this class follows the same order: compare, call SendPropertyChanging before
		/// assigning, then call SendPropertyChanged with the property name. Assigning an equal
		/// value raises nothing.
		/// </summary>
		[Required()]
		[Column(Storage="_nProcedureExUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nProcedureExUID
		{
			get
			{
				return this._nProcedureExUID;
			}
			set
			{
				if ((this._nProcedureExUID != value))
				{
					this.SendPropertyChanging();
					this._nProcedureExUID = value;
					this.SendPropertyChanged("nProcedureExUID");
				}
			}
		}
		
		/// <summary>
		/// Ties this row to its parent Procedure. The Procedure association below joins on this
		/// same column, and Insert and Update send this value, not the associated object.
		/// </summary>
		[ForeignKey("Procedure", "Procedures", "nProcedureUID")]
		[Required()]
		[Column(Storage="_nProcedureUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nProcedureUID
		{
			get
			{
				return this._nProcedureUID;
			}
			set
			{
				if (this._nProcedureUID != value)
				{
					this.SendPropertyChanging();
					this._nProcedureUID = value;
					this.SendPropertyChanged("nProcedureUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches NVarChar(50), so DataAnnotations validation can reject longer
		/// text before it reaches the column.
		/// </summary>
		[StringLength(50)]
        [Column(Storage = "_cField1", DbType = "NVarChar(50)")]
		public string cField1
		{
			get
			{
				return this._cField1;
			}
			set
			{
				// String inequality compares content, so assigning equal text from another
				// instance raises no notification. Changing null to an empty string does count as
				// a change.
				if ((this._cField1 != value))
				{
					this.SendPropertyChanging();
					this._cField1 = value;
					this.SendPropertyChanged("cField1");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField2", DbType="NVarChar(50)")]
		public string cField2
		{
			get
			{
				return this._cField2;
			}
			set
			{
				if ((this._cField2 != value))
				{
					this.SendPropertyChanging();
					this._cField2 = value;
					this.SendPropertyChanged("cField2");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField3", DbType="NVarChar(50)")]
		public string cField3
		{
			get
			{
                return this._cField3;
            }
			set
			{
				if ((this._cField3 != value))
				{
					this.SendPropertyChanging();
					this._cField3 = value;
					this.SendPropertyChanged("cField3");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField4", DbType="NVarChar(50)")]
		public string cField4
		{
			get
			{
                return this._cField4;
            }
			set
			{
				if ((this._cField4 != value))
				{
					this.SendPropertyChanging();
					this._cField4 = value;
					this.SendPropertyChanged("cField4");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField5", DbType="NVarChar(50)")]
		public string cField5
		{
			get
			{
				return this._cField5;
			}
			set
			{
				if ((this._cField5 != value))
				{
					this.SendPropertyChanging();
					this._cField5 = value;
					this.SendPropertyChanged("cField5");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField6", DbType="NVarChar(50)")]
		public string cField6
		{
			get
			{
				return this._cField6;
			}
			set
			{
				if ((this._cField6 != value))
				{
					this.SendPropertyChanging();
					this._cField6 = value;
					this.SendPropertyChanged("cField6");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField7", DbType="NVarChar(50)")]
		public string cField7
		{
			get
			{
				return this._cField7;
			}
			set
			{
				if ((this._cField7 != value))
				{
					this.SendPropertyChanging();
					this._cField7 = value;
					this.SendPropertyChanged("cField7");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField8", DbType="NVarChar(50)")]
		public string cField8
		{
			get
			{
				return this._cField8;
			}
			set
			{
				if ((this._cField8 != value))
				{
					this.SendPropertyChanging();
					this._cField8 = value;
					this.SendPropertyChanged("cField8");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField9", DbType="NVarChar(50)")]
		public string cField9
		{
			get
			{
				return this._cField9;
			}
			set
			{
				if ((this._cField9 != value))
				{
					this.SendPropertyChanging();
					this._cField9 = value;
					this.SendPropertyChanged("cField9");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage="_cField10", DbType="NVarChar(50)")]
		public string cField10
		{
			get
			{
				return this._cField10;
			}
			set
			{
				if ((this._cField10 != value))
				{
					this.SendPropertyChanging();
					this._cField10 = value;
					this.SendPropertyChanged("cField10");
				}
			}
		}
		
		/// <summary>
		/// The comparison uses lifted Nullable operators: null against null is equal, while null
		/// against any date counts as a change.
		/// </summary>
		[Column(Storage="_tField1", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField1
		{
			get
			{
				return this._tField1;
			}
			set
			{
				if ((this._tField1 != value))
				{
					this.SendPropertyChanging();
					this._tField1 = value;
					this.SendPropertyChanged("tField1");
				}
			}
		}
		
		[Column(Storage="_tField2", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField2
		{
			get
			{
				return this._tField2;
			}
			set
			{
				if ((this._tField2 != value))
				{
					this.SendPropertyChanging();
					this._tField2 = value;
					this.SendPropertyChanged("tField2");
				}
			}
		}
		
		[Column(Storage="_tField3", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField3
		{
			get
			{
				return this._tField3;
			}
			set
			{
				if ((this._tField3 != value))
				{
					this.SendPropertyChanging();
					this._tField3 = value;
					this.SendPropertyChanged("tField3");
				}
			}
		}
		
		[Column(Storage="_tField4", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField4
		{
			get
			{
				return this._tField4;
			}
			set
			{
				if ((this._tField4 != value))
				{
					this.SendPropertyChanging();
					this._tField4 = value;
					this.SendPropertyChanged("tField4");
				}
			}
		}
		
		[Column(Storage="_tField5", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField5
		{
			get
			{
				return this._tField5;
			}
			set
			{
				if ((this._tField5 != value))
				{
					this.SendPropertyChanging();
					this._tField5 = value;
					this.SendPropertyChanged("tField5");
				}
			}
		}
		
		/// <summary>
		/// nField1 and nField2 have scale 2, nField3 to nField5 have scale 6, and nField6 to
		/// nField10 have scale 0. A C# decimal can hold more fractional digits than these columns
		/// keep, so such values are not stored exactly.
		/// </summary>
		[Column(Storage="_nField1", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField1
		{
			get
			{
				return this._nField1;
			}
			set
			{
				if ((this._nField1 != value))
				{
					this.SendPropertyChanging();
					this._nField1 = value;
					this.SendPropertyChanged("nField1");
				}
			}
		}
		
		[Column(Storage="_nField2", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField2
		{
			get
			{
				return this._nField2;
			}
			set
			{
				if ((this._nField2 != value))
				{
					this.SendPropertyChanging();
					this._nField2 = value;
					this.SendPropertyChanged("nField2");
				}
			}
		}
		
		/// <summary>
		/// Six decimal places are kept here, compared with two for nField1 and nField2.
		/// </summary>
		[Column(Storage="_nField3", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField3
		{
			get
			{
				return this._nField3;
			}
			set
			{
				if ((this._nField3 != value))
				{
					this.SendPropertyChanging();
					this._nField3 = value;
					this.SendPropertyChanged("nField3");
				}
			}
		}
		
		[Column(Storage="_nField4", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField4
		{
			get
			{
				return this._nField4;
			}
			set
			{
				if ((this._nField4 != value))
				{
					this.SendPropertyChanging();
					this._nField4 = value;
					this.SendPropertyChanged("nField4");
				}
			}
		}
		
		[Column(Storage="_nField5", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField5
		{
			get
			{
				return this._nField5;
			}
			set
			{
				if ((this._nField5 != value))
				{
					this.SendPropertyChanging();
					this._nField5 = value;
					this.SendPropertyChanged("nField5");
				}
			}
		}
		
		/// <summary>
		/// Scale 0 keeps whole numbers only, the same type the key and UID columns use.
		/// </summary>
		[Column(Storage="_nField6", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField6
		{
			get
			{
				return this._nField6;
			}
			set
			{
				if ((this._nField6 != value))
				{
					this.SendPropertyChanging();
					this._nField6 = value;
					this.SendPropertyChanged("nField6");
				}
			}
		}
		
		[Column(Storage="_nField7", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField7
		{
			get
			{
				return this._nField7;
			}
			set
			{
				if ((this._nField7 != value))
				{
					this.SendPropertyChanging();
					this._nField7 = value;
					this.SendPropertyChanged("nField7");
				}
			}
		}
		
		[Column(Storage="_nField8", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField8
		{
			get
			{
				return this._nField8;
			}
			set
			{
				if ((this._nField8 != value))
				{
					this.SendPropertyChanging();
					this._nField8 = value;
					this.SendPropertyChanged("nField8");
				}
			}
		}
		
		[Column(Storage="_nField9", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField9
		{
			get
			{
				return this._nField9;
			}
			set
			{
				if ((this._nField9 != value))
				{
					this.SendPropertyChanging();
					this._nField9 = value;
					this.SendPropertyChanged("nField9");
				}
			}
		}
		
		[Column(Storage="_nField10", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField10
		{
			get
			{
				return this._nField10;
			}
			set
			{
				if ((this._nField10 != value))
				{
					this.SendPropertyChanging();
					this._nField10 = value;
					this.SendPropertyChanged("nField10");
				}
			}
		}
		
		/// <summary>
		/// The lField slots are nullable ints and can be null, unlike the NOT NULL lActive,
		/// lDeleted, lApproved and lAdded.
		/// </summary>
		[Column(Storage="_lField1", DbType="Int")]
		public System.Nullable<int> lField1
		{
			get
			{
				return this._lField1;
			}
			set
			{
				if ((this._lField1 != value))
				{
					this.SendPropertyChanging();
					this._lField1 = value;
					this.SendPropertyChanged("lField1");
				}
			}
		}
		
		[Column(Storage="_lField2", DbType="Int")]
		public System.Nullable<int> lField2
		{
			get
			{
				return this._lField2;
			}
			set
			{
				if ((this._lField2 != value))
				{
					this.SendPropertyChanging();
					this._lField2 = value;
					this.SendPropertyChanged("lField2");
				}
			}
		}
		
		[Column(Storage="_lField3", DbType="Int")]
		public System.Nullable<int> lField3
		{
			get
			{
				return this._lField3;
			}
			set
			{
				if ((this._lField3 != value))
				{
					this.SendPropertyChanging();
					this._lField3 = value;
					this.SendPropertyChanged("lField3");
				}
			}
		}
		
		[Column(Storage="_lField4", DbType="Int")]
		public System.Nullable<int> lField4
		{
			get
			{
				return this._lField4;
			}
			set
			{
				if ((this._lField4 != value))
				{
					this.SendPropertyChanging();
					this._lField4 = value;
					this.SendPropertyChanged("lField4");
				}
			}
		}
		
		[Column(Storage="_lField5", DbType="Int")]
		public System.Nullable<int> lField5
		{
			get
			{
				return this._lField5;
			}
			set
			{
				if ((this._lField5 != value))
				{
					this.SendPropertyChanging();
					this._lField5 = value;
					this.SendPropertyChanged("lField5");
				}
			}
		}
		
		[Column(Storage="_lField6", DbType="Int")]
		public System.Nullable<int> lField6
		{
			get
			{
				return this._lField6;
			}
			set
			{
				if ((this._lField6 != value))
				{
					this.SendPropertyChanging();
					this._lField6 = value;
					this.SendPropertyChanged("lField6");
				}
			}
		}
		
		[Column(Storage="_lField7", DbType="Int")]
		public System.Nullable<int> lField7
		{
			get
			{
				return this._lField7;
			}
			set
			{
				if ((this._lField7 != value))
				{
					this.SendPropertyChanging();
					this._lField7 = value;
					this.SendPropertyChanged("lField7");
				}
			}
		}
		
		[Column(Storage="_lField8", DbType="Int")]
		public System.Nullable<int> lField8
		{
			get
			{
				return this._lField8;
			}
			set
			{
				if ((this._lField8 != value))
				{
					this.SendPropertyChanging();
					this._lField8 = value;
					this.SendPropertyChanged("lField8");
				}
			}
		}
		
		[Column(Storage="_lField9", DbType="Int")]
		public System.Nullable<int> lField9
		{
			get
			{
				return this._lField9;
			}
			set
			{
				if ((this._lField9 != value))
				{
					this.SendPropertyChanging();
					this._lField9 = value;
					this.SendPropertyChanged("lField9");
				}
			}
		}
		
		[Column(Storage="_lField10", DbType="Int")]
		public System.Nullable<int> lField10
		{
			get
			{
				return this._lField10;
			}
			set
			{
				if ((this._lField10 != value))
				{
					this.SendPropertyChanging();
					this._lField10 = value;
					this.SendPropertyChanged("lField10");
				}
			}
		}
		
		/// <summary>
		/// There is no StringLength here, so no length validation applies to the NVarChar(MAX)
		/// text.
		/// </summary>
		[Column(Storage="_mField1", DbType="NVarChar(MAX)")]
		public string mField1
		{
			get
			{
                return this._mField1;
            }
			set
			{
				if ((this._mField1 != value))
				{
					this.SendPropertyChanging();
					this._mField1 = value;
					this.SendPropertyChanged("mField1");
				}
			}
		}
		
		[Column(Storage="_mField2", DbType="NVarChar(MAX)")]
		public string mField2
		{
			get
			{
				return this._mField2;
			}
			set
			{
				if ((this._mField2 != value))
				{
					this.SendPropertyChanging();
					this._mField2 = value;
					this.SendPropertyChanged("mField2");
				}
			}
		}
		
		/// <summary>
		/// This flag is an int, not a bool. The filtered GetList treats any non-zero value as
		/// active.
		/// </summary>
		[Required()]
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
		/// Only exactly 0 counts as not deleted in the filtered GetList. Any other value excludes
		/// the row.
		/// </summary>
		[Required()]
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
		
		/// <summary>
		/// lApproved and lAdded are sent by both Insert and Update, but the code shown never reads
		/// them.
		/// </summary>
		[Required()]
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
		
		[Required()]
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
		/// The audit properties override base-class members, so base code such as
		/// UpdateControlFields can reach them without knowing this type.
		/// </summary>
		[Required()]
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
		
		[Required()]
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
		
		/// <summary>
		/// A non-nullable DateTime defaults to 0001-01-01, which is below the SQL Server datetime
		/// minimum of 1753. It must therefore hold a real value whenever it is written to the
		/// column. Insert does not send it as an argument.
		/// </summary>
		[Required()]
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
		
		[Required()]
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
		
		/// <summary>
		/// Delete sends this value and nUpdateFacilityUID without stamping them first.
		/// </summary>
		[Required()]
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
		
		[Required()]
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
		
		/// <summary>
		/// tMobileTime is NOT NULL in the table but is not among the arguments to the insert or
		/// update procedures.
		/// </summary>
		[Required()]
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
		
		/// <summary>
		/// This is the only nullable audit time. Neither Insert nor Update sends it.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
        /// Unlike the audit fields, nImportUID is passed explicitly to both the insert and update
        /// procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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

		/// <summary>
		/// IsForeignKey marks this side as the one holding nProcedureUID. JsonIgnore and
		/// ScriptIgnore keep the parent out of serialized output, and EditorBrowsable hides the
		/// property from IntelliSense.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Procedure_ProcedureEx", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true)]
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Procedure Procedure
		{
			get
			{
				return this._Procedure;
			}
			set
			{
                // This only stores the reference. It raises no notifications and does not change
                // nProcedureUID, so assigning a different Procedure does not change which parent
                // key is saved.
                this._Procedure = value;
			}
		}
	}

}
#pragma warning restore 1591
