namespace bravator.Models {
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Web.Script.Serialization;
	
	
	using Newtonsoft.Json;
	using System.ComponentModel.DataAnnotations;
	using bravator.Helpers;
	
	[global::System.Data.Services.Common.DataServiceKeyAttribute("nCallSheetAttributeUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CallSheetAttributes")]
	public class CallSheetAttribute : MetTrackModel
	{
		
		private decimal _nCallSheetAttributeUID;
		
		private System.Nullable<decimal> _nFileUID;
		
		private string _cFileType;
		
		private string _cFileName;
		
		private string _cFilePath;
		
		private System.Data.Linq.Binary _iFile;
		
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
		
		private File _File;
		
		static CallSheetAttribute() {
			global::System.ComponentModel.TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetAttribute)), typeof(CallSheetAttribute));
		}
		
		public CallSheetAttribute() {
			this.nCallSheetAttributeUID = new decimal(-1);
		}

		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[Newtonsoft.Json.JsonIgnoreAttribute()]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "CallSheetAttributes";
			}
		}

		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[Newtonsoft.Json.JsonIgnoreAttribute()]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nCallSheetAttributeUID";
			}
		}

		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[Newtonsoft.Json.JsonIgnoreAttribute()]
		[ScriptIgnore]
		public override decimal PrimaryKey
		{
			get
			{
				return this.nCallSheetAttributeUID;
			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
			{
				return GetNewUID(dataContext);
			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string newUID = "";

			db.spl_NextUID("CallSheetAttributes", "", false, ref newUID);

			return decimal.Parse(newUID);
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		public static CallSheetAttribute Retrieve(decimal id)
		{
			using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
			{
				return Retrieve(id, dataContext);
			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal static CallSheetAttribute Retrieve(decimal id, NorbetraWebDataContext db)
		{
			return db.spl_CallSheetAttributes_RETRIEVE(id).FirstOrDefault();
		}
		
		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		public static IQueryable<CallSheetAttribute> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, dataContext);
			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal static IQueryable<CallSheetAttribute> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
 			return db.spl_CallSheetAttributes_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		public static IEnumerable<CallSheetAttribute> GetList(Expression<Func<CallSheetAttribute, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, dataContext);
			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal static IEnumerable<CallSheetAttribute> GetList(Expression<Func<CallSheetAttribute, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
 			{
 				return db.CallSheetAttributes.Where<CallSheetAttribute>(predicate).Select(ob => ob).ToList();
 			}
 			else
 			{
 				return db.CallSheetAttributes.Where<CallSheetAttribute>(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
 			}
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			
			decimal? newUID = 0;
			
			db.spl_CallSheetAttributes_INSERT(this.nFileUID, this.cFileType, this.cFileName, this.cFilePath, this.iFile, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newUID);
			this.nCallSheetAttributeUID = newUID.Value;
			
			return newUID.Value;
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_CallSheetAttributes_UPDATE(this.nCallSheetAttributeUID, this.nFileUID, this.cFileType, this.cFileName, this.cFilePath, this.iFile, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

			return true;
		}

		/// <summary>
		/// WARNING: This function is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? rowsAffected = 0;
			
			db.spl_CallSheetAttributes_DELETE(this.nCallSheetAttributeUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rowsAffected);

			return rowsAffected.Value;
		}

		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nCallSheetAttributeUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required()]
		public decimal nCallSheetAttributeUID
		{
			get
			{
				return this._nCallSheetAttributeUID;
			}
			set
			{
				if ((this._nCallSheetAttributeUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetAttributeUID = value;
					this.SendPropertyChanged("nCallSheetAttributeUID");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ForeignKey("File", "Files", "nFileUID")]
		[ColumnAttribute(Storage="_nFileUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_cFileType", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cFileType
		{
			get
			{
				return this._cFileType;
			}
			set
			{
				if ((this._cFileType != value))
				{
					this.SendPropertyChanging();
					this._cFileType = value;
					this.SendPropertyChanged("cFileType");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_cFileName", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cFileName
		{
			get
			{
				return this._cFileName;
			}
			set
			{
				if ((this._cFileName != value))
				{
					this.SendPropertyChanging();
					this._cFileName = value;
					this.SendPropertyChanged("cFileName");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_cFilePath", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cFilePath
		{
			get
			{
				return this._cFilePath;
			}
			set
			{
				if ((this._cFilePath != value))
				{
					this.SendPropertyChanging();
					this._cFilePath = value;
					this.SendPropertyChanged("cFilePath");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_iFile", DbType="VarBinary(MAX)", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary iFile
		{
			get
			{
				return this._iFile;
			}
			set
			{
				if ((this._iFile != value))
				{
					this.SendPropertyChanging();
					this._iFile = value;
					this.SendPropertyChanged("iFile");
				}
			}
		}
		
		/// <summary>
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		/// WARNING: This property is automatically generated from the database. Any changes will be lost. Please update the data source and re-generate instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Newtonsoft.Json.JsonIgnoreAttribute()]
		[ScriptIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_CallSheetAttribute", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
		public File File
		{
			get
			{
				return this._File;
			}
			set
			{
				this._File = value;
			}
		}
	}
}
#pragma warning restore 1591
