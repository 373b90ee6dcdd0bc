/*
 * Carries one row of an extended-data result as a flat set of typed columns, which LINQ to SQL
 * fills through the backing fields named by Storage. After two decimal identifiers come ten
 * varchar(50) strings, five nullable datetimes, ten nullable decimals, ten nullable ints and two
 * varchar(3700) strings. A trailing group of NOT NULL int, decimal and datetime columns follows,
 * plus one nullable datetime. Every setter assigns only when the new value differs, and none has
 * side effects, so the object is a plain value holder.
 */
namespace bravator.Models
{
	public class spl_Types_GetExtendedDataResult
	{

		/// <summary>
		/// _nTypeExUID and _nTypeUID are plain decimals backing NOT NULL columns, so a freshly
		/// created object reads 0 in both until a row or a caller sets them.
		/// </summary>
		private decimal _nTypeExUID;

		private decimal _nTypeUID;

		/// <summary>
		/// Each cField backs a varchar(50) column: non-Unicode text of up to 50 characters, held as
		/// null when the column is NULL.
		/// </summary>
		private string _cField1;

		private string _cField2;

		private string _cField3;

		private string _cField4;

		private string _cField5;

		private string _cField6;

		private string _cField7;

		private string _cField8;

		private string _cField9;

		private string _cField10;

		/// <summary>
		/// The tField fields are DateTime?, so a NULL datetime column leaves them null rather than
		/// producing DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _tField1;

		private System.Nullable<System.DateTime> _tField2;

		private System.Nullable<System.DateTime> _tField3;

		private System.Nullable<System.DateTime> _tField4;

		private System.Nullable<System.DateTime> _tField5;

		/// <summary>
		/// nField1, nField2 and nField6 through nField10 map to decimal(18,2). nField3 through
		/// nField5 map to decimal(18,6), so those three keep six fractional digits, for example
		/// 0.123456 where the others would hold 0.12.
		/// </summary>
		private System.Nullable<decimal> _nField1;

		private System.Nullable<decimal> _nField2;

		private System.Nullable<decimal> _nField3;

		private System.Nullable<decimal> _nField4;

		private System.Nullable<decimal> _nField5;

		private System.Nullable<decimal> _nField6;

		private System.Nullable<decimal> _nField7;

		private System.Nullable<decimal> _nField8;

		private System.Nullable<decimal> _nField9;

		private System.Nullable<decimal> _nField10;

		/// <summary>
		/// Each lField maps to a nullable SQL int, whose 32-bit range matches C# int exactly.
		/// </summary>
		private System.Nullable<int> _lField1;

		private System.Nullable<int> _lField2;

		private System.Nullable<int> _lField3;

		private System.Nullable<int> _lField4;

		private System.Nullable<int> _lField5;

		private System.Nullable<int> _lField6;

		private System.Nullable<int> _lField7;

		private System.Nullable<int> _lField8;

		private System.Nullable<int> _lField9;

		private System.Nullable<int> _lField10;

		/// <summary>
		/// mField1 and mField2 map to varchar(3700), far wider than the 50-character cField
		/// columns.
		/// </summary>
		private string _mField1;

		private string _mField2;

		/// <summary>
		/// From here to the end, every column except tSystemUpdateTime is NOT NULL and uses a
		/// non-nullable C# type. Unset values therefore read as 0 or DateTime.MinValue.
		/// </summary>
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
		/// A DbType of decimal with no precision means decimal(18,0) in SQL Server, so this
		/// identifier holds whole numbers only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeExUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nTypeExUID
		{
			get
			{
				return this._nTypeExUID;
			}
			set
			{
				// Every setter below follows this pattern: the field changes only when != reports
				// a difference, and nothing else happens, since the class raises no change events.
				if ((this._nTypeExUID != value))
				{
					this._nTypeExUID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeUID", DbType="decimal NOT NULL", CanBeNull=false)]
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
					this._nTypeUID = value;
				}
			}
		}

