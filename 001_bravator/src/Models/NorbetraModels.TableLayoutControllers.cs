/*
 * Defines the view model that the batch change form binds to, with one nullable property per
 * editable call sheet column so that unset form fields stay null. Column attributes give each
 * property's storage name and database type, and the StringLength limits match the nvarchar sizes.
 * MapToSource reports which table or view a given column name is read from.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using bravator.Helpers;

namespace bravator.Models {
	[Table(Name = "CallSheets")]
	public class BatchChangeViewModel : IHasColumnMappings {
		[ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Column(Storage = "nSubContractorUID", DbType = "decimal(18,2) NULL", CanBeNull = true)]
		public decimal? nSubContractorUID { get; set; }
		[StringLength(50)]
		[Column(Storage = "cStatus", DbType = "nvarchar(50) NULL", CanBeNull = true)]
		public string cStatus { get; set; }
		[StringLength(50)]
		[Column(Storage = "cLocation", DbType = "nvarchar(50) NULL", CanBeNull = true)]
		public string cLocation { get; set; }
		/// <summary>
		/// Limited to 3700 characters to match nvarchar(3700); MapToSource places this note in
		/// CallSheetLog rather than CallSheets.
		/// </summary>
		[StringLength(3700)]
		[Column(Storage = "mLogNote", DbType = "nvarchar(3700) NULL", CanBeNull = true)]
		public string mLogNote { get; set; }
		[StringLength(3700)]
		[Column(Storage = "mSubContractorNotes", DbType = "nvarchar(3700) NULL", CanBeNull = true)]
		public string mSubContractorNotes { get; set; }
		[Column(Storage = "tDelayDate", DbType = "datetime NULL", CanBeNull = true)]
		public DateTime? tDelayDate { get; set; }
		/// <summary>
		/// The l-prefixed int properties hold flags; the batch controller copies them to a call
		/// sheet only when they are 0 or 1, so null means keep the sheet's value.
		/// </summary>
		[Column(Storage = "lSubContracted", DbType = "int NULL", CanBeNull = true)]
		public int? lSubContracted { get; set; }
		[Column(Storage = "tShipDate", DbType = "datetime NULL", CanBeNull = true)]
		public DateTime? tShipDate { get; set; }
		[ForeignKey("User", "Users", "nUserUID")]
		[Column(Storage = "nQCApprovedByUID", DbType = "decimal(18,2) NULL", CanBeNull = true)]
		public decimal? nQCApprovedByUID { get; set; }
		[Column(Storage = "tQCApprovedDate", DbType = "datetime NULL", CanBeNull = true)]
		public DateTime? tQCApprovedDate { get; set; }
		[Column(Storage = "lPrintList", DbType = "int NULL", CanBeNull = true)]
		public int? lPrintList { get; set; }
		[Column(Storage = "lCancelled", DbType = "int NULL", CanBeNull = true)]
		public int? lCancelled { get; set; }
		[Column(Storage = "lReturnNoMaint", DbType = "int NULL", CanBeNull = true)]
		public int? lReturnNoMaint { get; set; }
		[Column(Storage = "lDelayed", DbType = "int NULL", CanBeNull = true)]
		public int? lDelayed { get; set; }
		[Column(Storage = "lOnSite", DbType = "int NULL", CanBeNull = true)]
		public int? lOnSite { get; set; }
		[Column(Storage = "lExpedite", DbType = "int NULL", CanBeNull = true)]
		public int? lExpedite { get; set; }
		[Column(Storage = "lISOCert", DbType = "int NULL", CanBeNull = true)]
		public int? lISOCert { get; set; }
		[Column(Storage = "tRequiredDate", DbType = "datetime NULL", CanBeNull = true)]
		public DateTime? tRequiredDate { get; set; }
		[Column(Storage = "nPriority", DbType = "int NULL", CanBeNull = true)]
		public int? nPriority { get; set; }

		/// <summary>
		/// Maps lPrintList to BatchChange, the three status-log fields to CallSheetLog, and every
		/// other name, tShipDate and unknown names included, to CallSheets. For example "mLogNote"
		/// gives CallSheetLog and "nPriority" gives CallSheets.
		/// </summary>
		public ViewColumnSource MapToSource(string ColumnName) {
			switch (ColumnName) {
				case "lPrintList":
					return new ViewColumnSource("BatchChange", ColumnName);
				case "cStatus":
				case "cLocation":
				case "mLogNote":
					return new ViewColumnSource("CallSheetLog", ColumnName);
				case "tShipDate":
					return new ViewColumnSource("CallSheets", ColumnName);
			}
			return new ViewColumnSource("CallSheets", ColumnName);
		}
	}
}
