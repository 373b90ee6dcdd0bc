namespace bravator.Models {
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	
	
		
	[Table(Name="dbo.vw_CallSheetResultEx")]
	public class vw_CallSheetResultEx : MetTrackDatabaseView
	{

		#region Extensibility Method Definitions

		static vw_CallSheetResultEx()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheetResultEx)), typeof(vw_CallSheetResultEx));
		}

		#endregion

		
		public vw_CallSheetResultEx()
		{
		}

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nCallSheetResultExUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nCallSheetResultUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField001 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField002 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField003 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField004 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField005 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField006 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField007 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField008 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField009 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField010 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField011 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField012 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField013 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField014 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField015 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField016 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField017 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField018 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField019 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField020 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField021 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField022 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField023 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField024 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField025 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField026 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField027 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField028 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField029 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(1051)]
		public string nField030 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField001 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField002 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField003 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField004 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField005 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField006 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField007 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField008 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField009 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField010 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField011 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField012 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField013 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField014 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField015 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField016 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField017 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField018 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField019 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField020 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField021 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField022 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField023 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField024 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField025 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField026 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField027 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField028 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField029 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField030 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField031 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField032 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField033 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField034 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField035 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField036 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField037 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField038 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField039 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField040 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField041 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField042 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField043 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField044 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField045 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField046 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField047 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField048 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField049 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(255)", IsPrimaryKey=false, CanBeNull=true)]
		[StringLength(255)]
		public string cField050 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<int> lField001 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<int> lField002 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<int> lField003 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<int> lField004 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<int> lField005 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tField001 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tField002 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tField003 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tField004 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tField005 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", IsPrimaryKey=false, CanBeNull=true)]
		public string mField001 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", IsPrimaryKey=false, CanBeNull=true)]
		public string mField002 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", IsPrimaryKey=false, CanBeNull=true)]
		public string mField003 { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public int lActive { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public int lDeleted { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public int lApproved { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public int lAdded { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nAddFacilityUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nAddUserUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public System.DateTime tAddTime { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nUpdateFacilityUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public decimal nUpdateUserUID { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public System.DateTime tUpdateTime { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", IsPrimaryKey=false, CanBeNull=false)]
		[Required]
		public System.DateTime tMobileTime { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="DateTime", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }

		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", IsPrimaryKey=false, CanBeNull=true)]
		public System.Nullable<decimal> nImportUID { get; set; }
	}
	
}
#pragma warning restore 1591
