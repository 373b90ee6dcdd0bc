/*
 * Maps one row of the dbo.Addresses table to an Address object and moves it between the database
 * and the web layer. Static Retrieve, GetList and GetNewUID methods each come in a public form
 * that opens and disposes its own context and an internal form that works on a context the caller
 * supplies. Insert, Update and Delete call UpdateControlFields where they stamp, then pass the
 * column values to procedure calls on the context. Every column property raises change
 * notifications around a real change. GetAddressObject and GetAddress choose one active address
 * for a facility, and ToAddressString turns it into lines of text for an AJAX reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nAddressUID as the entity key and Table binds the class to
    /// dbo.Addresses for LINQ to SQL; both must stay in step with the IsPrimaryKey column below.
    /// </summary>
    [DataServiceKey("nAddressUID")]
    [Table(Name = "dbo.Addresses")]
    public class Address : MetTrackModel
    {
        /// <summary>
        /// Runs once before the type is first used and registers an
        /// AssociatedMetadataTypeTypeDescriptionProvider for Address, so TypeDescriptor lookups on
        /// this type also see attributes supplied through an associated metadata class.
        /// </summary>
        static Address()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Address)), typeof(Address));
        }

        public Address()
        {
            // A new, unsaved object starts with key -1; Insert replaces it with the key handed
            // back by the insert call, and objects read from the database get their stored key
            // instead.
            nAddressUID = -1;
        }

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these three overrides out of both JavaScriptSerializer
        /// and Json.NET output, so serialized addresses carry only column data; TableName and
        /// PrimaryKeyName must match the Table attribute and the key column name.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "Addresses"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nAddressUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                // Exposes the column key through the base-class member, so code working against
                // the base type can read it without knowing the column name.
                return nAddressUID;
            }
        }

        /// <summary>
        /// Backing fields named in each Column attribute's Storage setting; LINQ to SQL reads and
        /// writes these directly when materializing rows, so loading a row does not go through the
        /// setters or raise change notifications.
        /// </summary>
        private decimal _nAddressUID;
        private decimal? _nFacilityUID;
        private string _cType;
        private string _cAddress1;
        private string _cAddress2;
        private string _cAddress3;
        private string _cAddress4;
        private string _cCity;
        private string _cState;
        private string _cZip;
        private string _cCountry;
        private string _cPhone1;
        private string _cPhone2;
        private string _cFax;
        private string _cEmail;
        private string _mNotes;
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
        /// Opens a context just for this call and disposes it on return, delegating to the overload
        /// that takes a context; use the internal overload when the new key must come from a
        /// context already in use.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // newUID is filled through the ref argument by spl_NextUID for the table name
            // "Addresses"; decimal.Parse throws a FormatException if it comes back empty or not
            // numeric, so a failed lookup surfaces as an exception rather than as a key.
            string newUID = "";
            db.spl_NextUID("Addresses", "", false, ref newUID);
            return decimal.Parse(newUID);
        }

        public static Address Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static Address Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault makes an id with no row return null instead of throwing, so callers
            // of either Retrieve overload must check for null.
            return db.spl_Addresses_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Address> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Address> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the call at once and AsQueryable wraps the in-memory list, so the result
            // stays usable after the public overload disposes its context; any further LINQ on it
            // runs in memory, not in SQL. includeInactive is passed on as 1 or 0.
            return db.spl_Addresses_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<Address> GetList(System.Linq.Expressions.Expression<Func<Address, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the parameterless list, this runs the predicate as a LINQ query against the
        /// Addresses table, so the expression must be one LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<Address> GetList(System.Linq.Expressions.Expression<Func<Address, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true, every row matching the predicate is returned, deleted and
            // inactive rows included.
            if (includeInactive)
            {
                var results = db.Addresses.Where(predicate).Select(ob => ob);

                return results.ToList();
            }

            // Otherwise rows are also limited to lDeleted equal to 0 and lActive not equal to 0,
            // so a row with lActive 2 still counts as active; ToList materializes the rows before
            // the public overload disposes the context.
            var results2 = db.Addresses.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);

            return results2.ToList();
        }

        /// <summary>
        /// Calls UpdateControlFields with AddStamp first so the add stamp values passed below are
        /// current, then sends the column values to spl_Addresses_INSERT; nAddressUID itself is not
        /// sent, and the new key comes back through newUID.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            decimal? newUID = 0;
            db.spl_Addresses_INSERT(nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity,
                cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded,
                nAddFacilityUID, nAddUserUID, nImportUID, ref newUID);
            // Storing the returned key on the object lets a following Update or Delete address the
            // new row; newUID.Value throws InvalidOperationException if the call leaves it null.
            nAddressUID = newUID.Value;

            return newUID.Value;
        }

        /// <summary>
        /// Stamps with UpdateStamp before the call so nUpdateFacilityUID and nUpdateUserUID carry
        /// current values; the row is identified by nAddressUID, so the object must already hold a
        /// stored key. Returns true whenever the call does not throw.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Addresses_UPDATE(nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity,
                cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// Passes the key and the update user and facility values already on the object, without
        /// calling UpdateControlFields first, and returns the byte written into rtn by
        /// spl_Addresses_DELETE; rtn.Value throws if the call leaves it null.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? rtn = 0;
            db.spl_Addresses_DELETE(nAddressUID, nUpdateUserUID, nUpdateFacilityUID, ref rtn);
            return rtn.Value;
        }

        

        /// <summary>
        /// The key column is marked UpdateCheck.Never so LINQ to SQL leaves it out of optimistic
        /// concurrency checks; Required flags a missing value during data-annotation validation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddressUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never), global::System.ComponentModel.DataAnnotations.Required]
        public decimal nAddressUID
        {
            get
            {
                return this._nAddressUID;
            }
            set
            {
                // Every column setter follows this pattern: nothing happens when the value is
                // unchanged; otherwise SendPropertyChanging is called before the field changes and
                // SendPropertyChanged with the property name after it, and that name string must
                // match the property for listeners to pair them.
                if ((this._nAddressUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddressUID = value;
                    this.SendPropertyChanged("nAddressUID");
                }
            }
        }
        
        /// <summary>
        /// Nullable facility key: an address may belong to no facility, and both ToAddressString
        /// and the Facility association read this value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="Decimal(18,0)", CanBeNull=true), ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal? nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if ((this._nFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }
        
        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column so validation catches over-long values
        /// before the database does; the same pairing holds for the other 50-character text columns
        /// below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cType", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAddress1", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAddress1
        {
            get
            {
                return this._cAddress1;
            }
            set
            {
                if ((this._cAddress1 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress1 = value;
                    this.SendPropertyChanged("cAddress1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAddress2", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAddress2
        {
            get
            {
                return this._cAddress2;
            }
            set
            {
                if ((this._cAddress2 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress2 = value;
                    this.SendPropertyChanged("cAddress2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAddress3", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAddress3
        {
            get
            {
                return this._cAddress3;
            }
            set
            {
                if ((this._cAddress3 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress3 = value;
                    this.SendPropertyChanged("cAddress3");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAddress4", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAddress4
        {
            get
            {
                return this._cAddress4;
            }
            set
            {
                if ((this._cAddress4 != value))
                {
                    this.SendPropertyChanging();
                    this._cAddress4 = value;
                    this.SendPropertyChanged("cAddress4");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCity", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cCity
        {
            get
            {
                return this._cCity;
            }
            set
            {
                if ((this._cCity != value))
                {
                    this.SendPropertyChanging();
                    this._cCity = value;
                    this.SendPropertyChanged("cCity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cState", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cState
        {
            get
            {
                return this._cState;
            }
            set
            {
                if ((this._cState != value))
                {
                    this.SendPropertyChanging();
                    this._cState = value;
                    this.SendPropertyChanged("cState");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cZip", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cZip
        {
            get
            {
                return this._cZip;
            }
            set
            {
                if ((this._cZip != value))
                {
                    this.SendPropertyChanging();
                    this._cZip = value;
                    this.SendPropertyChanged("cZip");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCountry", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cCountry
        {
            get
            {
                return this._cCountry;
            }
            set
            {
                if ((this._cCountry != value))
                {
                    this.SendPropertyChanging();
                    this._cCountry = value;
                    this.SendPropertyChanged("cCountry");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPhone1", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cPhone1
        {
            get
            {
                return this._cPhone1;
            }
            set
            {
                if ((this._cPhone1 != value))
                {
                    this.SendPropertyChanging();
                    this._cPhone1 = value;
                    this.SendPropertyChanged("cPhone1");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPhone2", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cPhone2
        {
            get
            {
                return this._cPhone2;
            }
            set
            {
                if ((this._cPhone2 != value))
                {
                    this.SendPropertyChanging();
                    this._cPhone2 = value;
                    this.SendPropertyChanged("cPhone2");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFax", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cFax
        {
            get
            {
                return this._cFax;
            }
            set
            {
                if ((this._cFax != value))
                {
                    this.SendPropertyChanging();
                    this._cFax = value;
                    this.SendPropertyChanged("cFax");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEmail", DbType="NVarChar(50)", CanBeNull=true), global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cEmail
        {
            get
            {
                return this._cEmail;
            }
            set
            {
                if ((this._cEmail != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail = value;
                    this.SendPropertyChanged("cEmail");
                }
            }
        }
        
        /// <summary>
        /// mNotes maps to NVarChar(MAX), so unlike the other text columns it carries no
        /// StringLength limit.
        /// </summary>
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
        
        /// <summary>
        /// lActive and lDeleted are int flags overriding base members; GetList with includeInactive
        /// false keeps a row only when lDeleted is 0 and lActive is non-zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        /// lApproved and lAdded are sent unchanged to both the insert and the update calls.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        /// Stamp columns overriding base members; Insert passes only the add facility and add user,
        /// and Update only the update facility and update user, so the time columns here are not
        /// sent by either call.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false), global::System.ComponentModel.DataAnnotations.Required]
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
        /// Nullable, unlike the other time columns, so a row can leave it empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        /// Nullable import key, passed unchanged to both the insert and the update calls.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
        /// Holds the associated Facility; the Association attribute joins the two tables on
        /// nFacilityUID.
        /// </summary>
        private Facility _Facility;
        
        /// <summary>
        /// The plain getter and setter raise no change notifications and do not change
        /// nFacilityUID; ScriptIgnore and JsonIgnore keep the facility out of serialized addresses,
        /// and EditorBrowsable Never hides the member from editor completion lists.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_Address", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true), ScriptIgnore, JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Facility Facility
        {
            get
            {
                return this._Facility;
            }
            set
            {
                this._Facility = value;
            }
        }

        /// <summary>
        /// Picks one address for a facility, or returns null and reports a count. A missing
        /// facility returns null without touching count. A lone active address is returned whatever
        /// its type; with several, a unique address whose cType matches addressType
        /// case-insensitively wins, and if none match, a unique "default" address wins. Example:
        /// types Billing, Shipping and Default with addressType "mailing" fall back to Default; two
        /// Shipping rows with addressType "shipping" give null, because a match exists but is not
        /// unique.
        /// </summary>
        public static Address GetAddressObject(decimal nFacilityUID, ref int count, string addressType = "default")
        {
            Facility facility = Facility.Retrieve(nFacilityUID);
            
            if (facility == null)
            {
                return null;
            }

            // Uses the predicate overload with includeInactive false, so deleted and inactive
            // addresses are never candidates.
            var results = GetList(w => w.nFacilityUID == nFacilityUID).ToList();

            if(results.Count == 1)
            {
                Address oAdd = results.FirstOrDefault();
                if(oAdd != null)
                {
                    return oAdd;
                }
            }

            if(results.Count > 1)
            {
                // Once any address matches the requested type, the "default" fallback is skipped
                // even when the typed match turns out not to be unique.
                if(results.Any(w => w.cType != null && w.cType.ToLower() == addressType.ToLower()))
                {
                    var oTypedAddresses = results.Where(w => w.cType != null && w.cType.ToLower() == addressType.ToLower()).ToList();
                    if(oTypedAddresses.Count == 1)
                    {
                        return oTypedAddresses.FirstOrDefault();
                    }
                }
                else
                {
                    var oDefaultAddresses = results.Where(w => w.cType != null && w.cType.ToLower() == "default").ToList();
                    if(oDefaultAddresses.Count == 1)
                    {
                        return oDefaultAddresses.FirstOrDefault();
                    }
                }
            }

            // Reached when no single address was chosen, so count reports how many candidates
            // there were: 0 when the facility has no active address, or 3 when three addresses
            // left the choice ambiguous.
            count = results.Count;

            return null;
        }

        /// <summary>
        /// Wraps GetAddressObject for an AJAX caller: success carries the formatted address text,
        /// failure carries the candidate count passed through ToEnString. count starts at 0, so a
        /// missing facility and a facility with no active address both report 0.
        /// </summary>
        public static SimpleAjaxResult GetAddress(decimal nFacilityUID, string addressType = "default")
        {
            int count = 0;
            Address oAdd = GetAddressObject(nFacilityUID, ref count, addressType);
            if(oAdd != null)
            {
                return new SimpleAjaxResult(true, oAdd.ToAddressString());
            }

            return new SimpleAjaxResult(false, count.ToEnString());
        }

        /// <summary>
        /// Builds a block of lines, each ending with Environment.NewLine, from the facility name,
        /// the four address lines, a city line and one phone number, skipping null or empty
        /// entries; the facility name is "N/A" when nFacilityUID is null.
        /// </summary>
        public string ToAddressString()
        {
            StringBuilder oAddress = new StringBuilder();
            string sFacilityName = "N/A";
            if (nFacilityUID != null)
            {
                // Looks the facility up with a fresh context on every call, so formatting a list
                // of addresses costs one facility query per address.
                Facility oFac = Facility.Retrieve((decimal)nFacilityUID);
                sFacilityName = oFac.cFacilityName;
            }
            // The city line always contains its literal separators, so it is never empty and is
            // always written: city "City", state "ST", zip "12345" and no country give "City, ST
            // 12345", and a country appends ", " and its name. cPhone2 is used only when cPhone1
            // is null; an empty cPhone1 is chosen and then skipped.
            string[] arrAddress = { sFacilityName,
                                    this.cAddress1,
                                    this.cAddress2,
                                    this.cAddress3,
                                    this.cAddress4,
                                    this.cCity + ", " + this.cState + " " + this.cZip + (!string.IsNullOrEmpty(this.cCountry) ? ", " + this.cCountry : ""),
                                    (this.cPhone1 ?? this.cPhone2)};

            foreach (string str in arrAddress)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    oAddress.Append(str + @Environment.NewLine);
                }
            }

            return oAddress.ToString();
        }
    }
}
