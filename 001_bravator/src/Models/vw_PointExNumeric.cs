/*
 * Maps rows of the database view dbo.vw_PointExNumerics to objects for LINQ to SQL, with each
 * property bound by its Column attribute to the view column spelled the same way. The
 * DataAnnotations attributes beside each Column restate the column limits, NOT NULL as Required
 * and NVarChar size as StringLength, so any validator that reads attributes through TypeDescriptor
 * applies the same limits. The static constructor registers a type-description provider, which is
 * what routes those TypeDescriptor lookups. Apart from two decimal identifiers, each row carries
 * sixty optional text fields, four int flags, and add and update audit identifiers and times.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// Binds the class to dbo.vw_PointExNumerics, and LINQ to SQL queries that name, so renaming or
	/// moving the view must be mirrored here.
	/// </summary>
	[Table(Name = "dbo.vw_PointExNumerics")]
	public class vw_PointExNumeric : MetTrackDatabaseView
	{
		/// <summary>
		/// Runs once, just before the first instance is created or a static member is used. Writing
		/// typeof(vw_PointExNumeric) alone does not trigger it, so TypeDescriptor queries made on
		/// the type before that point do not go through the provider registered below.
		/// </summary>
		static vw_PointExNumeric()
		{
			// AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor merge in
			// attributes from a class named by a MetadataType attribute, when one is present.
			// Registering it for this type sends all property and attribute lookups on
			// vw_PointExNumeric through it.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointExNumeric)), typeof(vw_PointExNumeric));
		}

		/// <summary>
		/// Decimal(18,0) has scale zero, so this holds whole numbers of up to 18 digits. Required
		/// cannot fail on a non-nullable decimal, because a boxed value type is never null; it only
		/// restates NOT NULL. With no Name given, the column name is taken from the property name,
		/// so renaming the property breaks the mapping. AutoSync.Never on each column means LINQ to
		/// SQL never reads these members back after an insert or update.
		/// </summary>
		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nPointExNumericUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nPointUID { get; set; }

		/// <summary>
		/// All sixty nFieldNNN members share this shape: nullable NVarChar(1051) text.
		/// StringLength(1051) matches the column size, so validation rejects a string longer than
		/// 1051 characters, while null and empty strings pass. The values stay strings, and the
		/// class does no numeric parsing of them.
		/// </summary>
		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField001 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField002 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField003 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField004 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField005 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField006 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField007 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField008 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField009 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField010 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField011 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField012 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField013 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField014 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField015 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField016 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField017 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField018 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField019 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField020 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField021 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField022 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField023 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField024 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField025 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField026 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField027 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField028 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField029 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField030 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField031 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField032 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField033 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField034 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField035 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField036 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField037 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField038 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField039 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField040 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField041 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField042 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField043 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField044 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField045 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField046 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField047 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField048 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField049 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField050 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField051 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField052 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField053 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField054 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField055 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField056 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField057 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField058 { get; set; }

		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField059 { get; set; }

		/// <summary>
		/// This is the last of the sixty text fields. A new column in the view needs its own
		/// property with the same attribute pair, because LINQ to SQL fills only the members that
		/// are mapped and ignores any other columns the view returns.
		/// </summary>
		[Column(DbType = "NVarChar(1051)", CanBeNull = true, AutoSync = AutoSync.Never), StringLength(1051)]
		public string nField060 { get; set; }

		/// <summary>
		/// The l-prefixed flags are plain ints, not bools. The class therefore passes through
		/// whatever integer the view returns and sets no 0/1 range, and in a new instance each flag
		/// defaults to 0.
		/// </summary>
		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lActive { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lDeleted { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lApproved { get; set; }

		[Column(DbType = "Int NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public int lAdded { get; set; }

		/// <summary>
		/// The audit identifiers use the same whole-number Decimal(18,0) form as the identifiers
		/// above.
		/// </summary>
		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nAddFacilityUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nAddUserUID { get; set; }

		/// <summary>
		/// This maps to a non-nullable DateTime with CanBeNull = false. A NULL returned by the view
		/// here would make materializing the row fail rather than yield a default date.
		/// </summary>
		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tAddTime { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nUpdateFacilityUID { get; set; }

		[Column(DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public decimal nUpdateUserUID { get; set; }

		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tUpdateTime { get; set; }

		/// <summary>
		/// Like the add and update times, this is required and non-nullable, so the same failure on
		/// NULL applies.
		/// </summary>
		[Column(DbType = "DateTime NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never), Required]
		public System.DateTime tMobileTime { get; set; }

		/// <summary>
		/// This is the only nullable date in the row. Because it is Nullable&lt;DateTime&gt; with
		/// CanBeNull = true, a NULL arrives as null instead of failing, and callers must check
		/// HasValue before reading Value.
		/// </summary>
		[Column(DbType = "DateTime", CanBeNull = true, AutoSync = AutoSync.Never)]
		public Nullable<System.DateTime> tSystemUpdateTime { get; set; }

	}
}
