#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportLogs_DELETE")]
		public System.Nullable<int> spl_ImportLogs_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportLogs_INSERT")]
		public System.Nullable<int> spl_ImportLogs_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportLogUID);
			nImportLogUID = ((System.Nullable<decimal>)(result.GetParameterValue(8)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportLogs_LIST")]
		public ISingleResult<ImportLog> spl_ImportLogs_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ImportLog>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportLogs_RETRIEVE")]
		public ISingleResult<ImportLog> spl_ImportLogs_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID);
			return ((ISingleResult<ImportLog>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportLogs_UPDATE")]
		public System.Nullable<int> spl_ImportLogs_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID, nImportUID, cLog, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_GetFacilitiesForPortalUser")]
		public ISingleResult<spl_Facilities_GetFacilitiesForPortalUserResult> spl_Facilities_GetFacilitiesForPortalUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<spl_Facilities_GetFacilitiesForPortalUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_GetFacilitiesForUser")]
		public ISingleResult<spl_Facilities_GetFacilitiesForUserResult> spl_Facilities_GetFacilitiesForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<spl_Facilities_GetFacilitiesForUserResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportSetups_DELETE")]
		public System.Nullable<int> spl_ImportSetups_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportSetups_UPDATE")]
		public System.Nullable<int> spl_ImportSetups_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSeparator", DbType="NChar(5)")] string cSeparator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat1", DbType="NChar(10)")] string cDateFormat1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat2", DbType="NChar(10)")] string cDateFormat2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat3", DbType="NChar(10)")] string cDateFormat3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat4", DbType="NChar(10)")] string cDateFormat4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lConvertToCaps", DbType="Int")] System.Nullable<int> lConvertToCaps, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseTab", DbType="Int")] System.Nullable<int> lUseTab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseInCalStandardsOnly", DbType="Int")] System.Nullable<int> lUseInCalStandardsOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, nImportDefinitionUID, cSeparator, cDateFormat1, cDateFormat2, cDateFormat3, cDateFormat4, cDescription, lConvertToCaps, lUseTab, lUseInCalStandardsOnly, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportSetups_INSERT")]
		public System.Nullable<int> spl_ImportSetups_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSeparator", DbType="NChar(5)")] string cSeparator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat1", DbType="NChar(10)")] string cDateFormat1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat2", DbType="NChar(10)")] string cDateFormat2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat3", DbType="NChar(10)")] string cDateFormat3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat4", DbType="NChar(10)")] string cDateFormat4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lConvertToCaps", DbType="Int")] System.Nullable<int> lConvertToCaps, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseTab", DbType="Int")] System.Nullable<int> lUseTab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseInCalStandardsOnly", DbType="Int")] System.Nullable<int> lUseInCalStandardsOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportSetupUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, cSeparator, cDateFormat1, cDateFormat2, cDateFormat3, cDateFormat4, cDescription, lConvertToCaps, lUseTab, lUseInCalStandardsOnly, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportSetupUID);
			nImportSetupUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportSetups_LIST")]
		public ISingleResult<ImportSetup> spl_ImportSetups_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ImportSetup>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportSetups_RETRIEVE")]
		public ISingleResult<ImportSetup> spl_ImportSetups_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID);
			return ((ISingleResult<ImportSetup>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitionFields_DELETE")]
		public System.Nullable<int> spl_ImportDefinitionFields_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitionFields_UPDATE")]
		public System.Nullable<int> spl_ImportDefinitionFields_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTable", DbType="NVarChar(128)")] string cTable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(128)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID, nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitionFields_INSERT")]
		public System.Nullable<int> spl_ImportDefinitionFields_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTable", DbType="NVarChar(128)")] string cTable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(128)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportDefinitionFieldUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefinitionFieldUID);
			nImportDefinitionFieldUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitionFields_LIST")]
		public ISingleResult<ImportDefinitionField> spl_ImportDefinitionFields_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ImportDefinitionField>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitionFields_RETRIEVE")]
		public ISingleResult<ImportDefinitionField> spl_ImportDefinitionFields_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionFieldUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID);
			return ((ISingleResult<ImportDefinitionField>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Imports_DELETE")]
		public System.Nullable<int> spl_Imports_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Imports_UPDATE")]
		public System.Nullable<int> spl_Imports_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(248)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSkipHeaderRows", DbType="Int")] System.Nullable<int> nSkipHeaderRows, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRunDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tRunDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, nImportSetupUID, cFileName, nSkipHeaderRows, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Imports_INSERT")]
		public System.Nullable<int> spl_Imports_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(248)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSkipHeaderRows", DbType="Int")] System.Nullable<int> nSkipHeaderRows, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRunDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tRunDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, cFileName, nSkipHeaderRows, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID);
			nImportUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Imports_LIST")]
		public ISingleResult<Import> spl_Imports_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Import>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Imports_RETRIEVE")]
		public ISingleResult<Import> spl_Imports_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID);
			return ((ISingleResult<Import>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
