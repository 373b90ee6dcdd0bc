/*
 * Maps rows of the SQL view dbo.vw_DataToolDelWIP as LINQ to SQL entities built from plain
 * auto-properties, so reading a row fills the properties directly and assigning them raises no
 * change notifications. With AutoSync.Never on every column, LINQ to SQL never refreshes these
 * values from the database after a submit.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;



namespace bravator.Models
{
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.vw_DataToolDelWIP")]
    public partial class vw_DataToolDelWIP : MetTrackDatabaseView
    {
		
        /// <summary>
        /// Runs once per type and lets TypeDescriptor pick up attributes from an associated
        /// metadata class.
        /// </summary>
        static vw_DataToolDelWIP()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_DataToolDelWIP)), typeof(vw_DataToolDelWIP));
        }

        public vw_DataToolDelWIP()
        {
            OnCreated();
        }

        #region Extensibility Method Definitions
        partial void OnCreated();
        #endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string TableName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(128)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(128)]
		public string UIDColumn { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nCount { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string UIDs { get; set; }
		
		/// <summary>
		/// This is the only column declared NOT NULL and Required; every other property may hold
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int nOrder { get; set; }

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string TableNameDisplay { get; set; }
	}
}
