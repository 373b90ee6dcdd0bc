/*
 * Maps the dbo.Files table as a LINQ to SQL entity that holds a stored file's descriptive columns,
 * its bytes in a binary column, and add/update stamp columns. Reads go through stored procedures
 * (next id, retrieve by id, list) or through LINQ queries on the Files table. Each read has a
 * public form that opens and disposes its own data context and an internal form that runs on the
 * caller's context. Insert and Update first call the stamping routine and then pass the object's
 * fields to the matching stored procedure. Validate must run inside an HTTP request: it copies an
 * uploaded "iFile" into the binary column when that column is empty, then hands off to the other
 * Validate overload.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System.ComponentModel.DataAnnotations;
	using System;
	using System.Web.Mvc;
	using System.Web.Script.Serialization;
	using bravator.Helpers;
	using Newtonsoft.Json;
	
	
	/// <summary>
	/// Table and key attributes bind the class to dbo.Files with nFileUID as the key, while
	/// MetadataType points validation attributes at File_MetaData.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Files")]
	[MetadataType(typeof(File_MetaData))]
	[global::System.Data.Services.Common.DataServiceKeyAttribute("nFileUID")]
		public class File : MetTrackModel
	{
		
		private decimal _nFileUID;
		
		private System.Nullable<decimal> _nManualTemplateUID;
		
		private string _cFileType;
		
		private string _cFileName;
		
		private string _cFilePath;
		
		private string _cAuthority;
		
		private byte _nAccessLevel;
		
		private System.Data.Linq.Binary _iFile;
		
		private string _mNotes;
		
		private int _lCheckedOut;
		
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

		private ManualTemplate _ManualTemplate;

		/// <summary>
		/// Runs once, before the first use of File.
		/// </summary>
		static File()
		{
		    // Registers a description provider so that attributes declared on File_MetaData appear
		    // through TypeDescriptor as if they were declared on File.
		    TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(File)), typeof(File));
		}


		public File()
		{
			// -1 marks an object not yet saved; Validate treats any nFileUID of zero or below as
			// new, and Insert overwrites it with the generated id.
			nFileUID = -1;
		}

		/// <summary>
		/// Both ignore attributes keep this bookkeeping property out of Json.NET and
		/// JavaScriptSerializer output; the same applies to PrimaryKeyName and PrimaryKey.
		/// </summary>
		[JsonIgnore]
        [ScriptIgnore]
        public override string TableName
		{
			get
			{
				return "Files";
			}
		}

		[JsonIgnore]
        [ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nFileUID";
			}
		}

		[JsonIgnore]
        [ScriptIgnore]
		public override decimal PrimaryKey
		{
			get
			{
				return nFileUID;
			}
		}

        /// <summary>
        /// The public overloads of GetNewUID, Retrieve and GetList each own a context for one call;
        /// the internal overloads let several calls share one context the caller controls.
        /// </summary>
        public static decimal GetNewUID()
        {
            using( var dbo = new NorbetraWebDataContext() )
                return GetNewUID( dbo );
        }
        internal static decimal GetNewUID( NorbetraWebDataContext db )
        {
            var sMax = "";
            // The procedure fills sMax through the ref parameter; decimal.Parse throws if the text
            // it returns is not a number.
            db.spl_NextUID( "Files", "", false, ref sMax );
            return decimal.Parse( sMax );
        }

        public static File Retrieve( decimal id )
        {
            using( var db = new NorbetraWebDataContext() )
                return Retrieve( id, db );
        }
        internal static File Retrieve( decimal id, NorbetraWebDataContext db )
        {
            // Returns null when the procedure yields no row for the id.
            return db.spl_Files_RETRIEVE( id ).FirstOrDefault();
        }

		public static IQueryable<File> GetList( bool includeInactive=false )
        {
            using( var db = new NorbetraWebDataContext() )
                return GetList( includeInactive, db );
        }
        internal static IQueryable<File> GetList( bool includeInactive, NorbetraWebDataContext db )
        {
            // The 1/0 flag chooses whether the procedure includes inactive rows. ToList runs the
            // procedure before the public overload disposes its context, so the returned
            // IQueryable works over rows already in memory.
            return db.spl_Files_LIST( includeInactive ? 1 : 0 ).ToList().AsQueryable();
        }

        public static IEnumerable<File> GetList( Expression<Func<File, bool>> predicate, bool includeInactive=false )
        {
            using( var db = new NorbetraWebDataContext() )
                return GetList( predicate, includeInactive, db );
        }
        internal static IEnumerable<File> GetList( Expression<Func<File, bool>> predicate, bool includeInactive, NorbetraWebDataContext db )
        {
            if( includeInactive )
            {
                // The predicate is an expression tree, so LINQ to SQL translates it to SQL; ToList
                // runs the query while the context is still open.
                return db.Files.Where( predicate ).Select( ob => ob ).ToList();
            }
            else
            {
                // A row counts as live only if lDeleted is 0 and lActive is non-zero; for example,
                // lActive 2 with lDeleted 0 is included, while lActive 1 with lDeleted 1 is not.
                return db.Files.Where( predicate ).Where( w => w.lDeleted == 0 && w.lActive != 0 ).Select( ob => ob ).ToList();
            }
        }

        internal override decimal Insert( NorbetraWebDataContext db )
        {
            // Runs before the procedure call, so anything it sets on this object is in place when
            // the add-stamp fields are read below.
            UpdateControlFields( db, StampType.AddStamp );

            decimal? iRetVal = 0;
            // Arguments are positional and must match the procedure's parameter order. nFileUID is
            // not sent because the procedure returns the new id through iRetVal, and the
            // update-stamp and time fields are not sent either.
            db.spl_Files_INSERT( this.nManualTemplateUID, this.cFileType, this.cFileName, this.cFilePath, this.cAuthority, this.nAccessLevel, this.iFile, this.mNotes, this.lCheckedOut, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref iRetVal );
            // .Value throws InvalidOperationException if the procedure leaves iRetVal null, so
            // nFileUID changes only on a returned id.
            this.nFileUID = iRetVal.Value;
            
            return iRetVal.Value;
        }

        internal override bool Update( NorbetraWebDataContext db )
        {
            // Called before the procedure so the update-stamp fields read below carry whatever it
            // sets.
            UpdateControlFields( db, StampType.UpdateStamp );

            // Sends the update-stamp user and facility rather than the add ones; tSystemUpdateTime
            // and the time columns are not passed.
            db.spl_Files_UPDATE( this.nFileUID, this.nManualTemplateUID, this.cFileType, this.cFileName, this.cFilePath, this.cAuthority, this.nAccessLevel, this.iFile, this.mNotes, this.lCheckedOut, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID );
            
            // Returns true whenever the call completes; any exception from the procedure
            // propagates to the caller.
            return true;
        }

        internal override Byte Delete( NorbetraWebDataContext db )
        {
            byte? iRetVal = 0;
            // Identifies the row by nFileUID and passes the update user and facility; the
            // procedure's byte result is returned unchanged, and .Value throws if it comes back
            // null.
            db.spl_Files_DELETE( this.nFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref iRetVal );
            
            return iRetVal.Value;
        }

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison
		/// on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFileUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required()]
        public decimal nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				// Each column setter follows this pattern: when the value really changes, it
				// raises SendPropertyChanging before the write and SendPropertyChanged with the
				// property name after it. Assigning an equal value raises neither.
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a file need not belong to a ManualTemplate; the ForeignKey attribute from
		/// bravator.Helpers records the related entity, its table and the key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nManualTemplateUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[bravator.Helpers.ForeignKey( "ManualTemplate", "ManualTemplates", "nManualTemplateUID" )]
        public System.Nullable<decimal> nManualTemplateUID
		{
			get
			{
				return this._nManualTemplateUID;
			}
			set
			{
				if ((this._nManualTemplateUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateUID = value;
					this.SendPropertyChanged("nManualTemplateUID");
				}
			}
		}
		
		/// <summary>
		/// Each StringLength limit matches the column's NVarChar size, so validation can reject an
		/// over-long value before the database does.
		/// </summary>
		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFileType", DbType="NVarChar(50)", CanBeNull=true)]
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
		
		[StringLength(150)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFileName", DbType="NVarChar(150)", CanBeNull=true)]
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
		
		[StringLength(4000)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFilePath", DbType="NVarChar(4000)", CanBeNull=true)]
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
		
		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAuthority", DbType="NVarChar(50)", CanBeNull=true)]
		public string cAuthority
		{
			get
			{
				return this._cAuthority;
			}
			set
			{
				if ((this._cAuthority != value))
				{
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}
		
		/// <summary>
		/// TinyInt column, so the value is limited to the byte range 0 through 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAccessLevel", DbType="TinyInt NOT NULL", CanBeNull=false)]
        [Required()]
        public byte nAccessLevel
		{
			get
			{
				return this._nAccessLevel;
			}
			set
			{
				if ((this._nAccessLevel != value))
				{
					this.SendPropertyChanging();
					this._nAccessLevel = value;
					this.SendPropertyChanged("nAccessLevel");
				}
			}
		}
		
		/// <summary>
		/// The file bytes are excluded from concurrency checks, so updates do not compare this
		/// possibly large value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iFile", DbType="VarBinary(MAX)", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mNotes
		{
			get
			{
				return this._mNotes;
			}
			set
			{
				if ((this._mNotes != value))
				{
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lCheckedOut", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
        public int lCheckedOut
		{
			get
			{
				return this._lCheckedOut;
			}
			set
			{
				if ((this._lCheckedOut != value))
				{
					this.SendPropertyChanging();
					this._lCheckedOut = value;
					this.SendPropertyChanged("lCheckedOut");
				}
			}
		}
		
        /// <summary>
        /// lActive, lDeleted, lApproved, lAdded and the stamp columns override base-class members,
        /// so code written against MetTrackModel reads this table's values.
        /// </summary>
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
        [Required()]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
        [Required()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Nullable, and no insert or update procedure call in this class passes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override System.Nullable< System.DateTime> tSystemUpdateTime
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
		/// Passed unchanged to both the insert and the update procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable< decimal> nImportUID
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
		
		#region Children
		/// <summary>
		/// Joins nManualTemplateUID to ManualTemplate's key. Unlike the column properties, the
		/// setter raises no change notifications, and the attributes hide the property from both
		/// serializers and from IntelliSense.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ManualTemplate_File", Storage="_ManualTemplate", ThisKey="nManualTemplateUID", OtherKey="nManualTemplateUID", IsForeignKey=true)]
	    [ScriptIgnore]
		[JsonIgnore()]
        [global::System.ComponentModel.EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public ManualTemplate ManualTemplate
		{
			get
			{
				return this._ManualTemplate;
			}
			set
			{
				this._ManualTemplate = value;
			}
		}
		#endregion

        /// <summary>
        /// Reads uploads from HttpContext.Current, so it needs an active HTTP request. Each early
        /// return below records one error and skips the final Validate call.
        /// </summary>
        public override void Validate( NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData=null )
        {
            var files = System.Web.HttpContext.Current.Request.Files;

            // Required-file check only fires when no upload field named "iFile" was posted, or it
            // was posted empty, and the posted cFileName is empty. A record that already has bytes,
            // or an existing record (nFileUID above zero), passes without a file.
            if( ( !files.AllKeys.Contains( "iFile" ) || files[ "iFile" ].ContentLength == 0 ) && state.ContainsKey( "cFileName" ) && state[ "cFileName" ].Value.ToString().Length == 0 )
            {
                if( ( iFile == null || iFile.Length == 0 ) && nFileUID <= 0 )
                {
                    // The message comes from the localization helper L.__ by resource key.
                    state.AddModelError( "cFileName", L.__( "THIS_VALUE_IS_REQUIRED_MSG" ) );
                    return;
                }
            }
            
            // Continues only if an "iFile" upload field exists or bytes are already held.
            if( files.AllKeys.Contains( "iFile" ) || ( iFile != null && iFile.Length > 0 ) )
            {
                // Existing bytes take precedence: an upload is read only when iFile is null or
                // empty, so on a record that already holds bytes the posted file is ignored.
                if( iFile == null || iFile.Length <= 0 )
                {
                    // Reached only when iFile is empty, which means the outer condition held
                    // because the "iFile" key was posted.
                    var input = files["iFile"];
                    try
                    {
                        // Disposing the reader also closes the upload's input stream.
                        using( var oBinaryReader = new System.IO.BinaryReader( input.InputStream ) )
                        {
                            // Reads the whole stream in one call, using its reported length as the
                            // byte count.
                            var bFile = oBinaryReader.ReadBytes( (int)input.InputStream.Length );
                            iFile = bFile;

                            if( iFile == null )
                            {
                                state.AddModelError( "cFileName", L.__( "INDICATED_FILE_DOES_NOT_EXIST_MSG" ) );
                                return;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception thrown while reading the upload is reported as the same
                        // file-not-found error on cFileName.
                        state.AddModelError( "cFileName", L.__( "INDICATED_FILE_DOES_NOT_EXIST_MSG" ) );
                        return;
                    }
                }
            }

            // Passes the same model state and form data on to the other Validate overload once the
            // file checks have passed.
            Validate( state, formData );
        }
	}
}
#pragma warning restore 1591
