/*
 * Maps rows of the vw_ConfigTableColumns view as plain auto-properties: every column of
 * ConfigTableColumn, plus a config table key, a nullable data key and several text columns. No
 * property is marked as primary key, none raises change notifications, and the class has no
 * insert, update or delete members. The static constructor registers the same metadata description
 * provider as the table class does.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_ConfigTableColumns")]
	public  class vw_ConfigTableColumn : bravator.Models.MetTrackDatabaseView
	{
		
		/// <summary>
		/// Registers the provider so that TypeDescriptor-based validation also sees attributes from
		/// a linked metadata class.
		/// </summary>
		static vw_ConfigTableColumn()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_ConfigTableColumn)), typeof(vw_ConfigTableColumn));
		}

		public vw_ConfigTableColumn()
		{
		}
				
		#region Data Properties
		
		/// <summary>
		/// Every column here uses AutoSync.Never, so LINQ to SQL does not refresh these values from
		/// the database after a submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public decimal nConfigTableColumnUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required()]
		public decimal nAvailableConfigTableColumnUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
		public int nOrder {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
		public int lActive {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
		public int lDeleted {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
		public int lApproved {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)] 
        [Required()]
		public int lAdded {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
		public decimal nAddFacilityUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
		public decimal nAddUserUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public System.DateTime tAddTime {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
		public decimal nUpdateFacilityUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
		public decimal nUpdateUserUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public System.DateTime tUpdateTime {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required()]
		public System.DateTime tMobileTime {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)] 
		public System.Nullable<decimal> nImportUID {get; set;}

		/// <summary>
		/// The columns from here on are not on ConfigTableColumn. nConfigTableUID is required,
		/// while nUCIDataUID may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)] 
        [Required()]
		public decimal nConfigTableUID {get; set;}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)] 
		public System.Nullable<decimal> nUCIDataUID {get; set;}

		/// <summary>
		/// StringLength matches the NVarChar size. AllowEmptyStrings lets validation accept an
		/// empty name while still rejecting null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(128) NOT NULL", CanBeNull=false)] 
		[StringLength(128)]
        [Required(AllowEmptyStrings=true)]
		public string cTableColumnName {get; set;}

        /// <summary>
        /// These four text columns are nullable and carry only a length limit, so validation
        /// accepts null or any string up to 150 or 50 characters, matching each column's NVarChar
        /// size.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = AutoSync.Never, DbType = "NVarChar(150)", CanBeNull = true)]
        [StringLength(150)]
		public string cModel {get; set;}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cField { get; set; }

        [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = AutoSync.Never, DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
		public string cProperty {get; set;}

        [global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync = AutoSync.Never, DbType = "NVarChar(150)", CanBeNull = true)]
        [StringLength(150)]
        public string cValue { get; set; }
		#endregion
	}

}
