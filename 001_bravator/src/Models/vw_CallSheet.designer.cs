#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq.Mapping;
	using System.Linq;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.IO;
	using System.Text;
	using System;
	using Newtonsoft.Json;

	[MetadataType(typeof(vw_CallSheet.vw_CallSheet_Metadata))]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_CallSheets")]
	public class vw_CallSheet : MetTrackDatabaseView
	{
        static vw_CallSheet()
        {
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_CallSheet)),
                typeof(vw_CallSheet));
        }
		
		public vw_CallSheet()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nCallSheetUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nGroupUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nAssetUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nTypeUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nFacilityUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nDepartmentUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nWorkingFacilityUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nOwningLabUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nCategoryUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nSubCategoryUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nProcedureUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nTypeProcedureDefaultUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nAssignedTechUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nTechnicianUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nQCApprovedByUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nReturnedByUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nSubContractorUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nJobNumberUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nCalendarUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nInvoiceUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nCallSheetAttributeUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nSubContHours { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nSubContCost { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nSubContLabCost { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nCost { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nAllocated { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nAllocatedParts { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cContactInfo { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cInitialCondition { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cServiceReason { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cCallSheetType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cStickerType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cCallSheetStatus { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cCallSheetNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cCertificationNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cInterval { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cIntervalUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cTemperature { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cTemperatureUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cHumidity { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cHumidityUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cPressure { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cPressureUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cLocation { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cArea { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cCertFormat { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cWorkOrderResults { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tOpenDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tRequiredDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tDelayDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tMaintDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tMaintNextDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tQCApprovedDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tClosedDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tReturnedDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nQuantity { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nPriority { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nTechnicianPriority { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nRevision { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lExpedite { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lISOCert { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lOnSite { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lReturnNoMaint { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lSubContracted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lOOT { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lClosed { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lDelayed { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lCancelled { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mCallSheetNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mAccuracyNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mUncertaintyNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mSubContractorNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mOOTNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mStickerNotes { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public int lActive { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public int lDeleted { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public int lApproved { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public int lAdded { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nAddFacilityUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nAddUserUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public System.DateTime tAddTime { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nUpdateFacilityUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nUpdateUserUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public System.DateTime tUpdateTime { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public System.DateTime tMobileTime { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nImportUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cBarcode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cModelNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cSerialNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cDescription { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cPhysicalLocation { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nAssetQuantity { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tAssetNextMaintDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cNextMaintType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAssetInterval { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAssetIntervalUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required]
		public decimal nAssetTypeUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAssetPartNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cParentID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cParentBarcode { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cManufacturer { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cTyDescription { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cTyAuthority { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cFacilityName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cFacilityNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string RecallRule { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cDepartment { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cDepartmentNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cWorkingFacility { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cWorkingFacilityNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cOwningLab { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cOwningLabNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(80)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(80)]
		public string cCategory { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cSubCategory { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(150)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
		public string cProcedureName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cProcedureNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAuthority { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cTypeInterval { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cTypeIntervalUOM { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cMaintenanceType { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nStandardTime { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nStandardPrice { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> TPDnProcedureUID { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(101)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(101)]
		public string cAssignedTech { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(101)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(101)]
		public string cTechnician { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(101)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(101)]
		public string cQCApprovedBy { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(101)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(101)]
		public string cReturnedBy { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(100)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cSubContractor { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cSubContractorNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cJobOrderNumber { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lLevelOfEffort { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tTaskDueDate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cFileName { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cInvoiceNo { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tInvoicedate { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mCallSheetNotesText { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mAccuracyNotesText { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mUncertaintyNotesText { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mSubContractorNotesText { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mOOTNotesText { get; set; }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public string mStickerNotesText { get; set; }
		//*****************************  Mapped Columns  ***************************//
		public bool IsClosed { get { return string.Compare(cCallSheetStatus, "closed", true) == 0; } }

		public decimal? nDefaultProcedureUID
		{
			get
			{
				using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				{
					var proc = db.spl_GetDefaultProcedure(nTypeUID, cCallSheetType, "").FirstOrDefault();

					if (proc != null)
						return proc.nProcedureUID;
				}

				return null;
			}
		}

		//************************* Type Conversions *********************//
		public string ToJSON()
		{
			var serializer = new JsonSerializer();
			serializer.Converters.Add(new bravator.Json.ExtJsonDateConverter());
			serializer.NullValueHandling = NullValueHandling.Ignore;

			var sb = new StringBuilder();
			using (var sw = new StringWriter(sb))
			{
				serializer.Serialize(sw, this);
			}
			return sb.ToString();
		}

		public override ViewColumnSource MapToSource(string ColumnName)
		{
			switch (ColumnName)
			{
				//From Assets
				case "cID":
				case "cBarcode":
				case "cModelNumber":
				case "cSerialNumber":
				case "cDescription":
				case "cPhysicalLocation":
				case "cNextMaintType":
					return new ViewColumnSource("Assets", ColumnName);
				case "nAssetQuantity":
					return new ViewColumnSource("Assets", "nQuantity");
				case "tAssetNextMaintDate":
					return new ViewColumnSource("Assets", "tNextMaintDate");
				case "cAssetInterval":
					return new ViewColumnSource("Assets", "cInterval");
				case "cAssetIntervalUOM":
					return new ViewColumnSource("Assets", "cIntervalUOM");
				case "nAssetTypeUID":
					return new ViewColumnSource("Assets", "nTypeUID");
				case "cAssetPartNumber":
					return new ViewColumnSource("Assets", "cPartNumber");
				case "cParentID":
					return new ViewColumnSource("Assets", "cID");

				//From Type
				case "cTyDescription":
					return new ViewColumnSource("Types", "cDescription");
				case "cTyAuthority":
					return new ViewColumnSource("Types", "cAuthority");

				//From Category
				case "cCategory":
					return new ViewColumnSource("Category", "cDescription");

				//From Subcategory
				case "cSubCategory":
					return new ViewColumnSource("SubCategory", "cDescription");

				//From Procedure
				case "cProcedureName":
				case "cProcedureNumber":
				case "cAuthority":
					return new ViewColumnSource("Procedures", ColumnName);

				//From TypeProcedureDefaults
				case "cMaintenanceType":
				case "nStandardTime":
				case "nStandardPrice":
					return new ViewColumnSource("TypeProcedureDefaults", ColumnName);
				case "cTypeInterval":
					return new ViewColumnSource("TypeProcedureDefaults", "cInterval");
				case "cTypeIntervalUOM":
					return new ViewColumnSource("TypeProcedureDefaults", "cIntervalUOM");
				case "TPDnProcedureUID":
					return new ViewColumnSource("TypeProcedureDefaults", "nProcedureUID");

				//From JobNumbers
				case "cJobOrderNumber":
				case "lLevelOfEffort":
					return new ViewColumnSource("JobNumbers", ColumnName);

				//From Calendar
				case "tTaskDueDate":
					return new ViewColumnSource("Calendar", ColumnName);

				//From CallSheetAttributes
				case "cFileName":
					return new ViewColumnSource("CallSheetAttributes", ColumnName);

				//From Invoices
				case "cInvoiceNo":
				case "tInvoicedate":
					return new ViewColumnSource("Invoices", ColumnName);

				//From Notes
				case "mCallSheetNotesText":
				case "mAccuracyNotesText":
				case "mUncertaintyNotesText":
				case "mSubContractorNotesText":
				case "mOOTNotesText":
				case "mStickerNotesText":
					return new ViewColumnSource("CallSheets", ColumnName.Replace("Text", ""));

				default:
					if (typeof(CallSheet).GetProperty(ColumnName) != null)
						return new ViewColumnSource("CallSheets", ColumnName);
					else
						break;
			}
			return null;
		}

        public class vw_CallSheet_Metadata { 
            [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Nullable<decimal> nFacilityUID { get; set; }
            
            [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Nullable<decimal> nDepartmentUID { get; set; }
            
            [bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
            public Nullable<decimal> nTypeUID { get; set; }
            
            [bravator.Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
            public Nullable<decimal> nJobNumberUID { get; set; }

            [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
            [Required]
            public Nullable<decimal> nWorkingFacilityUID { get; set; }
            
            [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
            [Required]
            public Nullable<decimal> nOwningLabUID { get; set; }


            [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
            public Nullable<decimal> nQCApprovedByUID { get; set; }
            
            [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
            public Nullable<decimal> nAssignedTechUID { get; set; }
            
            [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
            public Nullable<decimal> nTechnicianUID { get; set; }

            [bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
            public Nullable<decimal> nProcedureUID { get; set; }

            [bravator.Helpers.ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
            public Nullable<decimal> nTypeProcedureDefaultUID { get; set; }

            [bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
            public Nullable<decimal> nCategoryUID { get; set; }

            [bravator.Helpers.ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
            public Nullable<decimal> nSubCategoryUID { get; set; }

            [bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
            public Nullable<decimal> nReturnedByUID { get; set; }

            [bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
            public Nullable<decimal> nSubContractorUID { get; set; }

            [bravator.Helpers.ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
            public Nullable<decimal> nInvoiceUID { get; set; }

            [bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
            public Nullable<decimal> nDefaultProcedureUID { get; set; }
        
        }
	}
}
#pragma warning restore 1591
