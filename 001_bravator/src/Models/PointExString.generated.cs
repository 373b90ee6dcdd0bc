/*
 * Maps one row of the dbo.PointExStrings table to an object. The row is keyed by nPointExStringUID
 * and tied to a Point row through nPointUID, and it carries sixty free-text columns plus status
 * and audit columns. Each mapped property setter compares the new value with its backing field
 * and, only when they differ, calls SendPropertyChanging before storing it and SendPropertyChanged
 * with the property name after. Each public static method opens and disposes its own
 * NorbetraWebDataContext and forwards to an internal overload that takes a caller's context, so
 * several calls can share one context. Insert, Update and Delete each call a matching stored
 * procedure, and Insert writes the generated key back into the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
namespace bravator.Models
{
    /// <summary>
    /// Marks nPointExStringUID as the entity key for WCF Data Services and maps the class to
    /// dbo.PointExStrings for LINQ to SQL. Both must stay in step with the primary key column
    /// mapping below, with TableName and with PrimaryKeyName.
    /// </summary>
    [System.Data.Services.Common.DataServiceKeyAttribute("nPointExStringUID")]
    [Table(Name = "dbo.PointExStrings")]
	public class PointExString : MetTrackModel
	{
		#region Member Variables
		
		/// <summary>
		/// Backing field for the primary key. The constructor sets it to -1, and Insert replaces it
		/// with the id the insert procedure returns.
		/// </summary>
		private decimal _nPointExStringUID;
		/// <summary>
		/// Key of the owning Point row. The Point association below joins on this value through its
		/// ThisKey.
		/// </summary>
		private decimal _nPointUID;
		/// <summary>
		/// First of sixty backing fields for the cField001 to cField060 columns. The mappings make
		/// every one a nullable string of at most 255 characters.
		/// </summary>
		private string _cField001;
		private string _cField002;
		private string _cField003;
		private string _cField004;
		private string _cField005;
		private string _cField006;
		private string _cField007;
		private string _cField008;
		private string _cField009;
		private string _cField010;
		private string _cField011;
		private string _cField012;
		private string _cField013;
		private string _cField014;
		private string _cField015;
		private string _cField016;
		private string _cField017;
		private string _cField018;
		private string _cField019;
		private string _cField020;
		private string _cField021;
		private string _cField022;
		private string _cField023;
		private string _cField024;
		private string _cField025;
		private string _cField026;
		private string _cField027;
		private string _cField028;
		private string _cField029;
		private string _cField030;
		private string _cField031;
		private string _cField032;
		private string _cField033;
		private string _cField034;
		private string _cField035;
		private string _cField036;
		private string _cField037;
		private string _cField038;
		private string _cField039;
		private string _cField040;
		private string _cField041;
		private string _cField042;
		private string _cField043;
		private string _cField044;
		private string _cField045;
		private string _cField046;
		private string _cField047;
		private string _cField048;
		private string _cField049;
		private string _cField050;
		private string _cField051;
		private string _cField052;
		private string _cField053;
		private string _cField054;
		private string _cField055;
		private string _cField056;
		private string _cField057;
		private string _cField058;
		private string _cField059;
		private string _cField060;
		/// <summary>
		/// Int flag columns. The predicate form of GetList treats a row as current only when
		/// lDeleted is 0 and lActive is non-zero, so any non-zero lActive, not just 1, counts as
		/// active there.
		/// </summary>
		private int _lActive;
		private int _lDeleted;
		private int _lApproved;
		private int _lAdded;
		/// <summary>
		/// Add and update audit columns. Insert sends only the add ids and Update sends only the
		/// update ids. Neither procedure call is given tAddTime, tUpdateTime or tMobileTime.
		/// </summary>
		private decimal _nAddFacilityUID;
		private decimal _nAddUserUID;
		private DateTime _tAddTime;
		private decimal _nUpdateFacilityUID;
		private decimal _nUpdateUserUID;
		private DateTime _tUpdateTime;
		private DateTime _tMobileTime;
		/// <summary>
		/// The only nullable time. Its setter compares with lifted equality, so two nulls count as
		/// equal and assigning null to null raises nothing.
		/// </summary>
		private DateTime? _tSystemUpdateTime;
		/// <summary>
		/// Optional import id. It is passed unchanged to both the insert and update procedures and
		/// may be null in either.
		/// </summary>
		private decimal? _nImportUID;

        /// <summary>
        /// Storage for the LINQ to SQL association to Point. Nothing in this class loads it or
        /// keeps it in step with nPointUID.
        /// </summary>
        private Point _Point;

		#endregion

		#region Properties
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// CanBeNull false matches the NOT NULL column.
		/// </summary>
		[Required]
[Column(Storage = "_nPointExStringUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nPointExStringUID
		{
			get { return this._nPointExStringUID; }
			set
			{
				// Equality guard: assigning the value already stored raises neither notification.
				// The constructor's -1 differs from the field's default 0, so it does raise both.
				if (this._nPointExStringUID != value)
				{
                    // The order is notify, write, notify. SendPropertyChanging runs while the old
                    // key is still stored, and SendPropertyChanged runs once the new one is in
                    // place.
                    this.SendPropertyChanging();
					this._nPointExStringUID = value;
					this.SendPropertyChanged("nPointExStringUID");
				}
			}
		}
        /// <summary>
        /// ForeignKey names the Point entity, the Points table and the nPointUID column. This
        /// setter changes only the key and leaves any cached Point object as it was.
        /// </summary>
        [Required]
[ForeignKey("Point", "Points", "nPointUID")]
[Column(Storage = "_nPointUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nPointUID
		{
			get { return this._nPointUID; }
			set
			{
				if (this._nPointUID != value)
				{
                    this.SendPropertyChanging();
					this._nPointUID = value;
					this.SendPropertyChanged("nPointUID");
				}
			}
		}
        /// <summary>
        /// Each cField property has the same shape: StringLength(255) for validation, matching the
        /// NVarChar(255) column, a nullable mapping, and the guarded two-step notification in the
        /// setter.
        /// </summary>
        [StringLength(255)]
[Column(Storage = "_cField001", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField001
		{
			get { return this._cField001; }
			set
			{
				// String != compares contents, not references, so assigning an equal string built
				// elsewhere raises no notification. Null to null is also no change, while null to
				// any string, or the reverse, is one.
				if (this._cField001 != value)
				{
                    this.SendPropertyChanging();
					this._cField001 = value;
					this.SendPropertyChanged("cField001");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField002", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField002
		{
			get { return this._cField002; }
			set
			{
				if (this._cField002 != value)
				{
                    this.SendPropertyChanging();
					this._cField002 = value;
					this.SendPropertyChanged("cField002");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField003", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField003
		{
			get { return this._cField003; }
			set
			{
				if (this._cField003 != value)
				{
                    this.SendPropertyChanging();
					this._cField003 = value;
					this.SendPropertyChanged("cField003");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField004", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField004
		{
			get { return this._cField004; }
			set
			{
				if (this._cField004 != value)
				{
                    this.SendPropertyChanging();
					this._cField004 = value;
					this.SendPropertyChanged("cField004");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField005", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField005
		{
			get { return this._cField005; }
			set
			{
				if (this._cField005 != value)
				{
                    this.SendPropertyChanging();
					this._cField005 = value;
					this.SendPropertyChanged("cField005");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField006", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField006
		{
			get { return this._cField006; }
			set
			{
				if (this._cField006 != value)
				{
                    this.SendPropertyChanging();
					this._cField006 = value;
					this.SendPropertyChanged("cField006");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField007", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField007
		{
			get { return this._cField007; }
			set
			{
				if (this._cField007 != value)
				{
                    this.SendPropertyChanging();
					this._cField007 = value;
					this.SendPropertyChanged("cField007");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField008", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField008
		{
			get { return this._cField008; }
			set
			{
				if (this._cField008 != value)
				{
                    this.SendPropertyChanging();
					this._cField008 = value;
					this.SendPropertyChanged("cField008");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField009", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField009
		{
			get { return this._cField009; }
			set
			{
				if (this._cField009 != value)
				{
                    this.SendPropertyChanging();
					this._cField009 = value;
					this.SendPropertyChanged("cField009");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField010", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField010
		{
			get { return this._cField010; }
			set
			{
				if (this._cField010 != value)
				{
                    this.SendPropertyChanging();
					this._cField010 = value;
					this.SendPropertyChanged("cField010");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField011", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField011
		{
			get { return this._cField011; }
			set
			{
				if (this._cField011 != value)
				{
                    this.SendPropertyChanging();
					this._cField011 = value;
					this.SendPropertyChanged("cField011");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField012", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField012
		{
			get { return this._cField012; }
			set
			{
				if (this._cField012 != value)
				{
                    this.SendPropertyChanging();
					this._cField012 = value;
					this.SendPropertyChanged("cField012");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField013", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField013
		{
			get { return this._cField013; }
			set
			{
				if (this._cField013 != value)
				{
                    this.SendPropertyChanging();
					this._cField013 = value;
					this.SendPropertyChanged("cField013");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField014", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField014
		{
			get { return this._cField014; }
			set
			{
				if (this._cField014 != value)
				{
                    this.SendPropertyChanging();
					this._cField014 = value;
					this.SendPropertyChanged("cField014");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField015", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField015
		{
			get { return this._cField015; }
			set
			{
				if (this._cField015 != value)
				{
                    this.SendPropertyChanging();
					this._cField015 = value;
					this.SendPropertyChanged("cField015");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField016", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField016
		{
			get { return this._cField016; }
			set
			{
				if (this._cField016 != value)
				{
                    this.SendPropertyChanging();
					this._cField016 = value;
					this.SendPropertyChanged("cField016");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField017", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField017
		{
			get { return this._cField017; }
			set
			{
				if (this._cField017 != value)
				{
                    this.SendPropertyChanging();
					this._cField017 = value;
					this.SendPropertyChanged("cField017");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField018", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField018
		{
			get { return this._cField018; }
			set
			{
				if (this._cField018 != value)
				{
                    this.SendPropertyChanging();
					this._cField018 = value;
					this.SendPropertyChanged("cField018");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField019", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField019
		{
			get { return this._cField019; }
			set
			{
				if (this._cField019 != value)
				{
                    this.SendPropertyChanging();
					this._cField019 = value;
					this.SendPropertyChanged("cField019");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField020", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField020
		{
			get { return this._cField020; }
			set
			{
				if (this._cField020 != value)
				{
                    this.SendPropertyChanging();
					this._cField020 = value;
					this.SendPropertyChanged("cField020");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField021", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField021
		{
			get { return this._cField021; }
			set
			{
				if (this._cField021 != value)
				{
                    this.SendPropertyChanging();
					this._cField021 = value;
					this.SendPropertyChanged("cField021");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField022", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField022
		{
			get { return this._cField022; }
			set
			{
				if (this._cField022 != value)
				{
                    this.SendPropertyChanging();
					this._cField022 = value;
					this.SendPropertyChanged("cField022");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField023", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField023
		{
			get { return this._cField023; }
			set
			{
				if (this._cField023 != value)
				{
                    this.SendPropertyChanging();
					this._cField023 = value;
					this.SendPropertyChanged("cField023");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField024", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField024
		{
			get { return this._cField024; }
			set
			{
				if (this._cField024 != value)
				{
                    this.SendPropertyChanging();
					this._cField024 = value;
					this.SendPropertyChanged("cField024");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField025", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField025
		{
			get { return this._cField025; }
			set
			{
				if (this._cField025 != value)
				{
                    this.SendPropertyChanging();
					this._cField025 = value;
					this.SendPropertyChanged("cField025");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField026", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField026
		{
			get { return this._cField026; }
			set
			{
				if (this._cField026 != value)
				{
                    this.SendPropertyChanging();
					this._cField026 = value;
					this.SendPropertyChanged("cField026");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField027", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField027
		{
			get { return this._cField027; }
			set
			{
				if (this._cField027 != value)
				{
                    this.SendPropertyChanging();
					this._cField027 = value;
					this.SendPropertyChanged("cField027");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField028", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField028
		{
			get { return this._cField028; }
			set
			{
				if (this._cField028 != value)
				{
                    this.SendPropertyChanging();
					this._cField028 = value;
					this.SendPropertyChanged("cField028");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField029", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField029
		{
			get { return this._cField029; }
			set
			{
				if (this._cField029 != value)
				{
                    this.SendPropertyChanging();
					this._cField029 = value;
					this.SendPropertyChanged("cField029");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField030", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField030
		{
			get { return this._cField030; }
			set
			{
				if (this._cField030 != value)
				{
                    this.SendPropertyChanging();
					this._cField030 = value;
					this.SendPropertyChanged("cField030");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField031", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField031
		{
			get { return this._cField031; }
			set
			{
				if (this._cField031 != value)
				{
                    this.SendPropertyChanging();
					this._cField031 = value;
					this.SendPropertyChanged("cField031");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField032", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField032
		{
			get { return this._cField032; }
			set
			{
				if (this._cField032 != value)
				{
                    this.SendPropertyChanging();
					this._cField032 = value;
					this.SendPropertyChanged("cField032");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField033", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField033
		{
			get { return this._cField033; }
			set
			{
				if (this._cField033 != value)
				{
                    this.SendPropertyChanging();
					this._cField033 = value;
					this.SendPropertyChanged("cField033");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField034", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField034
		{
			get { return this._cField034; }
			set
			{
				if (this._cField034 != value)
				{
                    this.SendPropertyChanging();
					this._cField034 = value;
					this.SendPropertyChanged("cField034");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField035", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField035
		{
			get { return this._cField035; }
			set
			{
				if (this._cField035 != value)
				{
                    this.SendPropertyChanging();
					this._cField035 = value;
					this.SendPropertyChanged("cField035");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField036", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField036
		{
			get { return this._cField036; }
			set
			{
				if (this._cField036 != value)
				{
                    this.SendPropertyChanging();
					this._cField036 = value;
					this.SendPropertyChanged("cField036");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField037", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField037
		{
			get { return this._cField037; }
			set
			{
				if (this._cField037 != value)
				{
                    this.SendPropertyChanging();
					this._cField037 = value;
					this.SendPropertyChanged("cField037");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField038", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField038
		{
			get { return this._cField038; }
			set
			{
				if (this._cField038 != value)
				{
                    this.SendPropertyChanging();
					this._cField038 = value;
					this.SendPropertyChanged("cField038");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField039", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField039
		{
			get { return this._cField039; }
			set
			{
				if (this._cField039 != value)
				{
                    this.SendPropertyChanging();
					this._cField039 = value;
					this.SendPropertyChanged("cField039");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField040", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField040
		{
			get { return this._cField040; }
			set
			{
				if (this._cField040 != value)
				{
                    this.SendPropertyChanging();
					this._cField040 = value;
					this.SendPropertyChanged("cField040");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField041", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField041
		{
			get { return this._cField041; }
			set
			{
				if (this._cField041 != value)
				{
                    this.SendPropertyChanging();
					this._cField041 = value;
					this.SendPropertyChanged("cField041");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField042", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField042
		{
			get { return this._cField042; }
			set
			{
				if (this._cField042 != value)
				{
                    this.SendPropertyChanging();
					this._cField042 = value;
					this.SendPropertyChanged("cField042");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField043", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField043
		{
			get { return this._cField043; }
			set
			{
				if (this._cField043 != value)
				{
                    this.SendPropertyChanging();
					this._cField043 = value;
					this.SendPropertyChanged("cField043");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField044", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField044
		{
			get { return this._cField044; }
			set
			{
				if (this._cField044 != value)
				{
                    this.SendPropertyChanging();
					this._cField044 = value;
					this.SendPropertyChanged("cField044");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField045", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField045
		{
			get { return this._cField045; }
			set
			{
				if (this._cField045 != value)
				{
                    this.SendPropertyChanging();
					this._cField045 = value;
					this.SendPropertyChanged("cField045");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField046", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField046
		{
			get { return this._cField046; }
			set
			{
				if (this._cField046 != value)
				{
                    this.SendPropertyChanging();
					this._cField046 = value;
					this.SendPropertyChanged("cField046");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField047", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField047
		{
			get { return this._cField047; }
			set
			{
				if (this._cField047 != value)
				{
                    this.SendPropertyChanging();
					this._cField047 = value;
					this.SendPropertyChanged("cField047");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField048", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField048
		{
			get { return this._cField048; }
			set
			{
				if (this._cField048 != value)
				{
                    this.SendPropertyChanging();
					this._cField048 = value;
					this.SendPropertyChanged("cField048");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField049", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField049
		{
			get { return this._cField049; }
			set
			{
				if (this._cField049 != value)
				{
                    this.SendPropertyChanging();
					this._cField049 = value;
					this.SendPropertyChanged("cField049");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField050", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField050
		{
			get { return this._cField050; }
			set
			{
				if (this._cField050 != value)
				{
                    this.SendPropertyChanging();
					this._cField050 = value;
					this.SendPropertyChanged("cField050");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField051", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField051
		{
			get { return this._cField051; }
			set
			{
				if (this._cField051 != value)
				{
                    this.SendPropertyChanging();
					this._cField051 = value;
					this.SendPropertyChanged("cField051");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField052", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField052
		{
			get { return this._cField052; }
			set
			{
				if (this._cField052 != value)
				{
                    this.SendPropertyChanging();
					this._cField052 = value;
					this.SendPropertyChanged("cField052");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField053", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField053
		{
			get { return this._cField053; }
			set
			{
				if (this._cField053 != value)
				{
                    this.SendPropertyChanging();
					this._cField053 = value;
					this.SendPropertyChanged("cField053");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField054", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField054
		{
			get { return this._cField054; }
			set
			{
				if (this._cField054 != value)
				{
                    this.SendPropertyChanging();
					this._cField054 = value;
					this.SendPropertyChanged("cField054");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField055", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField055
		{
			get { return this._cField055; }
			set
			{
				if (this._cField055 != value)
				{
                    this.SendPropertyChanging();
					this._cField055 = value;
					this.SendPropertyChanged("cField055");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField056", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField056
		{
			get { return this._cField056; }
			set
			{
				if (this._cField056 != value)
				{
                    this.SendPropertyChanging();
					this._cField056 = value;
					this.SendPropertyChanged("cField056");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField057", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField057
		{
			get { return this._cField057; }
			set
			{
				if (this._cField057 != value)
				{
                    this.SendPropertyChanging();
					this._cField057 = value;
					this.SendPropertyChanged("cField057");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField058", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField058
		{
			get { return this._cField058; }
			set
			{
				if (this._cField058 != value)
				{
                    this.SendPropertyChanging();
					this._cField058 = value;
					this.SendPropertyChanged("cField058");
				}
			}
		}
        [StringLength(255)]
[Column(Storage = "_cField059", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField059
		{
			get { return this._cField059; }
			set
			{
				if (this._cField059 != value)
				{
                    this.SendPropertyChanging();
					this._cField059 = value;
					this.SendPropertyChanged("cField059");
				}
			}
		}
        /// <summary>
        /// Last of the sixty text columns. Insert and Update pass the fields positionally in
        /// numeric order, so adding, removing or reordering a column means changing the field, the
        /// property and both procedure calls together.
        /// </summary>
        [StringLength(255)]
[Column(Storage = "_cField060", DbType = "NVarChar(255)", CanBeNull = true)]
        public string cField060
		{
			get { return this._cField060; }
			set
			{
				if (this._cField060 != value)
				{
                    this.SendPropertyChanging();
					this._cField060 = value;
					this.SendPropertyChanged("cField060");
				}
			}
		}
        /// <summary>
        /// This and the control properties after it override members of MetTrackModel, so code
        /// holding the base type reads and writes these same backing fields.
        /// </summary>
        [Required]
[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
		{
			get { return this._lActive; }
			set
			{
				if (this._lActive != value)
				{
                    this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
        /// <summary>
        /// Works with lActive in the filtered GetList. For example, lActive 1 with lDeleted 0 is
        /// listed, while lActive 1 with lDeleted 1 is dropped.
        /// </summary>
        [Required]
[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
		{
			get { return this._lDeleted; }
			set
			{
				if (this._lDeleted != value)
				{
                    this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
        /// <summary>
        /// Sent as it stands to both the insert and update procedures. Nothing in this class sets
        /// it.
        /// </summary>
        [Required]
[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
		{
			get { return this._lApproved; }
			set
			{
				if (this._lApproved != value)
				{
                    this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
        [Required]
[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
		{
			get { return this._lAdded; }
			set
			{
				if (this._lAdded != value)
				{
                    this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
        /// <summary>
        /// Add-stamp ids. They reach the insert procedure after UpdateControlFields has run with
        /// AddStamp.
        /// </summary>
        [Required]
[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
			set
			{
				if (this._nAddFacilityUID != value)
				{
                    this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
        [Required]
[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
		{
			get { return this._nAddUserUID; }
			set
			{
				if (this._nAddUserUID != value)
				{
                    this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
        /// <summary>
        /// Required DateTime, so a new instance holds DateTime.MinValue until something assigns it.
        /// Neither procedure call in this class passes it.
        /// </summary>
        [Required]
[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
		{
			get { return this._tAddTime; }
			set
			{
				if (this._tAddTime != value)
				{
                    this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
        /// <summary>
        /// Update-stamp ids. Update sends them after restamping with UpdateStamp, while Delete
        /// sends them as they stand without restamping.
        /// </summary>
        [Required]
[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
			set
			{
				if (this._nUpdateFacilityUID != value)
				{
                    this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
        [Required]
[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
			set
			{
				if (this._nUpdateUserUID != value)
				{
                    this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
        /// <summary>
        /// Like tAddTime, this is mapped for reads but not passed by the Update procedure call.
        /// </summary>
        [Required]
[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
			set
			{
				if (this._tUpdateTime != value)
				{
                    this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
        /// <summary>
        /// Also never sent by Insert or Update. It starts at DateTime.MinValue on a new instance.
        /// </summary>
        [Required]
[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
		{
			get { return this._tMobileTime; }
			set
			{
				if (this._tMobileTime != value)
				{
                    this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
        /// <summary>
        /// Uses DateTime? with CanBeNull true, unlike the three required time columns above.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
			set
			{
				if (this._tSystemUpdateTime != value)
				{
                    this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
        /// <summary>
        /// Unlike the audit properties above it, this is not an override of a MetTrackModel member.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
		{
			get { return this._nImportUID; }
			set
			{
				if (this._nImportUID != value)
				{
                    this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

        /// <summary>
        /// The association is hidden from IntelliSense and excluded from both Newtonsoft.Json and
        /// JavaScriptSerializer output, so serializing with either library leaves out the Point.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Point_PointExString", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public Point Point
		{
            get { return _Point; }
			set
			{
                // Plain assignment: there are no change notifications, and nPointUID is not
                // updated to match the new Point.
                _Point = value;
			}
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Runs once, before the type is first used. It registers an
        /// AssociatedMetadataTypeTypeDescriptionProvider for PointExString, so TypeDescriptor
        /// attribute lookups for this type go through that provider. The provider merges in
        /// attributes from an associated metadata class when one is declared.
        /// </summary>
        static PointExString() {
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExString)), typeof(PointExString));
		}
        public PointExString()
        {
			// Assigned through the property, so both notifications fire during construction. The
			// -1 stays until Insert stores the procedure's id or a caller sets the key.
			nPointExStringUID = -1;
        }
        #endregion
        #region Table Metadata
        /// <summary>
        /// Table name reported through the MetTrackModel override. It matches both the Table
        /// mapping and the name passed to spl_NextUID.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
		{
            get
            {
				return "PointExStrings";
            }
        }
		/// <summary>
		/// A plain string naming the key property. It must match nPointExStringUID exactly, since
		/// nothing ties the two together at compile time.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
		{
            get
            {
				return "nPointExStringUID";
            }
        }
		/// <summary>
		/// Reads the current key, so it returns -1 for a new instance until Insert or a caller sets
		/// it.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
        public override decimal PrimaryKey
		{
            get
            {
				return nPointExStringUID;
            }
        }
		#endregion
        #region Static Methods
        /// <summary>
        /// Creates its own context and disposes it once the internal overload has returned the
        /// parsed id.
        /// </summary>
        public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}
		/// <summary>
		/// Takes the caller's context, so an id can be fetched on the same context later used for
		/// other work.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
			// uid is filled through the ref parameter of spl_NextUID.
			String uid = "";
			db.spl_NextUID("PointExStrings", "", false, ref uid);
			// decimal.Parse uses the current culture and throws FormatException if uid cannot be
			// parsed. The id is only returned and is not written into any instance here.
			return decimal.Parse(uid);
        }
        /// <summary>
        /// Returns null when no row matches, because the internal overload uses FirstOrDefault.
        /// </summary>
        public static PointExString Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
		internal static PointExString Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Only the first row the procedure yields is used, and any further rows are ignored.
            return db.spl_PointExStrings_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The default false makes the list procedure receive 0. Filtering of inactive rows here is
        /// left to that procedure, unlike the predicate overload, which filters in its own query.
        /// </summary>
        public static IQueryable<PointExString> GetList(bool includeInactive = false) {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(includeInactive, db);
			}
		}
		/// <summary>
		/// includeInactive is mapped to 1 for true and 0 for false before being sent.
		/// </summary>
		internal static IQueryable<PointExString> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
			// ToList runs the procedure and buffers every row while the context is still open.
			// AsQueryable then wraps the list, so further Where or OrderBy calls run in memory
			// rather than in SQL.
			return db.spl_PointExStrings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        /// <summary>
        /// predicate is an expression tree rather than a delegate, so the query provider behind
        /// db.PointExStrings can translate it instead of running it in memory.
        /// </summary>
        public static IEnumerable<PointExString> GetList(Expression<Func<PointExString,bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
		/// <summary>
		/// Returns a materialized list, so the result stays usable after the public overload
		/// disposes its context.
		/// </summary>
		internal static IEnumerable<PointExString> GetList(Expression<Func<PointExString,bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
			// With includeInactive true, only the caller's predicate applies. Otherwise rows also
			// need lDeleted 0 and a non-zero lActive: lActive 2 with lDeleted 0 passes, while
			// lActive 0, or lDeleted 1, is dropped. Select(ob=>ob) is an identity projection.
			if (includeInactive)
				return db.PointExStrings.Where(predicate).Select(ob=>ob).ToList();
			else
				return db.PointExStrings.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob=>ob).ToList();
        }
        #endregion
        #region Instance Methods
        /// <summary>
        /// Stamps the add fields first, so the values UpdateControlFields sets are the ones passed
        /// to the procedure. Reversing the order would send the previous values.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
			this.UpdateControlFields(db, StampType.AddStamp);
			// id starts at 0 and is overwritten by the procedure through ref. If it comes back
			// null, id.Value throws InvalidOperationException and the key is left unchanged.
			decimal? id = 0;
			// Arguments are positional: nPointUID, cField001 to cField060, the four flags, add
			// facility and user, nImportUID, then the out id. The key, the times and the update
			// ids are not sent.
			db.spl_PointExStrings_INSERT(nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
			// Writing the key through the property raises change notifications and makes
			// PrimaryKey return the new id from then on.
			this.nPointExStringUID = id.Value;
			return id.Value;
        }
        /// <summary>
        /// Stamps the update fields before the procedure call, for the same ordering reason as
        /// Insert.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
			this.UpdateControlFields(db, StampType.UpdateStamp);
			// Sends the key first, then the same columns as Insert, except that the update
			// facility and user replace the add ones. No time field is passed.
			db.spl_PointExStrings_UPDATE(nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call does not throw. No row count or result from
            // it is examined.
            return true;
        }

        /// <summary>
        /// Unlike Insert and Update, no UpdateControlFields call is made here. The update user and
        /// facility passed are whatever the instance already holds.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Filled by the procedure through ref. A null result makes result.Value throw
            // InvalidOperationException instead of returning.
            byte? result = 0;
            db.spl_PointExStrings_DELETE(nPointExStringUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion
    }
}
