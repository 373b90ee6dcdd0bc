// --- File: Models/ImportDefinition.cs ---
#region Imports

using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Script.Serialization;


#endregion

namespace bravator.Models
{
    /// <summary>
    /// A class for holding data about an ImportDefinition.
    /// </summary>
    [Table(Name = "dbo.ImportDefinitions")]
    [DataServiceKey("nImportDefinitionUID")]
    [MetadataType(typeof(ImportDefinition_MetaData))]
    public class ImportDefinition : MetTrackModel
    {
        /// <summary>
        /// Backing field for the primary key. The constructor sets it to -1, and Insert replaces it
        /// with the key that the insert procedure returns, so -1 marks an object that has not yet
        /// gone through Insert.
        /// </summary>
        private decimal _nImportDefinitionUID;

        /// <summary>
        /// Description text, limited to 200 characters by both the NVarChar(200) column and the
        /// StringLength attribute. AuditDisplay returns it as the row's display value.
        /// </summary>
        private string _cDescription;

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

        /// <summary>
        /// Optional link to an import row. Unlike the control fields, it is sent to both the insert
        /// and the update procedure, so a null here is written as null on either call.
        /// </summary>
        private System.Nullable<decimal> _nImportUID;

        #region Overrides
        /// <summary>
        /// Runs once, before the type is first used. It registers a type description provider so
        /// that validation through TypeDescriptor also sees the attributes declared on
        /// ImportDefinition_MetaData, which the MetadataType attribute names, and not only the
        /// attributes on this class.
        /// </summary>
        static ImportDefinition()
        {
            //adding Meta-data (validation) classes
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefinition)), typeof(ImportDefinition));
        }

        public ImportDefinition()
        {
            // The value goes through the property rather than the field. The field starts at 0, so
            // the setter's inequality check passes, -1 is stored and the change notifications are
            // raised.
            nImportDefinitionUID = -1;
        }

        /// <summary>
        /// This override and the two below are marked JsonIgnore and ScriptIgnore, so the table
        /// name, key name and key value are left out when Json.NET or the JavaScript serializer
        /// writes the object.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName { get { return "ImportDefinitions"; } }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName { get { return "nImportDefinitionUID"; } }

        /// <summary>
        /// Exposes the key under the base type's common name, so code that works through the base
        /// class can read the UID without knowing the column name; it is -1 until Insert has run.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey { get { return nImportDefinitionUID; } }
        #endregion

        #region Static Methods

        /// <summary>
        /// Get an new UID for the ImportDefinition table.
        /// </summary>
        public static decimal GetNewUID()
        {
            // Opens a data context only for this call and disposes it once the UID has been read.
            // Callers that already hold a context can use the internal overload to keep the work
            // on that context.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUID = "";
            // The procedure writes the next UID for the named table into newUID through the ref
            // argument. The text is then parsed with decimal.Parse, which throws if it is not a
            // number, so a call that returns no usable value ends in an exception rather than a
            // default key.
            db.spl_NextUID("ImportDefinitions", "", false, ref newUID);
            return decimal.Parse(newUID);
        }

        /// <summary>
        /// Retrieves a specific row of ImportDefinition and returns a ImportDefinition object for that row.
        /// </summary>
        /// <param name="id">ImportDefinition ID - Type Decimal</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the Retrieve method.
        /// <code>
        ///     // Retrieve ImportDefinitionUID:86
        ///     ImportDefinition val = ImportDefinition.Retrieve(86);
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// An ImportDefinition object for the row retrieved.
        /// </returns>
        public static ImportDefinition Retrieve(decimal id)
        {
            // Wraps the internal overload with a context of its own, which is disposed as soon as
            // the row has been read.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static ImportDefinition Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault takes the first row that the retrieve procedure yields and returns
            // null when the id matches no row, so callers must check the result for null before
            // using it.
            return db.spl_ImportDefinitions_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Retrieves all the rows from ImportDefinition and returns a list of ImportDefinition type.
        /// </summary>
        /// <param name="includeInactive">If true, the function returns
        /// all ImportDefinitions, including ones marked inactive. (Optional)</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the GetList method.
        /// <code>
        ///     // Get a list that contains all ImportDefinitions.
        ///     IQueryable&lt;ImportDefinition&gt; list = ImportDefinition.GetList();
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// A list of ImportDefinition objects.
        /// </returns>
        public static IQueryable<ImportDefinition> GetList(bool includeInactive = false)
        {
            // The context is disposed when this block exits, which is why the internal overload
            // copies the rows into a list before returning.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ImportDefinition> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The procedure takes the flag as an integer: true is sent as 1 and false as 0, so
            // GetList(true) calls it with 1 and the default call sends 0.
            var returnList = from ImportDefinition ob in db.spl_ImportDefinitions_LIST(includeInactive ? 1 : 0) select ob;
            // ToList runs the procedure and copies every row while the context is still open.
            // AsQueryable then wraps that in-memory list, so any Where or OrderBy that a caller
            // adds later runs in memory, not in the database.
            return returnList.ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieves a list of ImportDefinitions using a predicate using the function passed in.
        /// </summary>
        /// <param name="predicate">Lambda expression passed in.
        /// Example: x => x.nImportDefinitionUID == id</param>
        /// <param name="includeInactive">If true, the function returns
        /// ImportDefinitions including inactive rows. (Optional)</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the GetList method.
        /// <code>
        ///     // Get a list of ImportDefinitions
        ///     var list = ImportDefinition.GetList(ob => ob.nImportDefinitionUID == id);
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// A list of ImportDefinition objects.
        /// </returns>
        public static IEnumerable<ImportDefinition> GetList(Expression<Func<ImportDefinition, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<ImportDefinition> GetList(Expression<Func<ImportDefinition, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is an expression tree that LINQ to SQL translates into SQL. It may use
            // only members and calls that the provider can translate, otherwise the query fails
            // when ToList executes it.
            if (includeInactive)
                return db.ImportDefinitions.Where(predicate).Select(ob => ob).ToList();
            // Without includeInactive, a row is kept only when lDeleted is 0 and lActive is
            // non-zero. For example, lActive 1 with lDeleted 0 is kept, lActive 0 is dropped, and
            // lDeleted 1 is dropped whatever lActive holds. ToList runs the query at once, so the
            // result outlives a context that the public overload disposes.
            return db.ImportDefinitions.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Stamps the add control fields first, because nAddFacilityUID and nAddUserUID are read
        /// from this object and passed to the procedure. Of the audit columns, only those two reach
        /// the insert procedure; the time columns are not arguments.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Update Control Fields
            UpdateControlFields(db, StampType.AddStamp);

            // Declared nullable so it can be bound to the procedure's output parameter by ref. If
            // the procedure leaves it at 0, 0 becomes the key; if it sets null, .Value throws
            // InvalidOperationException.
            decimal? returnUID = 0;

            db.spl_ImportDefinitions_INSERT(
                this.cDescription,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref returnUID);

            // Storing the returned key on the object makes PrimaryKey, Update and Delete address
            // the new row instead of the -1 that the constructor set.
            this.nImportDefinitionUID = returnUID.Value;
            return returnUID.Value;
        }
        /// <summary>
        /// Stamps the update control fields first, then passes the key, every editable column and
        /// the update facility and user. True is returned whenever the procedure call completes, so
        /// the result does not report whether any row was changed.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Update Control Fields
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_ImportDefinitions_UPDATE(
                nImportDefinitionUID,
                cDescription,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nUpdateFacilityUID,
                nUpdateUserUID,
                nImportUID);

            return true;
        }
        /// <summary>
        /// Unlike Insert and Update, this method does not call UpdateControlFields, so the update
        /// user and facility that it passes are whatever this object already holds. The byte that
        /// the procedure writes into rv is returned unchanged.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? rv = 0;
            db.spl_ImportDefinitions_DELETE(nImportDefinitionUID, nUpdateUserUID, nUpdateFacilityUID, ref rv);
            return rv.Value;
        }
        #endregion

        /// <summary>
        /// Every column property here follows the same pattern. The setter does nothing when the
        /// value is equal; otherwise it calls SendPropertyChanging before the assignment and
        /// SendPropertyChanged after it, so listeners see only real changes. UpdateCheck.Never
        /// keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportDefinitionUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nImportDefinitionUID
        {
            get
            {
                return this._nImportDefinitionUID;
            }
            set
            {
                if ((this._nImportDefinitionUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionUID = value;
                    this.SendPropertyChanged("nImportDefinitionUID");
                }
            }
        }

        /// <summary>
        /// Strings are compared by value, so assigning an equal string raises no change
        /// notification.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDescription", DbType = "NVarChar(200)", CanBeNull = true)]
        [StringLength(200)]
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
        /// The predicate GetList reads this as a flag: any non-zero value, not just 1, counts as
        /// active.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Only 0 counts as not deleted in the predicate GetList. This value is also sent by
        /// Update, so setting it to 1 and calling Update leaves the row out of that method's
        /// default results.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Set by UpdateControlFields with AddStamp just before Insert, then sent to the insert
        /// procedure. Update does not send it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// Mapped as NOT NULL, but neither the insert nor the update procedure takes it as an
        /// argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Sent to both the update and the delete procedure. Update refreshes it through
        /// UpdateControlFields first, while Delete sends it as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Like tAddTime and tUpdateTime, this is mapped as a column, but none of the three write
        /// procedures called here receive it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only nullable time column. The lifted inequality in the setter treats null to null
        /// as unchanged, so no notification is raised in that case.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Nullable, so an import definition can be saved without a linked import. ImportLog's
        /// nImportUID, by contrast, is required.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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

        #region ImportDefinitionDisplay - table ImportDefinitions - return display field value 

        /// <summary>
        /// Returns the description as the row's display value; the result is null when no
        /// description has been set.
        /// </summary>
        public string AuditDisplay
        {
            get { return cDescription; }
        }
        #endregion
    }
}
