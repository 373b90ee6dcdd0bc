/*
 * Maps rows of the dbo.vw_CallSheetReadings view to a read-only LINQ to SQL type: plain
 * auto-properties with column attributes and no change notification. Each reading carries its call
 * sheet and template links, limit and as-found/as-left values as text, tolerance labels, display
 * order and a header flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    [Table(Name = "dbo.vw_CallSheetReadings")]
    public class vw_CallSheetReading : MetTrackDatabaseView
    {
        /// <summary>
        /// Registers the associated-metadata provider once per type, so TypeDescriptor-based
        /// validation also sees attributes from any metadata class declared for it.
        /// </summary>
        static vw_CallSheetReading()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheetReading)), typeof(vw_CallSheetReading));
        }

        public vw_CallSheetReading()
        {
        }

        #region Table columns
        /// <summary>
        /// No column is marked as the primary key, so LINQ to SQL treats instances as read-only and
        /// cannot submit updates or deletes for them.
        /// </summary>
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never, CanBeNull = false)]
        public decimal nCallSheetReadingUID {get;set;}

        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never, CanBeNull = false)]        
        public decimal nCallSheetUID {get;set;}

        [Column(DbType = "Decimal(18,0)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<decimal> nTemplateItemUID {get;set;}

        [StringLength(150)]
        [Column(DbType = "NVarChar(150)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cReadingName {get;set;}

        [StringLength(300)]
        [Column(DbType = "NVarChar(300)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cStepNumber {get;set;}

        /// <summary>
        /// The limit and reading columns are NVarChar(1051) text, not numbers; StringLength mirrors
        /// the width so validation matches what the view can hold.
        /// </summary>
        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cMinimum {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cMaximum {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cNominal {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cAsFound {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cAsLeft {get;set;}

        [StringLength(300)]
        [Column(DbType = "NVarChar(300)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cItemNote {get;set;}

        [StringLength(50)]
        [Column(DbType = "NVarChar(50)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cMeasurementType {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cMinimumAdj {get;set;}

        [StringLength(1051)]
        [Column(DbType = "NVarChar(1051)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cMaximumAdj {get;set;}

        [Column(DbType = "Int", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<int> nOrder {get;set;}

        [StringLength(50)]
        [Column(DbType = "NVarChar(50)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cFoundInTolerance {get;set;}

        [StringLength(50)]
        [Column(DbType = "NVarChar(50)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public string cLeftInTolerance {get;set;}

        /// <summary>
        /// Required integer flag from the view; unlike the nullable columns it always has a value,
        /// 0 when unset on a new instance.
        /// </summary>
        [Required]
        [Column(DbType = "Int NOT NULL", AutoSync = AutoSync.Never, CanBeNull = false)]
        public int lHeader {get;set;}

        [Required]
        [Column(DbType = "DateTime NOT NULL", AutoSync = AutoSync.Never, CanBeNull = false)]
        public DateTime tAddTime {get;set;}

        /// <summary>
        /// This link and the point links below are nullable, so a reading may have no result or
        /// point records attached.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<decimal> nCallSheetResultUID { get; set; }


        [Column(DbType = "Decimal(18,0)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<decimal> nPointUID { get; set; }

        [Column(DbType = "Decimal(18,0)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<decimal> nPointStatisticUID { get; set; }

        [Column(DbType = "Decimal(18,0)", AutoSync = AutoSync.Never, CanBeNull = true)]
        public Nullable<decimal> nPointToleranceUID { get; set; }
        #endregion
    }
}
