/*
 * Maps rows of the SQL view dbo.vw_DataToolDupsWIP into LINQ to SQL entities made of plain
 * auto-properties with no change notification. Every column allows NULL and none is Required, so
 * code reading a row must expect null in any property, including the numeric nCount and Winner.
 * AutoSync.Never stops LINQ to SQL from refreshing values after a submit, and the static
 * constructor registers metadata-type attribute support once.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;



namespace bravator.Models
{
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.vw_DataToolDupsWIP")]
    public partial class vw_DataToolDupsWIP : MetTrackDatabaseView
    {
		
        /// <summary>
        /// Registering the provider here happens before the type is first used, so validation sees
        /// the attributes from an associated metadata class.
        /// </summary>
        static vw_DataToolDupsWIP()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_DataToolDupsWIP)), typeof(vw_DataToolDupsWIP));
        }

        public vw_DataToolDupsWIP()
        {
            OnCreated();
        }

        #region Extensibility Method Definitions
        partial void OnCreated();
        #endregion
		
		
		/// <summary>
		/// Col1 through Col5 share one shape: NVarChar(128), nullable, with StringLength 128, so a
		/// 129-character value fails validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string Col1 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string Col2 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string Col3 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string Col4 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string Col5 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string TableName { get; set; }
		
		/// <summary>
		/// Thirty-two characters is exactly the hexadecimal form of a 128-bit MD5 digest, which is
		/// the length this column and its StringLength allow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(32)]
		public string MD5 { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nCount { get; set; }
		
		/// <summary>
		/// Labels and UIDs are NVarChar(MAX) with no StringLength, so validation places no length
		/// limit on them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string Labels { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string UIDs { get; set; }
		
		/// <summary>
		/// Decimal(18,0), the same type as DataToolLog's key column, but nullable here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> Winner { get; set; }

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string TableNameDisplay { get; set; }
	}
}
