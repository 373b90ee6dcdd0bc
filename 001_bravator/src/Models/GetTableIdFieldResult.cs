/*
 * Holds the single name column of a result row, a nullable NVarChar(128) that LINQ to SQL writes
 * into _name.
 */
namespace bravator.Models
{
	public class GetTableIdFieldResult
	{

		private string _name;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(128)")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this._name = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
