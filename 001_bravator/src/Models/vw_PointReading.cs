/*
 * Maps rows of the view dbo.vw_PointReadings for LINQ to SQL, using the same attribute pattern and
 * static provider registration as vw_PointExNumeric. Each row carries three decimal identifiers
 * and one reading: its text value, an optional time and ordinal, and three short labels. These are
 * followed by the same int flags and audit columns.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	[Table(Name = "dbo.vw_PointReadings")]
	public class vw_PointReading : MetTrackDatabaseView
	{
		/// <summary>
		/// As in vw_PointExNumeric, the provider is registered only once the type is first
		/// instantiated or one of its static members is used.
		/// </summary>
		static vw_PointReading()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointReading)), typeof(vw_PointReading));
		}

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nPointReadingUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nPointUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nAssetUID { get; set; }

		/// <summary>
		/// The reading is text of up to 1051 characters, the same size as the numbered fields in
		/// vw_PointExNumeric, and the class does no numeric conversion of it.
		/// </summary>
		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nReading { get; set; }

		/// <summary>
		/// Unlike the audit times, this is nullable, so a reading may come back without a time;
		/// check HasValue before use.
		/// </summary>
		[Column(DbType = "DateTime", CanBeNull = true, AutoSync = AutoSync.Never)]
		public Nullable<System.DateTime> tReadingDateTime { get; set; }

		/// <summary>
		/// A NULL ordinal stays null rather than becoming 0, so any code that sorts by it must
		/// decide where nulls go.
		/// </summary>
		[Column(DbType = "Int", CanBeNull = true, AutoSync = AutoSync.Never)]
		public Nullable<int> nReadingOrdinal { get; set; }

		/// <summary>
		/// The three c-prefixed columns are capped at 50 characters. StringLength(50) rejects
		/// longer strings during validation, while null passes.
		/// </summary>
		[Column(DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(50)]
		public string cReadingUnit { get; set; }

		[Column(DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(50)]
		public string cReadingLabel { get; set; }

		[Column(DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(50)]
		public string cReadingType { get; set; }

		/// <summary>
		/// These flags and audit columns repeat the int, decimal and DateTime rules described for
		/// vw_PointExNumeric, including failure on a NULL in any non-nullable column.
		/// </summary>
		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lActive { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lDeleted { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lApproved { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lAdded { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nAddFacilityUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nAddUserUID { get; set; }

		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tAddTime { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nUpdateFacilityUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nUpdateUserUID { get; set; }

		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tUpdateTime { get; set; }

		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tMobileTime { get; set; }

		[Column(DbType = "DateTime", CanBeNull = true, AutoSync = AutoSync.Never)]
		public Nullable<System.DateTime> tSystemUpdateTime { get; set; }

	}
}
