/*
 * Represents one row of the dbo.Category table for LINQ to SQL and wraps the stored procedures
 * that read and write it. Most data methods come in pairs: a public static one opens its own
 * NorbetraWebDataContext, delegates and disposes it, and an internal one works on a context the
 * caller supplies. Insert and Update first call UpdateControlFields, then pass the column
 * properties to the matching stored procedure. Delete passes the key and update fields to its
 * procedure. A nested metadata class adds validation attributes, which the static constructor
 * registers with TypeDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace bravator.Models
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.Linq.Expressions;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;

	/// <summary>
	/// Model is for dbo.Category table.
	/// </summary>
    [MetadataType(typeof(Category.CategoryMetadata))]
	[Table(Name = "dbo.Category")]
	[DataServiceKey("nCategoryUID")]
	public class Category : MetTrackModel
	{

		/// <summary>
		/// Defines custom validation rules for the Category model.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="state"></param>
		/// <param name="formData"></param>
		public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
		{
			// The data context and form values are not used here; only the model state is passed
			// on to the base overload.
			base.Validate(state);
		}

		// Copy this to any generated model whose metadata class is defined.
		static Category()
		{
			// Registers a provider that merges the attributes declared on CategoryMetadata into
			// Category's property descriptors, so TypeDescriptor-based consumers see the Required
			// rule on cDescription. The static constructor runs once, before the type is first
			// used.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Category)), typeof(Category));
		}

        #region extensibility for partials

        public Category()
        {
            // New instances start with key -1 rather than the default 0; Insert later overwrites
            // it with the key the stored procedure returns.
            this.nCategoryUID = -1;
        }

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these mapping properties out of JavaScriptSerializer
        /// and Json.NET output.
        /// </summary>
        [ScriptIgnore, JsonIgnore()]
        public override string TableName
        {
            get { return @"Category"; }
        }

        [ScriptIgnore, JsonIgnore()]
        public override string PrimaryKeyName
        {
            get { return @"nCategoryUID"; }
        }

        [ScriptIgnore, JsonIgnore()]
        public override decimal PrimaryKey
        {
            // Returns the same value as nCategoryUID, so before Insert runs it is -1 from the
            // constructor.
            get { return this.nCategoryUID; }
        }
        #endregion

        #region Model class methods and Data context stored procedures

        /// <summary>
        /// Uses spl_NextUID stored procedure to generate a new UID.
        /// </summary>
        /// <returns></returns>
        public static decimal GetNewUID()
        {
            // The context is disposed when this block ends, which is fine because the internal
            // overload returns a plain decimal rather than anything tied to the context.
            using (var db = new NorbetraWebDataContext())
            {
                return Category.GetNewUID(db);
            }

        }

        /// <summary>
        /// Uses spl_NextUID stored procedure to generate a new UID.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string result = "";
            // The key comes back as text through the ref parameter and is parsed with the current
            // culture; decimal.Parse throws if the text is not a number. For example, a returned
            // "1045" yields 1045m.
            db.spl_NextUID("Category", "", false, ref result);
            return decimal.Parse(result);
        }

        /// <summary>
        /// Uses spl_Category_RETRIEVE stored procedure. 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Category Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // FirstOrDefault has already materialized the row, so the returned object stays
                // readable after the context is disposed.
                return Category.Retrieve(id, db);
            }

        }

        /// <summary>
        /// Uses spl_Category_RETRIEVE stored procedure. 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal new static Category Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Yields null when no row matches the id, so callers must check for null; any rows
            // after the first are ignored.
            return db.spl_Category_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Uses spl_Category_LIST stored procedure.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        public static IQueryable<Category> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // The result is still usable after the context is disposed because the internal
                // overload has already buffered the rows. Further query operators on it run in
                // memory, not in SQL.
                return Category.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Uses spl_Category_LIST stored procedure.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static IQueryable<Category> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag becomes 1 or 0 for the procedure. ToList runs the procedure at once, and
            // AsQueryable only wraps that in-memory list.
            return db.spl_Category_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Uses LINQ to SQL to retrieve list.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        public static IEnumerable<Category> GetList(Expression<Func<Category, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // ToList inside the internal overload runs the query before this context is
                // disposed.
                return Category.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Uses LINQ to SQL to retrieve list.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static IEnumerable<Category> GetList(Expression<Func<Category, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {

            // The predicate is translated to SQL by LINQ to SQL, so it may use only expressions
            // that the provider can translate.
            if (includeInactive)
            {
                return db.Category.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Both Where calls combine into one SQL filter. A row is kept only if lDeleted is
                // exactly 0 and lActive is any non-zero value. For example, lDeleted 0 with
                // lActive 2 is kept, while lDeleted 1 is dropped whatever lActive holds.
                return db.Category.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            }
        }

        /// <summary>
        /// Uses spl_Category_INSERT stored procedure. 
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping must come before the procedure call, since the arguments below are read
            // from this object's fields at call time.
            UpdateControlFields(db, StampType.AddStamp);

            // Starts at 0 and receives the new key through the ref parameter; result.Value throws
            // if the procedure leaves it null.
            Nullable<decimal> result = new decimal(0);

            db.spl_Category_INSERT(this.cDescription, this.cCode, this.cType, this.nNumber, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref result);

            // Saves the generated key so this instance, and its PrimaryKey, now point at the
            // inserted row.
            this.nCategoryUID = result.Value;

            return result.Value;
        }

        /// <summary>
        /// Uses spl_Category_UPDATE stored procedure. 
        /// </summary>
        /// <param name="db"></param>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Only the update facility and user are passed below; the add fields and the time
            // columns are not sent to the procedure.
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Category_UPDATE(this.nCategoryUID, this.cDescription, this.cCode, this.cType, this.nNumber, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Always returns true; a failure shows up only as an exception from the procedure
            // call.
            return true;
        }

        /// <summary>
        /// Uses spl_Category_DELETE stored procedure. 
        /// </summary>
        /// <param name="db"></param>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            Nullable<byte> result = 0;
            // No stamping call runs before this, so the update user and facility sent are whatever
            // values the object currently holds. result.Value throws if the procedure returns
            // null.
            db.spl_Category_DELETE(this.nCategoryUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion

		#region Columns mapped to the dbo.Category table.


		/// <summary>
		/// These fields are named as Storage in the Column attributes, so LINQ to SQL writes them
		/// directly when it loads rows. That bypasses the setters, and loading therefore raises no
		/// change notifications.
		/// </summary>
		private decimal _nCategoryUID;
		private string _cDescription;
		private string _cCode;
		private string _cType;
		private decimal? _nNumber;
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
		
		/// <summary>
		/// Column mapped to dbo.Category.nCategoryUID
		/// </summary>		
		[Column(Storage = "_nCategoryUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public decimal nCategoryUID
		{
			get
			{
				return this._nCategoryUID;
			}
			set
			{
				// Every column setter follows this pattern: it raises the changing notice before
				// the assignment and the changed notice after it, and only when the value actually
				// differs. Assigning an equal value raises neither notice.
				if ((this._nCategoryUID != value))
				{					
					this.SendPropertyChanging();					
					this._nCategoryUID = value;
					this.SendPropertyChanged("nCategoryUID");
					
				}
			}
		}
		
		/// <summary>
		/// Column mapped to dbo.Category.cDescription
		/// </summary>		
		[Column(Storage = "_cDescription", DbType = "NVarChar(80)", CanBeNull = true)]
        [StringLength(80)]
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
		/// Column mapped to dbo.Category.cCode
		/// </summary>		
		[Column(Storage = "_cCode", DbType = "NVarChar(10)", CanBeNull = true)]
        [StringLength(10)]
		public string cCode
		{
			get
			{
				return this._cCode;
			}
			set
			{
				if ((this._cCode != value))
				{					
					this.SendPropertyChanging();					
					this._cCode = value;
					this.SendPropertyChanged("cCode");
				}
			}
		}
		
		/// <summary>
		/// Column mapped to dbo.Category.cType
		/// </summary>		
		[Column(Storage = "_cType", DbType = "NVarChar(20)", CanBeNull = true)]
        [StringLength(20)]
		public string cType
		{
			get
			{
				return this._cType;
			}
			set
			{
				if ((this._cType != value))
				{					
					this.SendPropertyChanging();					
					this._cType = value;
					this.SendPropertyChanged("cType");
				}
			}
		}
		
		/// <summary>
		/// Column mapped to dbo.Category.nNumber
		/// </summary>		
		[Column(Storage = "_nNumber", DbType = "Decimal(18,2)", CanBeNull = true)]
		public decimal? nNumber
		{
			get
			{
				return this._nNumber;
			}
			set
			{
				// For nullable values, null and a number count as different, while null to null
				// raises no notification.
				if ((this._nNumber != value))
				{					
					this.SendPropertyChanging();					
					this._nNumber = value;
					this.SendPropertyChanged("nNumber");
				}
			}
		}
		
		/// <summary>
		/// Column mapped to dbo.Category.lActive
		/// </summary>		
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// Column mapped to dbo.Category.lDeleted
		/// </summary>		
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// Column mapped to dbo.Category.lApproved
		/// </summary>		
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// Column mapped to dbo.Category.lAdded
		/// </summary>		
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.nAddFacilityUID
		/// </summary>		
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// Column mapped to dbo.Category.nAddUserUID
		/// </summary>		
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.tAddTime
		/// </summary>		
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.nUpdateFacilityUID
		/// </summary>		
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		
		/// <summary>
		/// Column mapped to dbo.Category.nUpdateUserUID
		/// </summary>		
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.tUpdateTime
		/// </summary>		
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.tMobileTime
		/// </summary>		
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		/// Column mapped to dbo.Category.tSystemUpdateTime
		/// </summary>		
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
		/// Column mapped to dbo.Category.nImportUID
		/// </summary>		
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        /// <summary>
        /// Its attributes are applied to Category by name through the MetadataType attribute.
        /// cDescription is required here even though its column is mapped with CanBeNull = true.
        /// </summary>
        public class CategoryMetadata
        {
            [Required]
            public string cDescription { get; set; }
        }
    }
}
