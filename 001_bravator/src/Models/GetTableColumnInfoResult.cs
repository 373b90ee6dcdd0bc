/*
 * Holds one row of a column-description result. LINQ to SQL matches each result column to a
 * property through its ColumnAttribute, then writes the value into the field named by Storage.
 * Setters store a value only when it differs from the current one, and they raise no change
 * notification.
 */
namespace bravator.Models
{
	public class GetTableColumnInfoResult
	{

		private string _key;

		private byte _xtype;

		private string _type;

		private short _length;

		private System.Nullable<short> _prec;

		private string _label;

		/// <summary>
		/// Name maps this property to the bracketed column [key]. The other properties give no
		/// Name, so LINQ to SQL matches them by property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key", Name="[key]", DbType="NVarChar(128)")]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				if ((this._key != value))
				{
					this._key = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xtype", DbType="TinyInt NOT NULL", CanBeNull=false)]
		public byte xtype
		{
			get
			{
				return this._xtype;
			}
			set
			{
				if ((this._xtype != value))
				{
					this._xtype = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type != value))
				{
					this._type = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_length", DbType="SmallInt NOT NULL", CanBeNull=false)]
		public short length
		{
			get
			{
				return this._length;
			}
			set
			{
				if ((this._length != value))
				{
					this._length = value;
				}
			}
		}

		/// <summary>
		/// prec is a short?. When the field and the new value are both null, the lifted != yields
		/// false and nothing is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prec", DbType="SmallInt")]
		public System.Nullable<short> prec
		{
			get
			{
				return this._prec;
			}
			set
			{
				if ((this._prec != value))
				{
					this._prec = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_label", DbType="NVarChar(128)")]
		public string label
		{
			get
			{
				return this._label;
			}
			set
			{
				if ((this._label != value))
				{
					this._label = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
