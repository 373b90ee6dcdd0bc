/*
 * Supplies table-level data access for Contact. Everything goes through stored procedures on a
 * NorbetraWebDataContext, except the predicate query, which filters the Contacts table directly.
 * Each public static method opens and disposes its own context and delegates to an internal
 * overload that takes one, so callers can share a context across several steps. Insert and Update
 * stamp the control fields first, and Insert, Update and Delete pass column values to their
 * procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    public partial class Contact
    {
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName
        {
            get
            {
                return "Contacts";
            }
        }

        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nContactUID";
            }
        }

        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return this.nContactUID;
            }
        }

        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        /// <summary>
        /// The procedure returns the next key for Contacts as text through the ref parameter. That
        /// text is parsed as a decimal, and Parse throws if it is not a number.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string aResult = "";
            db.spl_NextUID("Contacts", "", false, ref aResult);
            return decimal.Parse(aResult);
        }

        public static Contact Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        /// <summary>
        /// FirstOrDefault yields null when the procedure returns no row for id.
        /// </summary>
        internal static Contact Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_Contacts_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Contact> GetList(Boolean includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<Contact> GetList(Boolean includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure before the public overload disposes the context.
            // AsQueryable then only wraps the list, so later LINQ on the result runs in memory.
            // includeInactive is sent as 1 or 0.
            return db.spl_Contacts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<Contact> GetList(Expression<Func<Contact, bool>> predicate, Boolean includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<Contact> GetList(Expression<Func<Contact, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.Contacts.Where(predicate) select ob;
                return query.ToList();
            }
            else
            {
                // Without includeInactive, only rows with lDeleted 0 and a nonzero lActive are
                // returned. The predicate and this filter run together as one database query, and
                // ToList finishes it before the context is disposed.
                var query = from ob in db.Contacts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return query.ToList();
            }
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamps first, so nAddFacilityUID and nAddUserUID hold current values when they are
            // passed.
            UpdateControlFields(db, StampType.AddStamp);
            decimal? aResult = 0; // output param
            db.spl_Contacts_INSERT(
                         this.nManagerUID, this.nUserUID, this.cFirstName, this.cMiddleName, this.cLastName
                         , this.cSuffix, this.cDescription, this.cType, this.cPhone1, this.cPhone2, this.cExtension
                         , this.cFax, this.mNotes, this.cEmail1, this.cEmail2, this.cCellPhone, this.lActive
                         , this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref aResult);
            // The key from the output parameter replaces the -1 set by the constructor; Value
            // throws if the procedure left it null.
            this.nContactUID = aResult.Value;
            return aResult.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Contacts_UPDATE(
                         this.nContactUID, this.nManagerUID, this.nUserUID, this.cFirstName, this.cMiddleName
                         , this.cLastName, this.cSuffix, this.cDescription, this.cType, this.cPhone1, this.cPhone2, this.cExtension
                         , this.cFax, this.mNotes, this.cEmail1, this.cEmail2, this.cCellPhone, this.lActive
                         , this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call completes without throwing.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? aResult = 0;
            // Passes the update stamp fields without refreshing them and returns the procedure's
            // byte output.
            db.spl_Contacts_DELETE(this.nContactUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref aResult);
            return aResult.Value;
        }
    }
}
