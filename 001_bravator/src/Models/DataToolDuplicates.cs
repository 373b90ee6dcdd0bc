/*
 * Maps two database views into read-only LINQ to SQL row types: one pairs a table name with a
 * label text, the other holds a count, a table name and an MD5 value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    /// <summary>
    /// The static constructor registers associated metadata so validation attributes on a linked
    /// metadata class are seen.
    /// </summary>
    [Table(Name = "dbo." + "vw_DataToolDupsWIPLabels")]
    public class vw_DataToolDupsWIPLabel : MetTrackDatabaseView
    {
        static vw_DataToolDupsWIPLabel()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_DataToolDupsWIPLabel)), typeof(vw_DataToolDupsWIPLabel));
        }

        public vw_DataToolDupsWIPLabel()
        {
        }

        /// <summary>
        /// AutoSync.Never stops LINQ to SQL from refreshing these values after writes; every column
        /// here is nullable.
        /// </summary>
        [StringLength(128)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(128)", CanBeNull = true)]
        public string TableName { get; set; }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string Labels { get; set; }
    }

    [Table(Name = "dbo." + "vw_DataToolConflictWIP")]
    public class vw_DataToolConflictWIP : MetTrackDatabaseView
    {
        static vw_DataToolConflictWIP()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_DataToolConflictWIP)), typeof(vw_DataToolConflictWIP));
        }

        public vw_DataToolConflictWIP()
        {
        }

        /// <summary>
        /// Nullable int, so a null view value stays distinct from a count of zero.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int", CanBeNull = true)]
        public int? nCount { get; set; }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(128)", CanBeNull = true)]
        [StringLength(128)]
        public string TableName { get; set; }

        /// <summary>
        /// Thirty-two characters fits an MD5 digest written as hexadecimal text.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)", CanBeNull = true)]
        [StringLength(32)]
        public string MD5 { get; set; }
    }
}
