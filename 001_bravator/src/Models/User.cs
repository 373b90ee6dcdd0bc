/*
 * Maps the dbo.Users table to a LINQ to SQL entity and wraps the stored procedures that read,
 * list, insert, update and delete its rows. Each public static reader opens its own
 * NorbetraWebDataContext and hands it to an internal overload, which callers already holding a
 * context can call directly; results are materialized before that context is disposed. Insert and
 * Update stamp control fields through UpdateControlFields before calling their procedure, and
 * Insert writes the key the database returns back into nUserUID. Property setters raise change
 * notifications around each assignment, Validate rejects a new or changed username already in use
 * before running the base checks, and static helpers build uppercase SHA-1 password hashes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Data.Services.Common;
using System.Data.Linq.Mapping;
using System.Web.Script.Serialization;
using System.Web.Mvc;
using System.ComponentModel;
using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Models
{
    [MetadataType(typeof(User_Metadata))]
    [DataServiceKey(new[] { "nUserUID" })]
    [Table(Name = "dbo.Users")]
    public partial class User : MetTrackModel
    {
        // Backing fields for the mapped columns; each is named in the Storage of a Column
        // attribute, so LINQ to SQL writes these fields directly when it loads a row instead of
        // going through the property setters.
        private decimal _nUserUID;
        private Nullable<decimal> _nManagerUID;
        private string _cFirstName;
        private string _cLastName;
        private string _cInitials;
        private string _cEmail1;
        private string _cEmail2;
        private string _cPhone1;
        private string _cPhone2;
        private string _cUsername;
        private string _cPassword;
        private string _cEmployeeNumber;
        private string _cTechStampNumber;
        private string _cPayGrade;
        private Nullable<System.DateTime> _tLastLogin;
        private int _lInspectionRate;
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
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<decimal> _nImportUID;
        // Storage for the Manager association, named in its Association attribute.
        private User _Manager;
        // Runs once, before the first use of User, and registers a provider so
        // TypeDescriptor-based consumers also see the validation attributes declared on
        // User_Metadata, the MetadataType given on the class.
        static User()
        {
            TypeDescriptor
                .AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(User)), typeof(User));
        }
        // A new instance starts with key -1, which marks it as not yet saved; Validate only loads
        // a stored row for ids above zero, and Insert replaces this value with the key the
        // database hands back.
        public User()
        {
            nUserUID = new decimal(-1);
        }

        // The table and key names below are kept out of Json.NET and JavaScriptSerializer output
        // by the two ignore attributes, so serialized users carry only their data.
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "Users";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nUserUID";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nUserUID;
            }
        }

        // Opens and disposes a context just for this call; use the overload that takes a context
        // to draw the key inside an existing unit of work.
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string nextUID = "";
            // The procedure returns the next key through the ref string, which starts empty;
            // decimal.Parse then throws FormatException if the returned text is not a number.
            db.spl_NextUID("Users", "", false, ref nextUID);
            return decimal.Parse(nextUID);
        }
        // Public wrapper that owns its own context; Retrieve(id, db) does the work.
        public static User Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }
        internal static User Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault gives null when the procedure returns no row for the id, so callers
            // must check the result.
            return db.spl_Users_RETRIEVE(id).FirstOrDefault();
        }

        // The list is already fully read before the using block disposes the context, so the
        // returned IQueryable can be enumerated afterwards.
        public static IQueryable<User> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }
        internal static IQueryable<User> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag is passed to the procedure as 1 or 0. ToList runs the procedure right away;
            // AsQueryable only wraps that in-memory list, so any further Where runs in memory, not
            // in SQL.
            return db.spl_Users_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        // Public wrapper for the predicate overload; the results are copied into a list before its
        // context is disposed.
        public static IEnumerable<User> GetList(System.Linq.Expressions.Expression<Func<User, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        // Unlike the parameterless list, this queries the Users table directly, so the predicate
        // must be something LINQ to SQL can translate into SQL.
        internal static IEnumerable<User> GetList(System.Linq.Expressions.Expression<Func<User, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, every row matching the predicate comes back; otherwise
            // only rows with lDeleted equal to 0 and lActive not 0 are kept, so a deleted row is
            // hidden even when it is flagged active.
            if (includeInactive)
                return (from ob in db.Users.Where(predicate) select ob).ToList();
            else
                return (from ob in db.Users.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
        }

        // Inserts the user through the insert procedure and returns the new key. The key is not
        // sent in; it comes back through the ref argument.
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping runs before the procedure call, so anything it sets on the add fields is
            // already in place when nAddFacilityUID and nAddUserUID are read into the arguments.
            UpdateControlFields(db, StampType.AddStamp);
            // Seeded with 0 and overwritten by the procedure; if the procedure leaves it null, the
            // .Value reads below throw InvalidOperationException.
            Nullable<decimal> tempo = new decimal(0);
            db.spl_Users_INSERT(nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref tempo);
            // Storing the returned key on the instance lets a later Update or Delete on this same
            // object address the new row.
            nUserUID = tempo.Value;
            return tempo.Value;
        }

        // Writes every column by key through the update procedure, sending the update user and
        // facility rather than the add ones. It returns true whenever the call does not throw;
        // failures surface only as exceptions.
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Users_UPDATE(nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        // Removes the row by key through the delete procedure, passing the update user and
        // facility. The procedure's byte result is returned as is; it is 0 if the procedure leaves
        // the seed value unchanged.
        internal override byte Delete(NorbetraWebDataContext db)
        {
            Nullable<byte> ok = 0;
            db.spl_Users_DELETE(nUserUID, nUpdateUserUID, nUpdateFacilityUID, ref ok);
            return ok.Value;
        }

        // Primary key. UpdateCheck.Never keeps it out of LINQ to SQL's optimistic concurrency
        // comparison.
        [Column(Storage = "_nUserUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nUserUID
        {
            get
            {
                return this._nUserUID;
            }
            set
            {
                // Setters in this class follow one pattern: nothing happens when the value is
                // unchanged; otherwise SendPropertyChanging fires before the field changes and
                // SendPropertyChanged after, with the property name, so change tracking sees the
                // old value first.
                if ((this._nUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUserUID = value;
                    this.SendPropertyChanged("nUserUID");
                }
            }
        }

        // Optional key of another user, the same table referenced through nUserUID; the Manager
        // association below joins on it.
        [Column(Storage = "_nManagerUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public Nullable<decimal> nManagerUID
        {
            get
            {
                return this._nManagerUID;
            }
            set
            {
                if ((this._nManagerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManagerUID = value;
                    this.SendPropertyChanged("nManagerUID");
                }
            }
        }

        [Column(Storage = "_cFirstName", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cFirstName
        {
            get
            {
                return this._cFirstName;
            }
            set
            {
                if ((this._cFirstName != value))
                {
                    this.SendPropertyChanging();
                    this._cFirstName = value;
                    this.SendPropertyChanged("cFirstName");
                }
            }
        }

        [Column(Storage = "_cLastName", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cLastName
        {
            get
            {
                return this._cLastName;
            }
            set
            {
                if ((this._cLastName != value))
                {
                    this.SendPropertyChanging();
                    this._cLastName = value;
                    this.SendPropertyChanged("cLastName");
                }
            }
        }

        [Column(Storage = "_cInitials", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cInitials
        {
            get
            {
                return this._cInitials;
            }
            set
            {
                if ((this._cInitials != value))
                {
                    this.SendPropertyChanging();
                    this._cInitials = value;
                    this.SendPropertyChanged("cInitials");
                }
            }
        }

        [Column(Storage = "_cEmail1", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cEmail1
        {
            get
            {
                return this._cEmail1;
            }
            set
            {
                if ((this._cEmail1 != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail1 = value;
                    this.SendPropertyChanged("cEmail1");
                }
            }
        }

        [Column(Storage = "_cEmail2", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cEmail2
        {
            get
            {
                return this._cEmail2;
            }
            set
            {
                if ((this._cEmail2 != value))
                {
                    this.SendPropertyChanging();
                    this._cEmail2 = value;
                    this.SendPropertyChanged("cEmail2");
                }
            }
        }

        [Column(Storage = "_cPhone1", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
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

        [Column(Storage = "_cPhone2", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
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

        // Required with AllowEmptyStrings lets an empty username pass attribute validation while
        // null fails, matching the NOT NULL column.
        [Column(Storage = "_cUsername", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public string cUsername
        {
            get
            {
                return this._cUsername;
            }
            set
            {
                if ((this._cUsername != value))
                {
                    this.SendPropertyChanging();
                    this._cUsername = value;
                    this.SendPropertyChanged("cUsername");
                }
            }
        }

        // Stored in the same NOT NULL, 100-character column whether it holds a hash or anything
        // else; a 40-character digest from HashPassword fits.
        [Column(Storage = "_cPassword", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public string cPassword
        {
            get
            {
                return this._cPassword;
            }
            set
            {
                if ((this._cPassword != value))
                {
                    this.SendPropertyChanging();
                    this._cPassword = value;
                    this.SendPropertyChanged("cPassword");
                }
            }
        }

        [Column(Storage = "_cEmployeeNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cEmployeeNumber
        {
            get
            {
                return this._cEmployeeNumber;
            }
            set
            {
                if ((this._cEmployeeNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cEmployeeNumber = value;
                    this.SendPropertyChanged("cEmployeeNumber");
                }
            }
        }

        [Column(Storage = "_cTechStampNumber", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTechStampNumber
        {
            get
            {
                return this._cTechStampNumber;
            }
            set
            {
                if ((this._cTechStampNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cTechStampNumber = value;
                    this.SendPropertyChanged("cTechStampNumber");
                }
            }
        }

        [Column(Storage = "_cPayGrade", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPayGrade
        {
            get
            {
                return this._cPayGrade;
            }
            set
            {
                if ((this._cPayGrade != value))
                {
                    this.SendPropertyChanging();
                    this._cPayGrade = value;
                    this.SendPropertyChanged("cPayGrade");
                }
            }
        }

        [Column(Storage = "_tLastLogin", DbType = "DateTime", CanBeNull = true)]
        public Nullable<System.DateTime> tLastLogin
        {
            get
            {
                return this._tLastLogin;
            }
            set
            {
                if ((this._tLastLogin != value))
                {
                    this.SendPropertyChanging();
                    this._tLastLogin = value;
                    this.SendPropertyChanged("tLastLogin");
                }
            }
        }

        // An int column with no null allowed; [Required] on a non-nullable int is met by any
        // value, including 0.
        [Column(Storage = "_lInspectionRate", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lInspectionRate
        {
            get
            {
                return this._lInspectionRate;
            }
            set
            {
                if ((this._lInspectionRate != value))
                {
                    this.SendPropertyChanging();
                    this._lInspectionRate = value;
                    this.SendPropertyChanged("lInspectionRate");
                }
            }
        }

        // lActive and lDeleted are the two flags GetList tests when inactive rows are excluded:
        // the row must have lDeleted 0 and lActive non-zero.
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

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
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

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID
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

        // Self-referencing link to the managing user, kept out of JSON and script serialization
        // and hidden from IntelliSense.
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "User_User", Storage = "_Manager", ThisKey = "nManagerUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        public User Manager
        {
            get
            {
                return this._Manager;
            }
            // Unlike the column properties, this setter raises no change notifications and does
            // not touch nManagerUID, so Insert and Update, which send nManagerUID, see no change
            // from assigning Manager alone.
            set
            {
                this._Manager = value;
            }
        }

        // Builds a semicolon-terminated list of SHA-1 digests of the password, one per fixed or
        // configured suffix; userUID takes no part in the result.
        public static string LegacyHashPassword(string plaintextPassword, decimal userUID)
        {
            var df = new StringBuilder();
            // Three fixed suffixes are hashed in this order, each digest followed by a semicolon,
            // so the string begins with three 40-character digests.
            df.Append(GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__1`1[System.Char]") + ";");
            df.Append(GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__a0`1[System.Char]") + ";");
            df.Append(GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>d__74`1[System.Char]") + ";");
            // The key is looked up in AllKeys first, so without a hashGenValues setting the result
            // is just the three fixed digests. With a setting of "a;b" it gains two more, for five
            // digests in all.
            if (System.Web.Configuration.WebConfigurationManager.AppSettings.AllKeys.Contains("hashGenValues"))
            {
                var hashgenvalues = System.Web.Configuration.WebConfigurationManager.AppSettings["hashGenValues"];
                var hashgenArray = hashgenvalues.Split(';');
                // Each configured entry is placed between the same prefix and trailing text as the
                // fixed suffixes before hashing.
                foreach (var hgv in hashgenArray)
                    df.Append(GenerateSha1PasswordHash(plaintextPassword + "System.Linq.Enumerable+<ReverseIterator>" + hgv + "[System.Char]") + ";");
            }
            return df.ToString();
        }

        // Salts the password with the user's key written in hex and reversed, then hashes the
        // joined string, so one password gives different hashes for different users.
        public static string HashPassword(string plaintextPassword, decimal userUID)
        {
            // Convert.ToInt64 rounds the decimal key, and "X8" gives at least eight uppercase hex
            // digits: 255 becomes "000000FF". Negative keys give sixteen digits, so the -1 set by
            // the constructor yields "FFFFFFFFFFFFFFFF" and a hash unlike the one made once the
            // real key is known.
            var userNumericSalt = Convert.ToInt64(userUID).ToString("X8").ToCharArray();
            // Reversing "000000FF" gives "FF000000", which is appended to the password; "abc" is
            // hashed as "abcFF000000".
            Array.Reverse(userNumericSalt);
            var userUIDSalt = new string(userNumericSalt);
            var valueToEncrypt = plaintextPassword + userUIDSalt;
            return GenerateSha1PasswordHash(valueToEncrypt);
        }

        // Shared digest routine for both hashing schemes; the UTF-8 bytes of the input go through
        // SHA-1, and the hex text of the result is returned.
        private static string GenerateSha1PasswordHash(string valueToEncrypt)
        {
            var hasher = System.Security.Cryptography.SHA1.Create();
            // UTF-8 encoding means non-ASCII characters in a password change the bytes hashed, and
            // so the digest.
            var hashBytes = hasher.ComputeHash(Encoding.UTF8.GetBytes(valueToEncrypt));
            var hash = new StringBuilder(hashBytes.Length * 2);
            // Each byte becomes two lowercase hex digits with a leading zero, so 0x0A gives "0a";
            // SHA-1's 20 bytes always give 40 characters.
            foreach (var b in hashBytes)
                hash.AppendFormat("{0:x2}", b);
            // Uppercasing turns "0a" into "0A", so every digest this class builds is uppercase and
            // compares equal only to uppercase stored text.
            return hash.ToString().ToUpper();
        }

        // Joins first and last name with one space; a null part adds nothing, so a missing last
        // name gives "Ann " with a trailing space.
        public string FullName
        {
            get
            {
                return cFirstName + " " + cLastName;
            }
        }

        // Adds model errors for a posted user form. It reads the posted id and username from the
        // model state, loads the stored user when editing, and checks the username against other
        // users before the base checks run.
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            decimal _editId = new decimal(0);
            // When "id" is missing or not a number, _editId stays 0 (TryParse writes 0 on
            // failure), so the form is treated as a new user.
            if (state.ContainsKey("id"))
                decimal.TryParse(state["id"].Value.AttemptedValue, out _editId);

            // Only a positive id loads the stored row, through the caller's context; otherwise a
            // blank User is used for comparison.
            User ari = (_editId > 0 ? Retrieve(_editId, db) : new User());
            // A new user (id 0) always counts as a changed username. On edit it counts only when
            // the posted name differs ignoring case, so changing "Ann" to "ann" skips the
            // uniqueness check.
            var usernameChanged = _editId == 0 || (state.ContainsKey("cUsername") && state["cUsername"].Value.AttemptedValue.ToLower() != ari.cUsername.ToLower());

            if (usernameChanged)
            {
                // The procedure list, read with includeInactive off, is filtered in memory,
                // ignoring case, for non-deleted rows with this name; the instance's own key is
                // excluded so a row does not clash with itself. A match adds an error under
                // cUsername.
                var username = state["cUsername"].Value.AttemptedValue;
                // check for uniqueness of username
                if (GetList(false, db).Where(w => w.cUsername.ToLower() == username.ToLower() && w.lDeleted == 0 && w.nUserUID != this.nUserUID).FirstOrDefault() != null)
                    state.AddModelError("cUsername", L.__("USER_EXISTS_ERROR"));
            }

            // Base validation runs in every case, so its errors are added alongside any username
            // error.
            base.Validate(state);
        }

    }

}
