using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    /// <summary>
    /// Licenses
    /// </summary>    
    [System.Data.Services.Common.DataServiceKey("nLicenseUID")]
    [System.Data.Linq.Mapping.Table(Name = "dbo.Licenses")]
    public class License : MetTrackModel
    {

        private decimal _nLicenseUID;

        private string _cApplication;

        private string _cModule;

        private System.Data.Linq.Binary _iLicenseData;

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

        static License()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(License)), typeof(License));
        }

        public License()
        {
            this.nLicenseUID = -1;
        }

        [ScriptIgnore, JsonIgnore]
        public override string TableName => "Licenses";
        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName => "nLicenseUID";
        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey => nLicenseUID;

        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string uid = "";
            db.spl_NextUID("Licenses", "", false, ref uid);
            return Decimal.Parse(uid);
        }

        public static License Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static License Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_Licenses_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<License> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        internal static IQueryable<License> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
                return db.spl_Licenses_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<License> GetList(Expression<Func<License, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        internal static IEnumerable<License> GetList(Expression<Func<License, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.Licenses.Where(predicate).Select(ob => ob).ToList();

            return db.Licenses.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            decimal? nRETURN_VALUE = 0;
            db.spl_Licenses_INSERT(cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nRETURN_VALUE);
            nLicenseUID = nRETURN_VALUE.Value;
            return nRETURN_VALUE.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Licenses_UPDATE(this.nLicenseUID, cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, nImportUID);

            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? RETURN_VALUE = 0;
            db.spl_Licenses_DELETE(this.nLicenseUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref RETURN_VALUE);
            return RETURN_VALUE.Value;
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nLicenseUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nLicenseUID
        {
            get
            {
                return this._nLicenseUID;
            }
            set
            {
                if ((this._nLicenseUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLicenseUID = value;
                    this.SendPropertyChanged("nLicenseUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cApplication", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string cApplication
        {
            get
            {
                return this._cApplication;
            }
            set
            {
                if ((this._cApplication != value))
                {
                    this.SendPropertyChanging();
                    this._cApplication = value;
                    this.SendPropertyChanged("cApplication");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cModule", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cModule
        {
            get
            {
                return this._cModule;
            }
            set
            {
                if ((this._cModule != value))
                {
                    this.SendPropertyChanging();
                    this._cModule = value;
                    this.SendPropertyChanged("cModule");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_iLicenseData", DbType = "VarBinary(MAX) NOT NULL", CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.Data.Linq.Binary iLicenseData
        {
            get
            {
                return this._iLicenseData;
            }
            set
            {
                if ((this._iLicenseData != value))
                {
                    this.SendPropertyChanging();
                    this._iLicenseData = value;
                    this.SendPropertyChanged("iLicenseData");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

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
    }


    public class MetTrackDatabaseView : IHasColumnMappings
    {
        public virtual ViewColumnSource MapToSource(string ColumnName)
        {
            return new ViewColumnSource(this.GetType().GetTableName(), ColumnName);
        }

    }
}
