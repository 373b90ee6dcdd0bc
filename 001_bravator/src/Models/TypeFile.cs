/*
 * Supplies the data-access half of TypeFile: static helpers that open a NorbetraWebDataContext and
 * delegate to an internal overload taking that context, calling stored procedures for new keys,
 * single-row lookup and listing, plus overrides that insert, update and delete the current
 * instance. Public overloads dispose their context before returning, so the internal list
 * overloads materialize results with ToList first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    [System.Data.Services.Common.DataServiceKey("nTypeFileUID")]
    public partial class TypeFile : MetTrackModel
    {
        /// <summary>
        /// Registers a metadata-aware type description provider so TypeDescriptor reports any
        /// annotations attached through an associated metadata type as belonging to TypeFile.
        /// </summary>
        static TypeFile()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(
               new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(TypeFile)),
               typeof(TypeFile));
        }

        public TypeFile()
        {
            // Starts with -1 as the key; Insert replaces it with the value the insert procedure
            // returns.
            this.nTypeFileUID = -1;
        }

        #region Implement Abstract properties & methods
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName { get { return "TypeFiles"; } }
        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName { get { return "nTypeFileUID"; } }
        [ScriptIgnore]
        [JsonIgnore]
        public override Decimal PrimaryKey { get { return this.nTypeFileUID; } }

        public static Decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static Decimal GetNewUID(NorbetraWebDataContext db)
        {
            String nextID = String.Empty;
            // The procedure writes the next key as a string into nextID; Decimal.Parse throws if
            // it comes back null or not numeric.
            db.spl_NextUID("TypeFiles", String.Empty, false, ref nextID);
            return Decimal.Parse(nextID);
        }

        public static TypeFile Retrieve(Decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static TypeFile Retrieve(Decimal id, NorbetraWebDataContext db)
        {
            // Returns null when the procedure yields no row.
            return db.spl_TypeFiles_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<TypeFile> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<TypeFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag goes to the procedure as 1 or 0; AsQueryable wraps an in-memory list, so
            // further query operators run in memory rather than in SQL.
            return
                db.spl_TypeFiles_LIST(includeInactive ? 1 : 0)
                .ToList()
                .AsQueryable<TypeFile>();
        }

        public static IEnumerable<TypeFile> GetList(Expression<Func<TypeFile, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<TypeFile> GetList(Expression<Func<TypeFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true every row matching the predicate is returned; otherwise
            // only rows with lDeleted 0 and a nonzero lActive, a filter LINQ to SQL translates
            // into the same SQL query as the predicate.
            if (includeInactive)
            {
                var aResult = from ob in db.TypeFiles.Where(predicate)
                              select ob;
                return aResult.ToList();
            }
            else
            {
                var aResult = from ob in db.TypeFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                              select ob;
                return aResult.ToList();
            }
        }

        internal override Decimal Insert(NorbetraWebDataContext db)
        {
            // Runs before the procedure call so whatever control fields it sets are the values the
            // procedure receives.
            UpdateControlFields(db, StampType.AddStamp);
            Decimal? result = 0;

            db.spl_TypeFiles_INSERT(this.nTypeUID, 
                this.nFileUID, 
                this.lPrivate, 
                this.lActive, 
                this.lDeleted, 
                this.lApproved, 
                this.lAdded, 
                this.nAddFacilityUID, 
                this.nAddUserUID, 
                this.nImportUID, 
                ref result);

            // The key comes from the procedure's output parameter; result.Value throws
            // InvalidOperationException if the procedure leaves it null.
            this.nTypeFileUID = result.Value;

            return result.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_TypeFiles_UPDATE(this.nTypeFileUID, 
                this.nTypeUID, 
                this.nFileUID, 
                this.lPrivate, 
                this.lActive, 
                this.lDeleted, 
                this.lApproved, 
                this.lAdded, 
                this.nUpdateFacilityUID, 
                this.nUpdateUserUID, 
                this.nImportUID);
            // Always true; a failed call surfaces as an exception instead of false.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;

            // Sends the update user and facility along with the key; the byte output is returned
            // as is, and result.Value throws if the procedure leaves it null.
            db.spl_TypeFiles_DELETE(this.nTypeFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);

            return result.Value;
        }
        #endregion
    }
}
