/*
 * Maps one row of the dbo.CallSheetResults table as a LINQ to SQL entity and wraps the stored
 * procedures that read, list, insert, update and delete it. The static Retrieve, GetList and
 * GetNewUID methods come in pairs: the public overload opens and disposes its own
 * NorbetraWebDataContext, and the internal overload runs on a context the caller passes in, so
 * several steps can share one context. Insert and Update first call the inherited
 * UpdateControlFields with an add or update stamp, then pass the columns to the matching
 * procedure. DeleteWithDependents deletes the Points tree and extension rows under this result,
 * children before parents. It then deletes this row and either removes the procedure's TagMap
 * files or recomputes the call sheet's cached pass/fail text.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Data.Services.Common;

namespace bravator.Models
{
    #region class CallSheetResult
    [DataServiceKey("nCallSheetResultUID")]
    [Table(Name = "dbo.CallSheetResults")]
    public class CallSheetResult : MetTrackModel
    {
        #region "Fields"
        /// <summary>
        /// Backing fields for the mapped columns below. Each Column attribute names one of them as
        /// its Storage, so LINQ to SQL writes these fields directly when it materializes a row, and
        /// the setters' change notifications do not fire then.
        /// </summary>
        private decimal _nCallSheetResultUID;
        private decimal _nCallSheetUID;
        private decimal? _nProcedureUID;
        private decimal? _nTechnicianUID;
        private decimal? _nRunAtFacilityUID;
        private decimal _nCallSheetResultOrdinal;
        private string _cWorkstationName;
        private string _cDescription;
        private string _cStatus;
        private string _cDataOrigin;
        private string _cCallSheetResultType;
        private DateTime? _tStartTime;
        private DateTime? _tEndTime;
        private string _mNotes;
        private int _lRun;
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
        /// Plain references behind the association properties at the end of the class. Nothing in
        /// this class fills them; they hold only what a caller assigns.
        /// </summary>
        private CallSheet _CallSheet;
        private Facility _RunAtFacility;
        private Procedure _Procedure;
        private User _Technician;
        #endregion

        #region "Properties"
        /// <summary>
        /// Both ignore attributes keep this metadata out of Newtonsoft and JavaScriptSerializer
        /// output, so only column data is serialized.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            // The bare table name without the "dbo." schema used in the Table attribute above.
            get { return "CallSheetResults"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetResultUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            // Mirrors the key column, so it reads -1 until Insert stores the key returned by the
            // database.
            get { return nCallSheetResultUID; }
        }
        #endregion

        #region "Constructor"
        /// <summary>
        /// Runs once, before the first use of the type. It registers a provider so
        /// TypeDescriptor-based consumers also see attributes declared on any MetadataType class
        /// linked to CallSheetResult.
        /// </summary>
        static CallSheetResult()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetResult)), typeof(CallSheetResult));
        }

        public CallSheetResult()
        {
            // Insert replaces this -1 with the key that the INSERT procedure returns, so a value
            // of -1 marks an object that has not been inserted yet.
            nCallSheetResultUID = -1;       // default Primary Key for checks in the model
        }

        #endregion

        #region "database operations"
        /// <summary>
        /// Opens a short-lived context for one key request and disposes it as soon as the key has
        /// been returned.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                return GetNewUID(ctx);
            }
        }

        /// <summary>
        /// Get a new Unique ident. from spl_NextUID
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // Filled in by the stored procedure through the ref parameter below. Only the value
            // the procedure writes back is used.
            string strNextUid = "";
            // The table name tells the procedure which sequence to advance. The other two
            // arguments are passed as the literal values shown.
            db.spl_NextUID("CallSheetResults",
                           "",
                           false,
                           ref strNextUid);
            // decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number. No fallback key is produced.
            return decimal.Parse(strNextUid);
        }

        #region "RETRIEVE"
        /// <summary>
        /// Retrieve a single call sheet result object from the DB
        /// </summary> 
        public static CallSheetResult Retrieve(decimal id)
        {
            // The entity is fully materialized inside the call below, so it stays readable after
            // this context is disposed.
            using (var ctx = new NorbetraWebDataContext())
            {
                return Retrieve(id, ctx);
            }
        }

        /// <summary>
        /// Retrieve a single call sheet result object from the DB
        /// </summary> 
        internal static CallSheetResult Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Returns null when the procedure yields no row. If it yields several rows, only the
            // first is kept.
            return db.spl_CallSheetResults_RETRIEVE(id).FirstOrDefault();
        }
        #endregion
        #region "LIST"
        /// <summary>
        /// Retrieve a list of call sheet result objects from the DB
        /// </summary> 
        public static IQueryable<CallSheetResult> GetList(bool includeInactive = false)
        {
            // The internal overload materializes its list before this using block disposes the
            // context. Any further LINQ applied to the returned IQueryable therefore runs in
            // memory, not in SQL.
            using (var ctx = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, ctx);
            }
        }

        /// <summary>
        /// Retrieve a list of call sheet result objects from the DB
        /// </summary> 
        internal static IQueryable<CallSheetResult> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The procedure takes the flag as an int: true becomes 1 and false becomes 0. ToList
            // runs it at once, and AsQueryable wraps the in-memory list.
            return db.spl_CallSheetResults_LIST((includeInactive == true ? 1 : 0)).ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieve a filtered list of call sheet result objects from the DB
        /// </summary> 
        public static IEnumerable<CallSheetResult> GetList(Expression<Func<CallSheetResult, bool>> predicate, bool includeInactive = false)
        {
            // Returns a materialized List, so enumerating the result later does not need this
            // disposed context.
            using (var ctx = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, ctx);
            }
        }

        /// <summary>
        /// Retrieve a filtered list of call sheet result objects from the DB
        /// </summary> 
        internal static IEnumerable<CallSheetResult> GetList(Expression<Func<CallSheetResult, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, no filter on lDeleted or lActive is applied, so deleted
            // rows that match the predicate are returned as well.
            if (includeInactive)
            {
                // The predicate is translated to SQL against the table. If it uses members or
                // methods LINQ to SQL cannot translate, the query throws when ToList runs it.
                var ilist = from ob in db.CallSheetResults.Where(predicate)
                            select ob;
                // ToList executes the query now, while the caller's context is still usable.
                return ilist.ToList();
            }
            else
            {// LinqToSQl is actually picky about switching these two so it needs to stay exactly like this!!
                // The default keeps rows with lDeleted equal to 0 and any nonzero lActive, for
                // example lActive 1 or -1.
                var ilist = from ob in db.CallSheetResults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                            select ob;
                return ilist.ToList();
            }
        }

        #endregion
        #region "INSERT"
        /// <summary>
        /// The add stamp is applied first, so nAddFacilityUID and nAddUserUID hold their stamped
        /// values when they are passed below. tAddTime and the update-stamp columns are not sent to
        /// this procedure.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new key back through this ref argument. If it leaves the
            // value null, retUID.Value throws InvalidOperationException.
            decimal? retUID = 0;
            db.spl_CallSheetResults_INSERT(nCallSheetUID,
            nProcedureUID,
            nTechnicianUID,
            nRunAtFacilityUID,
            nCallSheetResultOrdinal,
            cWorkstationName,
            cDescription,
            cStatus,
            cDataOrigin,
            cCallSheetResultType,
            tStartTime,
            tEndTime,
            mNotes,
            lRun,
            lActive,
            lDeleted,
            lApproved,
            lAdded,
            nAddFacilityUID,
            nAddUserUID,
            nImportUID,
            ref retUID);
            // The returned key is stored on the object, so a later Update, Delete or
            // DeleteWithDependents on the same instance targets the new row rather than -1.
            nCallSheetResultUID = retUID.Value;
            return retUID.Value;
        }
        #endregion
        #region "UPDATE"
        /// <summary>
        /// The update stamp is applied first, so nUpdateFacilityUID and nUpdateUserUID are current
        /// when passed below. The add-stamp columns are not sent, so an update never rewrites them.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetResults_UPDATE(nCallSheetResultUID,
            nCallSheetUID,
            nProcedureUID,
            nTechnicianUID,
            nRunAtFacilityUID,
            nCallSheetResultOrdinal,
            cWorkstationName,
            cDescription,
            cStatus,
            cDataOrigin,
            cCallSheetResultType,
            tStartTime,
            tEndTime,
            mNotes,
            lRun,
            lActive,
            lDeleted,
            lApproved,
            lAdded,
            nUpdateFacilityUID,
            nUpdateUserUID,
            nImportUID);
            // Reports true whenever the call returns; a failure shows up only as an exception
            // thrown by the procedure call.
            return true;
        }
        #endregion
        #region "DELETE"

        /// <summary>
        /// Returns 0 on success, the first nonzero code reported by any child Delete, or 3 when an
        /// exception is thrown. Each Delete call acts on its own, so when the method returns early,
        /// rows already deleted before the failing step stay deleted. All work runs on the single
        /// context opened here.
        /// </summary>
        public byte DeleteWithDependents()
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                byte ret = 0;
                try
                {
                    #region "point readings et. al."
                    // Only points of this result that are not already marked deleted are visited.
                    // Every child of a point is deleted before the point itself, at the end of
                    // this loop body.
                    foreach (var p in ctx.Points.Where(x => x.nCallSheetResultUID == this.nCallSheetResultUID && x.lDeleted == 0))
                    {
                        // Readings keyed on the point go first. Any nonzero code ends the whole
                        // method at once.
                        foreach (var r in ctx.PointReadings.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = r.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        // Each point standard has its own readings, so those are deleted in the
                        // inner loop before the standard row that they reference.
                        foreach (var ps in ctx.PointStandards.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            foreach (var psr in ctx.PointStandardReadings.Where(x => x.nPointStandardUID == ps.nPointStandardUID && x.lDeleted == 0))
                            {
                                // A failing standard reading stops the method before its parent
                                // standard is touched.
                                ret = psr.Delete(ctx);
                                if (ret != 0)
                                {
                                    return ret;
                                }
                            }
                            ret = ps.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        // The remaining point children have no dependents of their own here, so
                        // each is deleted directly in the same stop-on-nonzero pattern.
                        foreach (var pa in ctx.PointAmbients.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pa.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pst in ctx.PointStatistics.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pst.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pt in ctx.PointTolerances.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pt.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pu in ctx.PointUncertainties.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pu.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pel in ctx.PointExLogicals.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pel.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pes in ctx.PointExStrings.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pes.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        foreach (var pen in ctx.PointExNumerics.Where(x => x.nPointUID == p.nPointUID && x.lDeleted == 0))
                        {
                            ret = pen.Delete(ctx);
                            if (ret != 0)
                            {
                                return ret;
                            }
                        }
                        // The point is deleted only after all nine kinds of child rows keyed on
                        // nPointUID above have been deleted without a nonzero code.
                        ret = p.Delete(ctx);
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                    #endregion
                    #region CallSheetResultEx
                    // Extension rows keyed directly on this result are deleted after every point
                    // and before the result row itself.
                    foreach (var o in ctx.CallSheetResultEx.Where(x => x.nCallSheetResultUID == this.nCallSheetResultUID && x.lDeleted == 0))
                    {
                        ret = o.Delete(ctx);
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                    #endregion
                    #region CallSheetResults
                    // The check below runs after this delete. It counts only the results still
                    // having lDeleted 0 for the same procedure and call sheet.
                    ret = this.Delete(ctx);
                    // A count of zero means no live result for this procedure remains on this call
                    // sheet. Otherwise the call sheet's cached pass/fail text is recomputed from
                    // the results that remain.
                    if (ctx.CallSheetResults.Where(x => x.nProcedureUID == this.nProcedureUID && x.nCallSheetUID == this.nCallSheetUID && x.lDeleted == 0).Count() == 0)
                    {
                        // if that was the last call sheet result of this type, remove the trace map
                        var proc = ctx.Procedures.Where(x => x.nProcedureUID == this.nProcedureUID && x.lDeleted == 0).SingleOrDefault();
                        // If no live procedure matches, nothing more is removed. SingleOrDefault
                        // throws when two rows match, and the catch below then turns that into
                        // code 3.
                        if (proc != null)
                        {
                            // TagMap files are matched by their file name being equal to the
                            // procedure name.
                            var cparam = ctx.Files.Where(x => x.cFileName == proc.cProcedureName && x.cFileType == "TagMap" && x.lDeleted == 0);
                            // Count runs one query, and the foreach then runs the same query again
                            // to fetch the rows.
                            if (cparam.Count() > 0)
                            {
                                foreach (var file in cparam)
                                {
                                    // This call sheet's link to the file. SingleOrDefault throws
                                    // if more than one live link exists, which also ends in code
                                    // 3.
                                    var csfile = ctx.CallSheetFiles.Where(x => x.nFileUID == file.nFileUID && x.nCallSheetUID == this.nCallSheetUID && x.lDeleted == 0).SingleOrDefault();
                                    // The parameterless Delete is called here rather than
                                    // Delete(ctx), as is the file Delete below.
                                    if (csfile != null)
                                    {
                                        ret = csfile.Delete();
                                    }

                                    // Links from all call sheets are counted. The file is deleted
                                    // only when no live link to it remains, so a TagMap still
                                    // linked to another call sheet is kept.
                                    var csfiles = ctx.CallSheetFiles.Where(x => x.nFileUID == file.nFileUID && x.lDeleted == 0);
                                    if (csfiles.Count() == 0)
                                    {
                                        ret = file.Delete();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // update the cache result
                        var cpf = bravator.Helpers.CallSheetHelper.DeterminePassFail(this.nCallSheetUID, ctx);
                        // The call sheet is fetched with the one-argument Retrieve, not with ctx,
                        // and is then saved through Update(ctx).
                        var cs = CallSheet.Retrieve(this.nCallSheetUID);
                        if (cs != null)
                        {
                            // Stores the text computed by DeterminePassFail for the remaining
                            // results, replacing the call sheet's previous cached value.
                            cs.cWorkOrderResults = cpf;
                            cs.Update(ctx);
                        }
                    }
                    // ret holds the last code assigned: the result row's Delete code or, in the
                    // TagMap branch, the code from the last link or file deletion.
                    return ret;
                    #endregion
                }
                catch
                {
                    // Every exception, including SingleOrDefault finding duplicates, becomes code
                    // 3, and the exception itself is discarded.
                    return 3;
                }
            }
        }

        /// <summary>
        /// Sends the key together with whatever update user and facility the object currently
        /// holds, because no stamp is applied before this call. The procedure reports its status
        /// through the ref byte, and a nonzero value is treated as failure by DeleteWithDependents.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? ret = 0;
            db.spl_CallSheetResults_DELETE(nCallSheetResultUID,
                                            nUpdateUserUID,
                                            nUpdateFacilityUID,
                                            ref ret);
            // ret.Value throws InvalidOperationException if the procedure leaves the status null.
            return ret.Value;
        }
        #endregion
        #endregion

        #region "custom methods"
        /// <summary>
        /// Each read opens a new context and runs a query, so repeated access costs one database
        /// round trip each time.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                using (var db = new NorbetraWebDataContext())
                {
                    // A new context's connection is normally Closed until the query below opens
                    // it. Only a Broken connection returns false without querying.
                    if (db.Connection.State != System.Data.ConnectionState.Broken)
                    {
                        // Only an active call sheet that is not marked deleted is considered. If
                        // none matches, the result is false.
                        var CallSheet = db.CallSheets.Where(css => css.nCallSheetUID == this.nCallSheetUID && css.lActive != 0 && css.lDeleted == 0).FirstOrDefault();
                        // The comparison ignores case and treats a null status as empty. For
                        // example, "Closed" gives true, while "closed " with a trailing space
                        // gives false.
                        return CallSheet != null && String.Compare(CallSheet.cCallSheetStatus ?? "", "closed", true) == 0;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        #endregion

        #region "Columns"
        /// <summary>
        /// The key is excluded from optimistic-concurrency checks by UpdateCheck.Never. In every
        /// column setter below, SendPropertyChanging runs before the field changes and
        /// SendPropertyChanged runs after it.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetResultUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nCallSheetResultUID
        {
            get { return _nCallSheetResultUID; }
            set
            {
                // Assigning the current value raises no notifications, so the object is not
                // reported as changed.
                if (_nCallSheetResultUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetResultUID = value;
                    SendPropertyChanged("nCallSheetResultUID");
                }
            }
        }

        /// <summary>
        /// Uses the same key that the CallSheet association below joins on. DeleteWithDependents,
        /// IsClosed and the cache update all look up the call sheet by this value.
        /// </summary>
        [bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Column(Storage = "_nCallSheetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nCallSheetUID
        {
            get { return _nCallSheetUID; }
            set
            {
                if (_nCallSheetUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// Nullable. DeleteWithDependents uses it to count sibling results and to locate the
        /// procedure whose TagMap files may be removed.
        /// </summary>
        [bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [Column(Storage = "_nProcedureUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nProcedureUID
        {
            get { return _nProcedureUID; }
            set
            {
                if (_nProcedureUID != value)
                {
                    SendPropertyChanging();
                    _nProcedureUID = value;
                    SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// Joins to Users.nUserUID through the Technician association below.
        /// </summary>
        [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage = "_nTechnicianUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nTechnicianUID
        {
            get { return _nTechnicianUID; }
            set
            {
                if (_nTechnicianUID != value)
                {
                    SendPropertyChanging();
                    _nTechnicianUID = value;
                    SendPropertyChanged("nTechnicianUID");
                }
            }
        }

        /// <summary>
        /// Joins to Facilities.nFacilityUID through the RunAtFacility association below.
        /// </summary>
        [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nRunAtFacilityUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nRunAtFacilityUID
        {
            get { return _nRunAtFacilityUID; }
            set
            {
                if (_nRunAtFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nRunAtFacilityUID = value;
                    SendPropertyChanged("nRunAtFacilityUID");
                }
            }
        }

        /// <summary>
        /// Required and non-null; it is passed as-is to both INSERT and UPDATE.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetResultOrdinal", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nCallSheetResultOrdinal
        {
            get { return _nCallSheetResultOrdinal; }
            set
            {
                if (_nCallSheetResultOrdinal != value)
                {
                    SendPropertyChanging();
                    _nCallSheetResultOrdinal = value;
                    SendPropertyChanged("nCallSheetResultOrdinal");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column, so DataAnnotations validation rejects
        /// a 51-character value before it reaches the database.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cWorkstationName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cWorkstationName
        {
            get { return _cWorkstationName; }
            set
            {
                if (_cWorkstationName != value)
                {
                    SendPropertyChanging();
                    _cWorkstationName = value;
                    SendPropertyChanged("cWorkstationName");
                }
            }
        }

        /// <summary>
        /// The limit is 300 characters, matching the NVarChar(300) column.
        /// </summary>
        [Column(Storage = "_cDescription", DbType = "NVarChar(300)", CanBeNull = true)]
        [StringLength(300)]
        public string cDescription
        {
            get { return _cDescription; }
            set
            {
                if (_cDescription != value)
                {
                    SendPropertyChanging();
                    _cDescription = value;
                    SendPropertyChanged("cDescription");
                }
            }
        }

        [Column(Storage = "_cStatus", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cStatus
        {
            get { return _cStatus; }
            set
            {
                if (_cStatus != value)
                {
                    SendPropertyChanging();
                    _cStatus = value;
                    SendPropertyChanged("cStatus");
                }
            }
        }

        [Column(Storage = "_cDataOrigin", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cDataOrigin
        {
            get { return _cDataOrigin; }
            set
            {
                if (_cDataOrigin != value)
                {
                    SendPropertyChanging();
                    _cDataOrigin = value;
                    SendPropertyChanged("cDataOrigin");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cCallSheetResultType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cCallSheetResultType
        {
            get { return _cCallSheetResultType; }
            set
            {
                if (_cCallSheetResultType != value)
                {
                    SendPropertyChanging();
                    _cCallSheetResultType = value;
                    SendPropertyChanged("cCallSheetResultType");
                }
            }
        }

        [Column(Storage = "_tStartTime", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tStartTime
        {
            get { return _tStartTime; }
            set
            {
                if (_tStartTime != value)
                {
                    SendPropertyChanging();
                    _tStartTime = value;
                    SendPropertyChanged("tStartTime");
                }
            }
        }

        [Column(Storage = "_tEndTime", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tEndTime
        {
            get { return _tEndTime; }
            set
            {
                if (_tEndTime != value)
                {
                    SendPropertyChanging();
                    _tEndTime = value;
                    SendPropertyChanged("tEndTime");
                }
            }
        }

        /// <summary>
        /// No StringLength is declared, so validation sets no length limit on the NVarChar(MAX)
        /// column.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return _mNotes; }
            set
            {
                if (_mNotes != value)
                {
                    SendPropertyChanging();
                    _mNotes = value;
                    SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// An int flag that is passed straight through to both INSERT and UPDATE.
        /// </summary>
        [Required]
        [Column(Storage = "_lRun", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lRun
        {
            get { return _lRun; }
            set
            {
                if (_lRun != value)
                {
                    SendPropertyChanging();
                    _lRun = value;
                    SendPropertyChanged("lRun");
                }
            }
        }

        /// <summary>
        /// GetList and IsClosed treat any nonzero value as active and 0 as inactive.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Every query in this class treats 0 as not deleted, and any other value hides the row
        /// unless includeInactive is set.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Passed to INSERT but not to UPDATE, so after the first insert only an insert can set it.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Neither INSERT nor UPDATE receives this value from this class.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    SendPropertyChanging();
                    _tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Passed to both UPDATE and DELETE, so a delete records whatever facility the object
        /// currently holds.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// No procedure call in this class passes this value.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    SendPropertyChanging();
                    _tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed to both INSERT and UPDATE, and may be null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion

        #region "Associations"
        /// <summary>
        /// Joins on nCallSheetUID. EditorBrowsable Never hides the property from IntelliSense, and
        /// the ignore attributes keep the related entity out of both serializers.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetResult", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CallSheet CallSheet
        {
            get { return _CallSheet; }
            // The setter only replaces the reference. It does not change nCallSheetUID or raise
            // notifications, so assigning a different CallSheet does not alter the key that is
            // saved.
            set { _CallSheet = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_CallSheetResult", Storage = "_RunAtFacility", ThisKey = "nRunAtFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility RunAtFacility
        {
            // Joins nRunAtFacilityUID to Facilities.nFacilityUID. Setting it does not touch
            // nRunAtFacilityUID.
            get { return _RunAtFacility; }
            set { _RunAtFacility = value; }
        }

        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Procedure_CallSheetResult", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Procedure Procedure
        {
            // Joins on nProcedureUID. Setting it does not touch the nProcedureUID column.
            get { return _Procedure; }
            set { _Procedure = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "User_CallSheetResult", Storage = "_Technician", ThisKey = "nTechnicianUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User Technician
        {
            // Joins nTechnicianUID to Users.nUserUID. Setting it does not touch nTechnicianUID.
            get { return _Technician; }
            set { _Technician = value; }
        }
        #endregion
    }
    #endregion

}
