/*
 * Maps rows of the dbo.Translations table to an entity and reads and writes them through stored
 * procedures. Each public static helper opens its own NorbetraWebDataContext, calls the internal
 * overload that takes a context, and disposes the context. Callers that already hold a context can
 * use the internal overloads to run several steps on one context. Insert, Update and Delete
 * override the MetTrackModel base; Insert and Update first stamp control fields and then pass the
 * properties to the matching procedure. Compiler warning 1591, for public members without XML doc
 * comments, is turned off here and restored at the end of the file.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System;

	/// <summary>
	/// The Table attribute binds the class to dbo.Translations for LINQ to SQL, and DataServiceKey
	/// names nTranslationUID as the entity key for WCF Data Services.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Translations")]
	[global::System.Data.Services.Common.DataServiceKey("nTranslationUID")]
	public class Translation : bravator.Models.MetTrackModel
	{
		
		/// <summary>
		/// Each backing field is named by a Storage value in a Column attribute below, so LINQ to
		/// SQL fills these fields directly when it materializes rows, without going through the
		/// setters.
		/// </summary>
		private decimal _nTranslationUID;
		
		private string _cLocale;
		
		private string _cKey;
		
		private string _mValue;
		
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

		
		static Translation()
		{
			// Registering this provider lets TypeDescriptor-based validation see attributes
			// declared on an associated metadata class. A static constructor does this once per
			// type, before the first instance is built.
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Translation)), typeof(Translation));
		}
		

		public Translation()
		{
			// The key starts at -1 instead of the decimal default of 0. It is assigned through the
			// property, so change notifications already fire during construction.
			this.nTranslationUID = -1;
		}

		/// <summary>
		/// JsonIgnore and ScriptIgnore keep these table-metadata properties out of both Json.NET
		/// and JavaScriptSerializer output.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override string TableName
		{
			get { return "Translations";}
		}

		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override string PrimaryKeyName
		{
			get { return "nTranslationUID";}
		}

		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override decimal PrimaryKey
		{
			get { return nTranslationUID; }
		}
		
		public static decimal GetNewUID()
		{
			using (var db = new NorbetraWebDataContext() )
			{
				return GetNewUID(db);
			}
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string newid = "";

			// The procedure returns the new id through the ref string. If it leaves a non-numeric
			// value there, Decimal.Parse throws FormatException.
			db.spl_NextUID("Translations", "", false, ref newid);
			return Decimal.Parse(newid);
		}


		public static Translation Retrieve(decimal id)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static Translation Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault returns null when the procedure yields no row for the id.
			return db.spl_Translations_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<Translation> GetList(bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<Translation> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag is passed to the procedure as 1 or 0. ToList runs the query at once, so the
			// IQueryable handed back to the public overload still works after its context is
			// disposed.
			return db.spl_Translations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<Translation> GetList(System.Linq.Expressions.Expression<Func<Translation, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<Translation> GetList(System.Linq.Expressions.Expression<Func<Translation, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// This overload runs the predicate against the mapped table through LINQ rather than
			// through a list procedure. Inactive filtering is therefore done here in the query
			// instead of by the database procedure.
			if (includeInactive)
			{
				return db.Translations.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// A row counts as live when lDeleted is exactly 0 and lActive is any nonzero
				// value. For example, lActive = 2 with lDeleted = 0 is returned, while lActive = 1
				// with lDeleted = 1 is not.
				return db.Translations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
			}
		}


		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// The add stamp is applied before the procedure call, so the add facility and user
			// values it may set are the ones sent to the database.
			UpdateControlFields(db, StampType.AddStamp);
			
			decimal? local_nTranslationUID = 0;

			
			// Only the add-side audit ids and nImportUID go to the procedure. The time fields and
			// update-side ids are not passed, and the new key comes back through the ref argument.
			db.spl_Translations_INSERT(cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref local_nTranslationUID);

			// The generated key is written back onto this instance. If the procedure leaves the
			// ref value null, .Value throws InvalidOperationException before anything is returned.
			nTranslationUID = local_nTranslationUID.Value;
			return (local_nTranslationUID.Value);
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
			// if the model needs to save the user who made the insert/update, do so somewhere before here
			UpdateControlFields(db, StampType.UpdateStamp);

			// Only the update-side facility and user ids are passed, along with the data columns.
			// The add-side stamps and the time fields are not sent.
			db.spl_Translations_UPDATE(nTranslationUID, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

			// The method returns true without reading anything back from the procedure.
			return (true);
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? local_lResult = 0;

			
			// The procedure gets the key and the update user and facility ids, and reports its
			// result through the ref byte. That byte is returned as is, and .Value throws if it
			// comes back null.
			db.spl_Translations_DELETE(nTranslationUID, nUpdateUserUID, nUpdateFacilityUID, ref local_lResult);

			return local_lResult.Value;
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTranslationUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nTranslationUID
		{
			get
			{
				return this._nTranslationUID;
			}
			set
			{
				// Every setter in this class follows the same pattern: when the new value differs,
				// it calls SendPropertyChanging before the write and SendPropertyChanged with the
				// property name after it. Assigning an equal value raises nothing.
				if ((this._nTranslationUID != value))
				{
					this.SendPropertyChanging();
					this._nTranslationUID = value;
					SendPropertyChanged("nTranslationUID");
				}
			}
		}
		
		/// <summary>
		/// The 20-character StringLength matches NVarChar(20). There is no Required attribute, so
		/// null passes validation and maps to a nullable column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLocale", DbType="NVarChar(20)")]
		[System.ComponentModel.DataAnnotations.StringLength(20)]
		public string cLocale
		{
			get
			{
				return this._cLocale;
			}
			set
			{
				if ((this._cLocale != value))
				{
					this.SendPropertyChanging();
					this._cLocale = value;
					SendPropertyChanged("cLocale");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings lets an empty key pass Required validation while null still fails. The
		/// 100-character limit matches the NVarChar(100) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cKey", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		public string cKey
		{
			get
			{
				return this._cKey;
			}
			set
			{
				if ((this._cKey != value))
				{
					this.SendPropertyChanging();
					this._cKey = value;
					SendPropertyChanged("cKey");
				}
			}
		}
		
		/// <summary>
		/// The value is stored as NText with no length limit. UpdateCheck.Never keeps it out of
		/// concurrency comparisons, since SQL Server cannot compare NText columns with equality.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mValue", DbType="NText NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		public string mValue
		{
			get
			{
				return this._mValue;
			}
			set
			{
				if ((this._mValue != value))
				{
					this.SendPropertyChanging();
					this._mValue = value;
					SendPropertyChanged("mValue");
				}
			}
		}
		
		/// <summary>
		/// The l-prefixed int columns are compared numerically elsewhere in this class. For
		/// example, the list filter treats any nonzero lActive as active.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("lActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("lDeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("lApproved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("lAdded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
		/// <summary>
		/// tAddTime, tUpdateTime and tMobileTime are mapped as non-null columns but are not passed
		/// to the insert or update procedures in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("tAddTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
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
					SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		/// <summary>
		/// This is the only audit time property without Required, because its column allows null.
		/// Comparing the nullable values with != also treats null-to-value and value-to-null as
		/// changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
					SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Unlike the audit properties, nImportUID does not override a base member. It is nullable
		/// and is passed to both the insert and update procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)")]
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
					SendPropertyChanged("nImportUID");
				}
			}
		}
	}
	
}
#pragma warning restore 1591
