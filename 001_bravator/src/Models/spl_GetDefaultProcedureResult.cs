/*
 * Carries one row of a procedure-default result, which LINQ to SQL maps column by column into the
 * backing fields named by Storage. Nullable columns use string or decimal? properties. The two NOT
 * NULL Decimal(18,0) columns use plain decimal, so a row object holds 0 in them until a value is
 * set. Setters assign only when the new value differs and have no other effect.
 */
namespace bravator.Models
{
	public class spl_GetDefaultProcedureResult
	{

		private string _cInterval;

		private string _cIntervalUOM;

		private string _cMaintenanceType;

		private System.Nullable<decimal> _nStandardTime;

		private System.Nullable<decimal> _nStandardPrice;

		private string _cProcedureName;

		private string _cProcedureNumber;

		private decimal _nProcedureUID;

		private decimal _nTypeProcedureDefaultUID;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cInterval", DbType="VarChar(50)")]
		public string cInterval
		{
			get
			{
				return this._cInterval;
			}
			set
			{
				if ((this._cInterval != value))
				{
					this._cInterval = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cIntervalUOM", DbType="VarChar(50)")]
		public string cIntervalUOM
		{
			get
			{
				return this._cIntervalUOM;
			}
			set
			{
				if ((this._cIntervalUOM != value))
				{
					this._cIntervalUOM = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMaintenanceType", DbType="VarChar(50)")]
		public string cMaintenanceType
		{
			get
			{
				return this._cMaintenanceType;
			}
			set
			{
				if ((this._cMaintenanceType != value))
				{
					this._cMaintenanceType = value;
				}
			}
		}

		/// <summary>
		/// Decimal(18,2) keeps two fractional digits. Decimal equality is numeric, so setting 1.50m
		/// when the field holds 1.5m compares equal and leaves the old scale in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStandardTime", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nStandardTime
		{
			get
			{
				return this._nStandardTime;
			}
			set
			{
				if ((this._nStandardTime != value))
				{
					this._nStandardTime = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nStandardPrice", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nStandardPrice
		{
			get
			{
				return this._nStandardPrice;
			}
			set
			{
				if ((this._nStandardPrice != value))
				{
					this._nStandardPrice = value;
				}
			}
		}

		/// <summary>
		/// These NVarChar columns hold Unicode text, unlike the VarChar columns above. The limits
		/// of 150 and 50 belong to the columns; the property does not enforce them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProcedureName", DbType="NVarChar(150)")]
		public string cProcedureName
		{
			get
			{
				return this._cProcedureName;
			}
			set
			{
				// String != compares contents ordinally. Assigning an equal string from another
				// instance keeps the existing reference, while a case difference such as "A"
				// versus "a" counts as a change.
				if ((this._cProcedureName != value))
				{
					this._cProcedureName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProcedureNumber", DbType="NVarChar(50)")]
		public string cProcedureNumber
		{
			get
			{
				return this._cProcedureNumber;
			}
			set
			{
				if ((this._cProcedureNumber != value))
				{
					this._cProcedureNumber = value;
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) allows up to 18 whole digits with no fraction. CanBeNull=false matches the
		/// non-nullable decimal type, which cannot hold a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProcedureUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nProcedureUID
		{
			get
			{
				return this._nProcedureUID;
			}
			set
			{
				if ((this._nProcedureUID != value))
				{
					this._nProcedureUID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeProcedureDefaultUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nTypeProcedureDefaultUID
		{
			get
			{
				return this._nTypeProcedureDefaultUID;
			}
			set
			{
				if ((this._nTypeProcedureDefaultUID != value))
				{
					this._nTypeProcedureDefaultUID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
