/*
 * Holds one row with a single non-nullable Decimal(18,0) column, nCustomerAssetUID, which LINQ to
 * SQL writes into _nCustomerAssetUID through the Storage mapping.
 */
namespace bravator.Models
{
	public class spl_NextCountResult
	{

		private decimal _nCustomerAssetUID;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCustomerAssetUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nCustomerAssetUID
		{
			get
			{
				return this._nCustomerAssetUID;
			}
			set
			{
				if ((this._nCustomerAssetUID != value))
				{
					this._nCustomerAssetUID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