		/// <summary>
		/// cField1 is the first of ten identically mapped varchar(50) properties. Each getter
		/// returns the stored reference, which is null when the column was NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField1", DbType="varchar(50)")]
		public string cField1
		{
			get
			{
				return this._cField1;
			}
			set
			{
				// String != compares contents ordinally. "ab" and "AB" differ and are stored,
				// while an equal string from another instance is skipped and the old reference is
				// kept.
				if ((this._cField1 != value))
				{
					this._cField1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField2", DbType="varchar(50)")]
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
					this._cField2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField3", DbType="varchar(50)")]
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
					this._cField3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField4", DbType="varchar(50)")]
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
					this._cField4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField5", DbType="varchar(50)")]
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
					this._cField5 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField6", DbType="varchar(50)")]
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
					this._cField6 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField7", DbType="varchar(50)")]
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
					this._cField7 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField8", DbType="varchar(50)")]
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
					this._cField8 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField9", DbType="varchar(50)")]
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
					this._cField9 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField10", DbType="varchar(50)")]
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
					this._cField10 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField1", DbType="datetime")]
		public System.Nullable<System.DateTime> tField1
		{
			get
			{
				return this._tField1;
			}
			set
			{
				// For DateTime?, != is lifted. Null versus a value counts as a change, and null
				// versus null does not. Two values compare by Ticks alone, so a value that differs
				// only in DateTimeKind is not stored.
				if ((this._tField1 != value))
				{
					this._tField1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField2", DbType="datetime")]
		public System.Nullable<System.DateTime> tField2
		{
			get
			{
				return this._tField2;
			}
			set
			{
				if ((this._tField2 != value))
				{
					this._tField2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField3", DbType="datetime")]
		public System.Nullable<System.DateTime> tField3
		{
			get
			{
				return this._tField3;
			}
			set
			{
				if ((this._tField3 != value))
				{
					this._tField3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField4", DbType="datetime")]
		public System.Nullable<System.DateTime> tField4
		{
			get
			{
				return this._tField4;
			}
			set
			{
				if ((this._tField4 != value))
				{
					this._tField4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField5", DbType="datetime")]
		public System.Nullable<System.DateTime> tField5
		{
			get
			{
				return this._tField5;
			}
			set
			{
				if ((this._tField5 != value))
				{
					this._tField5 = value;
				}
			}
		}

		/// <summary>
		/// Decimal comparison is numeric. If _nField1 holds 2.5m, assigning 2.50m compares equal
		/// and is skipped, so the field keeps a scale of 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField1", DbType="decimal(18,2)")]
		public System.Nullable<decimal> nField1
		{
			get
			{
				return this._nField1;
			}
			set
			{
				if ((this._nField1 != value))
				{
					this._nField1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField2", DbType="decimal(18,2)")]
		public System.Nullable<decimal> nField2
		{
			get
			{
				return this._nField2;
			}
			set
			{
				if ((this._nField2 != value))
				{
					this._nField2 = value;
				}
			}
		}

		/// <summary>
		/// decimal(18,6) leaves 12 integer digits and 6 fractional ones. For example, 123.456789
		/// fits, while a seventh fractional digit cannot be kept by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField3", DbType="decimal(18,6)")]
		public System.Nullable<decimal> nField3
		{
			get
			{
				return this._nField3;
			}
			set
			{
				if ((this._nField3 != value))
				{
					this._nField3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField4", DbType="decimal(18,6)")]
		public System.Nullable<decimal> nField4
		{
			get
			{
				return this._nField4;
			}
			set
			{
				if ((this._nField4 != value))
				{
					this._nField4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField5", DbType="decimal(18,6)")]
		public System.Nullable<decimal> nField5
		{
			get
			{
				return this._nField5;
			}
			set
			{
				if ((this._nField5 != value))
				{
					this._nField5 = value;
				}
			}
		}

		/// <summary>
		/// nField6 through nField10 return to two fractional digits, Decimal(18,2), like nField1
		/// and nField2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField6", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField6
		{
			get
			{
				return this._nField6;
			}
			set
			{
				if ((this._nField6 != value))
				{
					this._nField6 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField7", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField7
		{
			get
			{
				return this._nField7;
			}
			set
			{
				if ((this._nField7 != value))
				{
					this._nField7 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField8", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField8
		{
			get
			{
				return this._nField8;
			}
			set
			{
				if ((this._nField8 != value))
				{
					this._nField8 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField9", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField9
		{
			get
			{
				return this._nField9;
			}
			set
			{
				if ((this._nField9 != value))
				{
					this._nField9 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField10", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField10
		{
			get
			{
				return this._nField10;
			}
			set
			{
				if ((this._nField10 != value))
				{
					this._nField10 = value;
				}
			}
		}

		/// <summary>
		/// Nullable int comparison follows the same lifted rules: assigning null to a null field is
		/// skipped, while assigning 0 to a null field is a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField1", DbType="int")]
		public System.Nullable<int> lField1
		{
			get
			{
				return this._lField1;
			}
			set
			{
				if ((this._lField1 != value))
				{
					this._lField1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField2", DbType="int")]
		public System.Nullable<int> lField2
		{
			get
			{
				return this._lField2;
			}
			set
			{
				if ((this._lField2 != value))
				{
					this._lField2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField3", DbType="int")]
		public System.Nullable<int> lField3
		{
			get
			{
				return this._lField3;
			}
			set
			{
				if ((this._lField3 != value))
				{
					this._lField3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField4", DbType="int")]
		public System.Nullable<int> lField4
		{
			get
			{
				return this._lField4;
			}
			set
			{
				if ((this._lField4 != value))
				{
					this._lField4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField5", DbType="int")]
		public System.Nullable<int> lField5
		{
			get
			{
				return this._lField5;
			}
			set
			{
				if ((this._lField5 != value))
				{
					this._lField5 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField6", DbType="int")]
		public System.Nullable<int> lField6
		{
			get
			{
				return this._lField6;
			}
			set
			{
				if ((this._lField6 != value))
				{
					this._lField6 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField7", DbType="int")]
		public System.Nullable<int> lField7
		{
			get
			{
				return this._lField7;
			}
			set
			{
				if ((this._lField7 != value))
				{
					this._lField7 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField8", DbType="int")]
		public System.Nullable<int> lField8
		{
			get
			{
				return this._lField8;
			}
			set
			{
				if ((this._lField8 != value))
				{
					this._lField8 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField9", DbType="int")]
		public System.Nullable<int> lField9
		{
			get
			{
				return this._lField9;
			}
			set
			{
				if ((this._lField9 != value))
				{
					this._lField9 = value;
				}
			}
		}

		/// <summary>
		/// lField10 closes the int group. The ten lField columns all accept the full 32-bit int
		/// range or NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField10", DbType="int")]
		public System.Nullable<int> lField10
		{
			get
			{
				return this._lField10;
			}
			set
			{
				if ((this._lField10 != value))
				{
					this._lField10 = value;
				}
			}
		}

		/// <summary>
		/// Holds strings of up to 3700 characters. That length is the column's limit, and this
		/// setter does not check it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField1", DbType="varchar(3700)")]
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
					this._mField1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField2", DbType="varchar(3700)")]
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
					this._mField2 = value;
				}
			}
		}

		/// <summary>
		/// lActive, lDeleted, lApproved and lAdded are int NOT NULL. The class attaches no meaning
		/// to their values and stores whatever integer the row holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="int NOT NULL", CanBeNull=false)]
		public int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
				if ((this._lActive != value))
				{
					this._lActive = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="int NOT NULL", CanBeNull=false)]
		public int lDeleted
		{
			get
			{
				return this._lDeleted;
			}
			set
			{
				if ((this._lDeleted != value))
				{
					this._lDeleted = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="int NOT NULL", CanBeNull=false)]
		public int lApproved
		{
			get
			{
				return this._lApproved;
			}
			set
			{
				if ((this._lApproved != value))
				{
					this._lApproved = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="int NOT NULL", CanBeNull=false)]
		public int lAdded
		{
			get
			{
				return this._lAdded;
			}
			set
			{
				if ((this._lAdded != value))
				{
					this._lAdded = value;
				}
			}
		}

		/// <summary>
		/// The add and update columns come in facility, user and time triples, each NOT NULL. This
		/// class neither relates them to one another nor fills any of them itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
					this._nAddFacilityUID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nAddUserUID
		{
			get
			{
				return this._nAddUserUID;
			}
			set
			{
				if ((this._nAddUserUID != value))
				{
					this._nAddUserUID = value;
				}
			}
		}

		/// <summary>
		/// SQL datetime starts at the year 1753. A row read from this column therefore never yields
		/// DateTime.MinValue here, though a new object left unset does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="datetime NOT NULL", CanBeNull=false)]
		public System.DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
			set
			{
				if ((this._tAddTime != value))
				{
					this._tAddTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
					this._nUpdateFacilityUID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
		public decimal nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
					this._nUpdateUserUID = value;
				}
			}
		}

		/// <summary>
		/// tUpdateTime is NOT NULL like tAddTime. The class enforces no ordering between the two
		/// times.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="datetime NOT NULL", CanBeNull=false)]
		public System.DateTime tUpdateTime
		{
			get
			{
				return this._tUpdateTime;
			}
			set
			{
				if ((this._tUpdateTime != value))
				{
					this._tUpdateTime = value;
				}
			}
		}

		/// <summary>
		/// tMobileTime is also a non-nullable DateTime, unlike tSystemUpdateTime after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="datetime NOT NULL", CanBeNull=false)]
		public System.DateTime tMobileTime
		{
			get
			{
				return this._tMobileTime;
			}
			set
			{
				if ((this._tMobileTime != value))
				{
					this._tMobileTime = value;
				}
			}
		}

		/// <summary>
		/// tSystemUpdateTime is the only nullable column in this trailing group, so it is DateTime?
		/// and may be null for a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="datetime")]
		public System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// As with the other DateTime? setters, a change is detected for null versus a
				// value and for differing Ticks, but not for a differing Kind alone.
				if ((this._tSystemUpdateTime != value))
				{
					this._tSystemUpdateTime = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
