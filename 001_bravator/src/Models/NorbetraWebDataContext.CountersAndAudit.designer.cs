namespace bravator.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	
	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accounts_INSERT")]
        public int? spl_Accounts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUsername", DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPassword", DbType="NVarChar(50)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccessLevel", DbType="NVarChar(4)")] string cAccessLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLabProblemManager", DbType="Int")] int? lLabProblemManager, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAccountUID", DbType="Decimal(18,0)")] ref decimal? nAccountUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAccountUID);
			nAccountUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Accounts_LIST")]
        public ISingleResult<Account> spl_Accounts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), includeInactive);
            return (ISingleResult<Account>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Accounts_RETRIEVE")]
        public ISingleResult<Account> spl_Accounts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccountUID", DbType = "Decimal(18,0)")] decimal? nAccountUID)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), nAccountUID);
            return (ISingleResult<Account>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="LastCallSheetUID", IsComposable=true)]
		public decimal? LastCallSheetUID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AssetUID", DbType="Decimal(18,0)")] decimal? assetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CallSheetType", DbType="VarChar(50)")] string callSheetType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), assetUID, callSheetType);
			return ((decimal?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SystemCounters_DELETE")]
		public int? spl_SystemCounters_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="Decimal(18,0)")] decimal? nSystemCounterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounterUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_SystemCounters_RETRIEVE")]
        public ISingleResult<SystemCounter> spl_SystemCounters_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nSystemCounterUID", DbType = "Decimal(18,0)")] decimal? nSystemCounterUID)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), nSystemCounterUID);
            return (ISingleResult<SystemCounter>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SystemCounters_INSERT")]
		public int? spl_SystemCounters_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocationID", DbType="NVarChar(50)")] string cLocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCurrentCount", DbType="NVarChar(50)")] string cCurrentCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="Decimal(18,0)")] ref decimal? nSystemCounterUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSystemCounterUID);
			nSystemCounterUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_SystemCounters_LIST")]
        public ISingleResult<SystemCounter> spl_SystemCounters_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), includeInactive);
            return (ISingleResult<SystemCounter>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SystemCounters_UPDATE")]
		public int? spl_SystemCounters_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="Decimal(18,0)")] decimal? nSystemCounterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocationID", DbType="NVarChar(50)")] string cLocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCurrentCount", DbType="NVarChar(50)")] string cCurrentCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounterUID, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_GetStandardUseCount")]
		public int? spl_GetStandardUseCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] decimal? nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UseCount", DbType="Int")] ref int? useCount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, tMaintDate, tNextMaintDate, useCount);
			useCount = ((int?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AuditLink_DELETE")]
		public int? spl_AuditLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="Decimal(18,0)")] decimal? nAuditLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAuditLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AuditLink_UPDATE")]
		public int? spl_AuditLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="Decimal(18,0)")] decimal? nAuditLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(50)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReturnValue", DbType="NVarChar(50)")] string cReturnValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomSelect", DbType="NVarChar(MAX)")] string mCustomSelect, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAuditLinkUID, cColumnName, cTableName, cReturnValue, mCustomSelect, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AuditLink_INSERT")]
		public int? spl_AuditLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(50)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReturnValue", DbType="NVarChar(50)")] string cReturnValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomSelect", DbType="NVarChar(MAX)")] string mCustomSelect, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="Decimal(18,0)")] ref decimal? nAuditLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cColumnName, cTableName, cReturnValue, mCustomSelect, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAuditLinkUID);
			nAuditLinkUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_AuditLink_LIST")]
        public ISingleResult<AuditLink> spl_AuditLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), includeInactive);
            return (ISingleResult<AuditLink>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_AuditLink_RETRIEVE")]
        public ISingleResult<AuditLink> spl_AuditLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAuditLinkUID", DbType = "Decimal(18,0)")] decimal? nAuditLinkUID)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), nAuditLinkUID);
            return (ISingleResult<AuditLink>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandardReadings_UPDATE")]
		public int? spl_PointStandardReadings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="Decimal(18,0)")] decimal? nPointStandardReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardUID", DbType="Decimal(18,0)")] decimal? nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingUnitUID", DbType="Decimal(18,0)")] decimal? nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingFormatUID", DbType="Decimal(18,0)")] decimal? nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] decimal? nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingOrdinal", DbType="Int")] int? nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReading", DbType="Float")] double? nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReadingDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingUnit", DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingLabel", DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingType", DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardReadingUID, nPointStandardUID, nReadingUnitUID, nReadingFormatUID, nAssetUID, nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandardReadings_DELETE")]
		public int? spl_PointStandardReadings_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="Decimal(18,0)")] decimal? nPointStandardReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandardReadings_INSERT")]
		public int? spl_PointStandardReadings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardUID", DbType="Decimal(18,0)")] decimal? nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingUnitUID", DbType="Decimal(18,0)")] decimal? nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingFormatUID", DbType="Decimal(18,0)")] decimal? nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] decimal? nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingOrdinal", DbType="Int")] int? nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReading", DbType="Float")] double? nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReadingDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingUnit", DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingLabel", DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingType", DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="Decimal(18,0)")] ref decimal? nPointStandardReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID, nReadingUnitUID, nReadingFormatUID, nAssetUID, nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStandardReadingUID);
			nPointStandardReadingUID = ((decimal?)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_PointStandardReadings_LIST")]
        public ISingleResult<PointStandardReading> spl_PointStandardReadings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), includeInactive);
            return (ISingleResult<PointStandardReading>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_PointStandardReadings_RETRIEVE")]
        public ISingleResult<PointStandardReading> spl_PointStandardReadings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nPointStandardReadingUID", DbType = "Decimal(18,0)")] decimal? nPointStandardReadingUID)
        {
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodInfo.GetCurrentMethod(), nPointStandardReadingUID);
            return (ISingleResult<PointStandardReading>)result.ReturnValue;
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataCheckSQL_DELETE")]
		public int? spl_DataCheckSQL_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="Decimal(18,0)")] decimal? nDataCheckSQLUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
	}
	
}
#pragma warning restore 1591
