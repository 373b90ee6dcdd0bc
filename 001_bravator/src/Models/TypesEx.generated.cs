using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using bravator.Helpers;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	/// <summary>
	/// Maps to the dbo.TypesEx table for LINQ to SQL queries and names nTypeExUID as the
	/// data-service key. Apart from GetList with a predicate, reads and writes go through the
	/// stored procedures called at the end of the class. Every scalar property uses the same
	/// setter: compare, raise a changing notice, store, then raise a changed notice with its own
	/// name.
	/// </summary>
	[Table(Name="dbo.TypesEx")]
	[DataServiceKey("nTypeExUID")]
	public class TypesEx : MetTrackModel
	{

		#region nTypeExUID
		/// <summary>
		/// Backing field named in the Column attribute's Storage, so LINQ to SQL fills it directly
		/// when it materializes rows, bypassing the setter and its notifications.
		/// </summary>
		private decimal _nTypeExUID;

		/// <summary>
		/// Primary key with UpdateCheck.Never, so LINQ to SQL leaves this column out of its
		/// optimistic concurrency comparison. New instances start at -1 from the constructor until
		/// Insert stores the key returned by the insert procedure.
		/// </summary>
		[Required]
		[Column(Storage="_nTypeExUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public decimal nTypeExUID
		{
			get
			{
				return this._nTypeExUID;
			}
			set
			{
				// An equal value returns at once, so assigning the current value again raises
				// neither notification. SendPropertyChanging runs before the store, so listeners
				// can still read the old value at that point.
				if ((this._nTypeExUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeExUID = value;
					this.SendPropertyChanged("nTypeExUID");
				}
			}
		}
		#endregion
		#region nTypeUID
		private decimal _nTypeUID;

		/// <summary>
		/// Foreign key value that is also ThisKey of the Type association below. This setter
		/// touches only _nTypeUID, so a Type object already held in _Type stays as it was when the
		/// key changes.
		/// </summary>
		[Required]
		[ForeignKey("Type", "Types", "nTypeUID")]
		[Column(Storage="_nTypeUID", DbType="Decimal(18,0) NOT NULL")]
		public decimal nTypeUID
		{
			get
			{
				return this._nTypeUID;
			}
			set
			{
				if ((this._nTypeUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeUID = value;
					this.SendPropertyChanged("nTypeUID");
				}
			}
		}
		#endregion
		#region cField1
		/// <summary>
		/// cField1 through cField10 share one shape: nullable text limited to 50 characters, both
		/// by the StringLength validation attribute and by the NVarChar(50) column type.
		/// </summary>
		private string _cField1;

		[StringLength(50)]
		[Column(Storage="_cField1", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField1
		{
			get
			{
				return this._cField1;
			}
			set
			{
				// String != compares by value and is case-sensitive. Changing "abc" to "ABC"
				// raises both notifications, while assigning a separate but equal "abc" raises
				// none.
				if ((this._cField1 != value))
				{
					this.SendPropertyChanging();
					this._cField1 = value;
					this.SendPropertyChanged("cField1");
				}
			}
		}
		#endregion
		#region cField2
		private string _cField2;

		[StringLength(50)]
		[Column(Storage="_cField2", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField2
		{
			get
			{
				return this._cField2;
			}
			set
			{
				if ((this._cField2 != value))
				{
					this.SendPropertyChanging();
					this._cField2 = value;
					this.SendPropertyChanged("cField2");
				}
			}
		}
		#endregion
		#region cField3
		private string _cField3;

		[StringLength(50)]
		[Column(Storage="_cField3", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField3
		{
			get
			{
				return this._cField3;
			}
			set
			{
				if ((this._cField3 != value))
				{
					this.SendPropertyChanging();
					this._cField3 = value;
					this.SendPropertyChanged("cField3");
				}
			}
		}
		#endregion
		#region cField4
		private string _cField4;

		[StringLength(50)]
		[Column(Storage="_cField4", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField4
		{
			get
			{
				return this._cField4;
			}
			set
			{
				if ((this._cField4 != value))
				{
					this.SendPropertyChanging();
					this._cField4 = value;
					this.SendPropertyChanged("cField4");
				}
			}
		}
		#endregion
		#region cField5
		private string _cField5;

		[StringLength(50)]
		[Column(Storage="_cField5", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField5
		{
			get
			{
				return this._cField5;
			}
			set
			{
				if ((this._cField5 != value))
				{
					this.SendPropertyChanging();
					this._cField5 = value;
					this.SendPropertyChanged("cField5");
				}
			}
		}
		#endregion
		#region cField6
		private string _cField6;

		[StringLength(50)]
		[Column(Storage="_cField6", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField6
		{
			get
			{
				return this._cField6;
			}
			set
			{
				if ((this._cField6 != value))
				{
					this.SendPropertyChanging();
					this._cField6 = value;
					this.SendPropertyChanged("cField6");
				}
			}
		}
		#endregion
		#region cField7
		private string _cField7;

		[StringLength(50)]
		[Column(Storage="_cField7", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField7
		{
			get
			{
				return this._cField7;
			}
			set
			{
				if ((this._cField7 != value))
				{
					this.SendPropertyChanging();
					this._cField7 = value;
					this.SendPropertyChanged("cField7");
				}
			}
		}
		#endregion
		#region cField8
		private string _cField8;

		[StringLength(50)]
		[Column(Storage="_cField8", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField8
		{
			get
			{
				return this._cField8;
			}
			set
			{
				if ((this._cField8 != value))
				{
					this.SendPropertyChanging();
					this._cField8 = value;
					this.SendPropertyChanged("cField8");
				}
			}
		}
		#endregion
		#region cField9
		private string _cField9;

		[StringLength(50)]
		[Column(Storage="_cField9", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField9
		{
			get
			{
				return this._cField9;
			}
			set
			{
				if ((this._cField9 != value))
				{
					this.SendPropertyChanging();
					this._cField9 = value;
					this.SendPropertyChanged("cField9");
				}
			}
		}
		#endregion
		#region cField10
		private string _cField10;

		[StringLength(50)]
		[Column(Storage="_cField10", DbType="NVarChar(50)", IsPrimaryKey=false)]
		public string cField10
		{
			get
			{
				return this._cField10;
			}
			set
			{
				if ((this._cField10 != value))
				{
					this.SendPropertyChanging();
					this._cField10 = value;
					this.SendPropertyChanged("cField10");
				}
			}
		}
		#endregion
		#region tField1
		/// <summary>
		/// tField1 through tField5 are nullable DateTime columns with no Required attribute, so
		/// null passes validation.
		/// </summary>
		private DateTime? _tField1;

		[Column(Storage="_tField1", DbType="DateTime", IsPrimaryKey=false)]
		public DateTime? tField1
		{
			get
			{
				return this._tField1;
			}
			set
			{
				// The DateTime? comparison is lifted: null against null counts as equal and raises
				// nothing, while null against any date counts as a change.
				if ((this._tField1 != value))
				{
					this.SendPropertyChanging();
					this._tField1 = value;
					this.SendPropertyChanged("tField1");
				}
			}
		}
		#endregion
		#region tField2
		private DateTime? _tField2;

		[Column(Storage="_tField2", DbType="DateTime", IsPrimaryKey=false)]
		public DateTime? tField2
		{
			get
			{
				return this._tField2;
			}
			set
			{
				if ((this._tField2 != value))
				{
					this.SendPropertyChanging();
					this._tField2 = value;
					this.SendPropertyChanged("tField2");
				}
			}
		}
		#endregion
		#region tField3
		private DateTime? _tField3;

		[Column(Storage="_tField3", DbType="DateTime", IsPrimaryKey=false)]
		public DateTime? tField3
		{
			get
			{
				return this._tField3;
			}
			set
			{
				if ((this._tField3 != value))
				{
					this.SendPropertyChanging();
					this._tField3 = value;
					this.SendPropertyChanged("tField3");
				}
			}
		}
		#endregion
		#region tField4
		private DateTime? _tField4;

		[Column(Storage="_tField4", DbType="DateTime", IsPrimaryKey=false)]
		public DateTime? tField4
		{
			get
			{
				return this._tField4;
			}
			set
			{
				if ((this._tField4 != value))
				{
					this.SendPropertyChanging();
					this._tField4 = value;
					this.SendPropertyChanged("tField4");
				}
			}
		}
		#endregion
		#region tField5
		private DateTime? _tField5;

		[Column(Storage="_tField5", DbType="DateTime", IsPrimaryKey=false)]
		public DateTime? tField5
		{
			get
			{
				return this._tField5;
			}
			set
			{
				if ((this._tField5 != value))
				{
					this.SendPropertyChanging();
					this._tField5 = value;
					this.SendPropertyChanged("tField5");
				}
			}
		}
		#endregion
		#region nField1
		/// <summary>
		/// The ten numeric fields keep different numbers of decimal places in their columns:
		/// nField1 and nField2 map to Decimal(18,2), nField3 to nField5 to Decimal(18,6), and
		/// nField6 to nField10 to Decimal(18,0).
		/// </summary>
		private decimal? _nField1;

		[Column(Storage="_nField1", DbType="Decimal(18,2)", IsPrimaryKey=false)]
		public decimal? nField1
		{
			get
			{
				return this._nField1;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so 1.0m and 1.00m compare equal.
				// Replacing one with the other raises no notification and keeps the stored value's
				// original scale.
				if ((this._nField1 != value))
				{
					this.SendPropertyChanging();
					this._nField1 = value;
					this.SendPropertyChanged("nField1");
				}
			}
		}
		#endregion
		#region nField2
		private decimal? _nField2;

		[Column(Storage="_nField2", DbType="Decimal(18,2)", IsPrimaryKey=false)]
		public decimal? nField2
		{
			get
			{
				return this._nField2;
			}
			set
			{
				if ((this._nField2 != value))
				{
					this.SendPropertyChanging();
					this._nField2 = value;
					this.SendPropertyChanged("nField2");
				}
			}
		}
		#endregion
		#region nField3
		private decimal? _nField3;

		[Column(Storage="_nField3", DbType="Decimal(18,6)", IsPrimaryKey=false)]
		public decimal? nField3
		{
			get
			{
				return this._nField3;
			}
			set
			{
				if ((this._nField3 != value))
				{
					this.SendPropertyChanging();
					this._nField3 = value;
					this.SendPropertyChanged("nField3");
				}
			}
		}
		#endregion
		#region nField4
		private decimal? _nField4;

		[Column(Storage="_nField4", DbType="Decimal(18,6)", IsPrimaryKey=false)]
		public decimal? nField4
		{
			get
			{
				return this._nField4;
			}
			set
			{
				if ((this._nField4 != value))
				{
					this.SendPropertyChanging();
					this._nField4 = value;
					this.SendPropertyChanged("nField4");
				}
			}
		}
		#endregion
		#region nField5
		private decimal? _nField5;

		[Column(Storage="_nField5", DbType="Decimal(18,6)", IsPrimaryKey=false)]
		public decimal? nField5
		{
			get
			{
				return this._nField5;
			}
			set
			{
				if ((this._nField5 != value))
				{
					this.SendPropertyChanging();
					this._nField5 = value;
					this.SendPropertyChanged("nField5");
				}
			}
		}
		#endregion
		#region nField6
		private decimal? _nField6;

		[Column(Storage="_nField6", DbType="Decimal(18,0)", IsPrimaryKey=false)]
		public decimal? nField6
		{
			get
			{
				return this._nField6;
			}
			set
			{
				if ((this._nField6 != value))
				{
					this.SendPropertyChanging();
					this._nField6 = value;
					this.SendPropertyChanged("nField6");
				}
			}
		}
		#endregion
		#region nField7
		private decimal? _nField7;

		[Column(Storage="_nField7", DbType="Decimal(18,0)", IsPrimaryKey=false)]
		public decimal? nField7
		{
			get
			{
				return this._nField7;
			}
			set
			{
				if ((this._nField7 != value))
				{
					this.SendPropertyChanging();
					this._nField7 = value;
					this.SendPropertyChanged("nField7");
				}
			}
		}
		#endregion
		#region nField8
		private decimal? _nField8;

		[Column(Storage="_nField8", DbType="Decimal(18,0)", IsPrimaryKey=false)]
		public decimal? nField8
		{
			get
			{
				return this._nField8;
			}
			set
			{
				if ((this._nField8 != value))
				{
					this.SendPropertyChanging();
					this._nField8 = value;
					this.SendPropertyChanged("nField8");
				}
			}
		}
		#endregion
		#region nField9
		private decimal? _nField9;

		[Column(Storage="_nField9", DbType="Decimal(18,0)", IsPrimaryKey=false)]
		public decimal? nField9
		{
			get
			{
				return this._nField9;
			}
			set
			{
				if ((this._nField9 != value))
				{
					this.SendPropertyChanging();
					this._nField9 = value;
					this.SendPropertyChanged("nField9");
				}
			}
		}
		#endregion
		#region nField10
		private decimal? _nField10;

		[Column(Storage="_nField10", DbType="Decimal(18,0)", IsPrimaryKey=false)]
		public decimal? nField10
		{
			get
			{
				return this._nField10;
			}
			set
			{
				if ((this._nField10 != value))
				{
					this.SendPropertyChanging();
					this._nField10 = value;
					this.SendPropertyChanged("nField10");
				}
			}
		}
		#endregion
		#region lField1
		/// <summary>
		/// lField1 through lField10 are nullable Int columns with the same lifted comparison, so
		/// null and 0 count as different values and switching between them raises notifications.
		/// </summary>
		private int? _lField1;

		[Column(Storage="_lField1", DbType="Int", IsPrimaryKey=false)]
		public int? lField1
		{
			get
			{
				return this._lField1;
			}
			set
			{
				if ((this._lField1 != value))
				{
					this.SendPropertyChanging();
					this._lField1 = value;
					this.SendPropertyChanged("lField1");
				}
			}
		}
		#endregion
		#region lField2
		private int? _lField2;

		[Column(Storage="_lField2", DbType="Int", IsPrimaryKey=false)]
		public int? lField2
		{
			get
			{
				return this._lField2;
			}
			set
			{
				if ((this._lField2 != value))
				{
					this.SendPropertyChanging();
					this._lField2 = value;
					this.SendPropertyChanged("lField2");
				}
			}
		}
		#endregion
		#region lField3
		private int? _lField3;

		[Column(Storage="_lField3", DbType="Int", IsPrimaryKey=false)]
		public int? lField3
		{
			get
			{
				return this._lField3;
			}
			set
			{
				if ((this._lField3 != value))
				{
					this.SendPropertyChanging();
					this._lField3 = value;
					this.SendPropertyChanged("lField3");
				}
			}
		}
		#endregion
		#region lField4
		private int? _lField4;

		[Column(Storage="_lField4", DbType="Int", IsPrimaryKey=false)]
		public int? lField4
		{
			get
			{
				return this._lField4;
			}
			set
			{
				if ((this._lField4 != value))
				{
					this.SendPropertyChanging();
					this._lField4 = value;
					this.SendPropertyChanged("lField4");
				}
			}
		}
		#endregion
		#region lField5
		private int? _lField5;

		[Column(Storage="_lField5", DbType="Int", IsPrimaryKey=false)]
		public int? lField5
		{
			get
			{
				return this._lField5;
			}
			set
			{
				if ((this._lField5 != value))
				{
					this.SendPropertyChanging();
					this._lField5 = value;
					this.SendPropertyChanged("lField5");
				}
			}
		}
		#endregion
		#region lField6
		private int? _lField6;

		[Column(Storage="_lField6", DbType="Int", IsPrimaryKey=false)]
		public int? lField6
		{
			get
			{
				return this._lField6;
			}
			set
			{
				if ((this._lField6 != value))
				{
					this.SendPropertyChanging();
					this._lField6 = value;
					this.SendPropertyChanged("lField6");
				}
			}
		}
		#endregion
		#region lField7
		private int? _lField7;

		[Column(Storage="_lField7", DbType="Int", IsPrimaryKey=false)]
		public int? lField7
		{
			get
			{
				return this._lField7;
			}
			set
			{
				if ((this._lField7 != value))
				{
					this.SendPropertyChanging();
					this._lField7 = value;
					this.SendPropertyChanged("lField7");
				}
			}
		}
		#endregion
		#region lField8
		private int? _lField8;

		[Column(Storage="_lField8", DbType="Int", IsPrimaryKey=false)]
		public int? lField8
		{
			get
			{
				return this._lField8;
			}
			set
			{
				if ((this._lField8 != value))
				{
					this.SendPropertyChanging();
					this._lField8 = value;
					this.SendPropertyChanged("lField8");
				}
			}
		}
		#endregion
		#region lField9
		private int? _lField9;

		[Column(Storage="_lField9", DbType="Int", IsPrimaryKey=false)]
		public int? lField9
		{
			get
			{
				return this._lField9;
			}
			set
			{
				if ((this._lField9 != value))
				{
					this.SendPropertyChanging();
					this._lField9 = value;
					this.SendPropertyChanged("lField9");
				}
			}
		}
		#endregion
		#region lField10
		private int? _lField10;

		[Column(Storage="_lField10", DbType="Int", IsPrimaryKey=false)]
		public int? lField10
		{
			get
			{
				return this._lField10;
			}
			set
			{
				if ((this._lField10 != value))
				{
					this.SendPropertyChanging();
					this._lField10 = value;
					this.SendPropertyChanged("lField10");
				}
			}
		}
		#endregion
		#region mField1
		/// <summary>
		/// mField1 and mField2 map to NVarChar(MAX) and carry no StringLength attribute, so unlike
		/// the cField properties they get no length limit from validation.
		/// </summary>
		private string _mField1;

		[Column(Storage="_mField1", DbType="NVarChar(MAX)", IsPrimaryKey=false)]
		public string mField1
		{
			get
			{
				return this._mField1;
			}
			set
			{
				if ((this._mField1 != value))
				{
					this.SendPropertyChanging();
					this._mField1 = value;
					this.SendPropertyChanged("mField1");
				}
			}
		}
		#endregion
		#region mField2
		private string _mField2;

		[Column(Storage="_mField2", DbType="NVarChar(MAX)", IsPrimaryKey=false)]
		public string mField2
		{
			get
			{
				return this._mField2;
			}
			set
			{
				if ((this._mField2 != value))
				{
					this.SendPropertyChanging();
					this._mField2 = value;
					this.SendPropertyChanged("mField2");
				}
			}
		}
		#endregion
		#region lActive
		/// <summary>
		/// lActive, lDeleted, lApproved and lAdded override MetTrackModel members and are NOT NULL
		/// ints. GetList with a predicate treats a row as current only when lDeleted is 0 and
		/// lActive is nonzero.
		/// </summary>
		private int _lActive;

		[Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL")]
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
		#endregion
		#region lDeleted
		private int _lDeleted;

		[Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL")]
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
		#endregion
		#region lApproved
		private int _lApproved;

		[Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL")]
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
		#endregion
		#region lAdded
		private int _lAdded;

		[Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL")]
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
		#endregion
		#region nAddFacilityUID
		/// <summary>
		/// The add and update user and facility keys below also override base-class members. Insert
		/// sends only the add pair and Update only the update pair, each after UpdateControlFields
		/// has run.
		/// </summary>
		private decimal _nAddFacilityUID;

		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL")]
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
		#endregion
		#region nAddUserUID
		private decimal _nAddUserUID;

		[Required]
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL")]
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
		#endregion
		#region tAddTime
		/// <summary>
		/// tAddTime, tUpdateTime and tMobileTime are non-nullable, yet none of them is an argument
		/// to the insert or update procedure. Values set on an instance are therefore not sent by
		/// Insert or Update.
		/// </summary>
		private DateTime _tAddTime;

		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL")]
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
		#endregion
		#region nUpdateFacilityUID
		private decimal _nUpdateFacilityUID;

		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL")]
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
		#endregion
		#region nUpdateUserUID
		private decimal _nUpdateUserUID;

		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL")]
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
		#endregion
		#region tUpdateTime
		private DateTime _tUpdateTime;

		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL")]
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
		#endregion
		#region tMobileTime
		private DateTime _tMobileTime;

		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL")]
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
		#endregion
		#region tSystemUpdateTime
		/// <summary>
		/// The only nullable control field. Like the three times above, it is not passed to any
		/// stored procedure called in this class.
		/// </summary>
		private DateTime? _tSystemUpdateTime;

		[Column(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
		#endregion
		#region nImportUID
		/// <summary>
		/// Nullable import key that both Insert and Update send, so a value assigned after the row
		/// exists is written on the next Update.
		/// </summary>
		private decimal? _nImportUID;

		[Column(Storage="_nImportUID", DbType="Decimal(18,0)", IsPrimaryKey=false)]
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
		#endregion
		#region Associations
		/// <summary>
		/// Holds the parent Type row whose nTypeUID equals this row's nTypeUID. No method in this
		/// class assigns it.
		/// </summary>
		private Type _Type;
		/// <summary>
		/// Hidden from both JSON serializers and from editor listings, so turning an instance into
		/// JSON does not follow the link into the parent object.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Type_TypesEx", Storage="_Type", ThisKey="nTypeUID", OtherKey="nTypeUID", IsForeignKey=true)]
		public Type Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				// Unlike the scalar setters, this one stores the reference without comparing it
				// and without raising change notifications.
				this._Type = value;
			}
		}
		#endregion
		

		/// <summary>
		/// Runs once before TypesEx is first used and registers a description provider.
		/// TypeDescriptor, and the validation and binding code that reads through it, then sees
		/// attributes from any metadata class tied to TypesEx by MetadataTypeAttribute as if they
		/// were declared here.
		/// </summary>
		static TypesEx()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(TypesEx)), typeof(TypesEx));
		}

		public TypesEx()
		{

			// Assigned through the setter, so the move from the default 0 to -1 raises the
			// changing and changed notifications during construction. -1 remains the key until
			// Insert overwrites it with the procedure's result.
			this.nTypeExUID = -1;
		}
		/// <summary>
		/// TableName, PrimaryKeyName and PrimaryKey override MetTrackModel members, so code holding
		/// the base type can read the table and key of this entity. All three are left out of JSON
		/// output.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		public override string TableName
		{
			get { return "TypesEx"; }
		}

		[ScriptIgnore]
		[JsonIgnore]
		public override string PrimaryKeyName
		{
			get { return "nTypeExUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey
		{
			get { return this.nTypeExUID; }
		}

		/// <summary>
		/// Opens a data context just for this call and disposes it afterwards. Callers that already
		/// hold a context can use the internal overload so the number is drawn on that context.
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
			// Output argument of spl_NextUID, which the procedure fills with the next number as
			// text. Its starting value is only a placeholder for the ref parameter.
			var nextUID = "";
			db.spl_NextUID("TypesEx", "", false, ref nextUID);
			// decimal.Parse uses the current culture and throws FormatException when the returned
			// text is not a number.
			return decimal.Parse(nextUID);
		}

		/// <summary>
		/// Returns null when no row comes back, because FirstOrDefault yields the default for an
		/// empty result.
		/// </summary>
		public static TypesEx Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static TypesEx Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Only the first row is taken if the procedure returns several.
			return db.spl_TypesEx_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// includeInactive defaults to false. The flag reaches spl_TypesEx_LIST as 1 or 0, and the
		/// procedure decides which rows each value includes.
		/// </summary>
		public static IQueryable<TypesEx> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<TypesEx> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The rows are copied into a list before the caller's using block disposes the
			// context. The returned IQueryable therefore runs any further operators in memory
			// against that copy, not against the database.
			return db.spl_TypesEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the overload without a predicate, this one queries the mapped table through LINQ
		/// to SQL. The predicate is translated to SQL, so it may only use members and methods that
		/// LINQ to SQL can translate.
		/// </summary>
		public static IEnumerable<TypesEx> GetList(Expression<Func<TypesEx, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<TypesEx> GetList(Expression<Func<TypesEx, bool>> predicate, bool includeInactive,
									NorbetraWebDataContext db)
		{
			// With includeInactive true the caller's predicate is the only filter, so deleted and
			// inactive rows come back as well.
			if (includeInactive)
			{

				return db.TypesEx.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// Example: a row with lActive 2 and lDeleted 0 passes, a row with lActive 1 and
				// lDeleted 1 is dropped, and a row with lActive 0 is dropped whatever lDeleted
				// holds. ToList runs the query while the context is still open.
				return
					db.TypesEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList(
						);
			}
		}

		/// <summary>
		/// Creates the row and returns its new key. nTypeExUID is not an argument of the insert
		/// procedure; it is overwritten afterwards with the key the procedure returns.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Runs before the procedure call, so whatever it sets on this instance is already in
			// place when the fields are read as arguments on the next lines.
			base.UpdateControlFields(db, StampType.AddStamp);

			// Output argument through which the insert procedure returns the new key; the
			// procedure's value replaces the 0 it starts with.
			decimal? nreturn = 0;
			db.spl_TypesEx_INSERT(nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nreturn);
			// Stored through the setter, so the new key raises change notifications; the same
			// value is also the method's result.
			this.nTypeExUID = nreturn.Value;
			return nreturn.Value;
		}

		/// <summary>
		/// Addresses the row by nTypeExUID, the first argument, and writes every mapped data column
		/// plus the update-side control fields to it.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			base.UpdateControlFields(db, StampType.UpdateStamp);
			// Sends the update user and facility instead of the add pair, so the add fields on the
			// instance are not written by this call.
			db.spl_TypesEx_UPDATE(nTypeExUID, nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns true whenever the procedure call completes; a failure reaches the caller as
			// an exception from the call, not as false.
			return true;
		}

		/// <summary>
		/// Passes the update user and facility alongside the key, then returns the byte the
		/// procedure writes to its output argument. The meaning of each value is set by the
		/// procedure.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? nreturn = 0;
			db.spl_TypesEx_DELETE(nTypeExUID, nUpdateUserUID, nUpdateFacilityUID, ref nreturn);
			return nreturn.Value;
		}

	}
}
