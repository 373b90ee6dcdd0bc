#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Reflection;

	public partial class NorbetraWebDataContext
	{
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="GetGridHeaders")]
		public ISingleResult<GetGridHeadersResult> GetGridHeaders([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string Table)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			return ((ISingleResult<GetGridHeadersResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="GetTableColumnInfo")]
		public ISingleResult<GetTableColumnInfoResult> GetTableColumnInfo([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string Table)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			return ((ISingleResult<GetTableColumnInfoResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="GetTableIdField")]
		public ISingleResult<GetTableIdFieldResult> GetTableIdField([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string Table)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			return ((ISingleResult<GetTableIdFieldResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accounts_DELETE")]
		public System.Nullable<int> spl_Accounts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAccountUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accounts_UPDATE")]
		public System.Nullable<int> spl_Accounts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAccountUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4)")] string cAccessLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLabProblemManager, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accreditations_DELETE")]
		public System.Nullable<int> spl_Accreditations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accreditations_INSERT")]
		public System.Nullable<int> spl_Accreditations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAccreditationUID);
			nAccreditationUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accreditations_LIST")]
		public ISingleResult<Accreditation> spl_Accreditations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accreditations_RETRIEVE")]
		public ISingleResult<Accreditation> spl_Accreditations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Accreditations_UPDATE")]
		public System.Nullable<int> spl_Accreditations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Addresses_DELETE")]
		public System.Nullable<int> spl_Addresses_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddressUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Addresses_INSERT")]
		public System.Nullable<int> spl_Addresses_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cState, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAddressUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAddressUID);
			nAddressUID = ((System.Nullable<decimal>)(result.GetParameterValue(22)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Addresses_LIST")]
		public ISingleResult<Address> spl_Addresses_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Address>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Addresses_RETRIEVE")]
		public ISingleResult<Address> spl_Addresses_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddressUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID);
			return ((ISingleResult<Address>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Addresses_UPDATE")]
		public System.Nullable<int> spl_Addresses_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddressUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAddress4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cState, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertEvents_INSERT")]
		public System.Nullable<int> spl_AlertEvents_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string nIntervalType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nIntervalTarget, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tDeliveryTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tPriorRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tNextRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(7)")] string cDayOfWeek, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAlertEventUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertEventUID);
			nAlertEventUID = ((System.Nullable<decimal>)(result.GetParameterValue(14)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertEvents_UPDATE")]
		public System.Nullable<int> spl_AlertEvents_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertEventUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string nIntervalType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nIntervalTarget, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tDeliveryTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tPriorRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tNextRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(7)")] string cDayOfWeek, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID, nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetLog_DELETE")]
		public System.Nullable<int> spl_AssetLog_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetLog_INSERT")]
		public System.Nullable<int> spl_AssetLog_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDisposition, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cChangedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string cChangeNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cBarcode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLogDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAssetActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAssetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetLogUID);
			nAssetLogUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetLog_LIST")]
		public ISingleResult<AssetLog> spl_AssetLog_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetLog>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetLog_RETRIEVE")]
		public ISingleResult<AssetLog> spl_AssetLog_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID);
			return ((ISingleResult<AssetLog>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetLog_UPDATE")]
		public System.Nullable<int> spl_AssetLog_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDisposition, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cChangedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string cChangeNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cBarcode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLogDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAssetActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID, nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetServices_DELETE")]
		public System.Nullable<int> spl_AssetServices_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetServiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetServices_LIST")]
		public ISingleResult<AssetService> spl_AssetServices_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetServices_RETRIEVE")]
		public ISingleResult<AssetService> spl_AssetServices_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetServiceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetServices_UPDATE")]
		public System.Nullable<int> spl_AssetServices_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetServiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Asset_Relationship_List")]
		public ISingleResult<spl_Asset_Relationship_ListResult> spl_Asset_Relationship_List([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID);
			return ((ISingleResult<spl_Asset_Relationship_ListResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AvailableComboData_DELETE")]
		public System.Nullable<int> spl_AvailableComboData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AvailableComboData_INSERT")]
		public System.Nullable<int> spl_AvailableComboData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cText, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cItemData, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cText, cItemData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAvailableComboDataUID);
			nAvailableComboDataUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AvailableComboData_LIST")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AvailableComboData_RETRIEVE")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AvailableComboData_UPDATE")]
		public System.Nullable<int> spl_AvailableComboData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cText, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cItemData, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, cText, cItemData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetFiles_DELETE")]
		public System.Nullable<int> spl_CallSheetFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nCallSheetFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetFiles_INSERT")]
		public System.Nullable<int> spl_CallSheetFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] ref System.Nullable<decimal> nCallSheetFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetFileUID);
			nCallSheetFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetFiles_LIST")]
		public ISingleResult<CallSheetFile> spl_CallSheetFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetFiles_RETRIEVE")]
		public ISingleResult<CallSheetFile> spl_CallSheetFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nCallSheetFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetFileUID);
			return ((ISingleResult<CallSheetFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetLog_DELETE")]
		public System.Nullable<int> spl_CallSheetLog_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetLog_INSERT")]
		public System.Nullable<int> spl_CallSheetLog_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mLogNote, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetLogUID);
			nCallSheetLogUID = ((System.Nullable<decimal>)(result.GetParameterValue(14)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetLog_LIST")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetLog_RETRIEVE")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID);
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetPartsLink_DELETE")]
		public System.Nullable<int> spl_CallSheetPartsLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetPartsLink_LIST")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetPartsLink_RETRIEVE")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetPartLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetPartsLink_UPDATE")]
		public System.Nullable<int> spl_CallSheetPartsLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tUsedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID, nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetStandardLink_DELETE")]
		public System.Nullable<int> spl_CallSheetStandardLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetStandardLink_INSERT")]
		public System.Nullable<int> spl_CallSheetStandardLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintNextDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLastStandardCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetStandardLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetStandardLinkUID);
			nCallSheetStandardLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(12)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetStandardLink_LIST")]
		public ISingleResult<CallSheetStandardLink> spl_CallSheetStandardLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetStandardLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetStandardLink_RETRIEVE")]
		public ISingleResult<CallSheetStandardLink> spl_CallSheetStandardLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetStandardLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID);
			return ((ISingleResult<CallSheetStandardLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetStandardLink_UPDATE")]
		public System.Nullable<int> spl_CallSheetStandardLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintNextDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLastStandardCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheets_DELETE")]
		public System.Nullable<int> spl_CallSheets_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheets_INSERT")]
		public System.Nullable<int> spl_CallSheets_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nDepartmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nOwningLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssignedTechUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTechnicianUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQCApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReturnedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubContractorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContHours, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContLabCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nAllocated, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nAllocatedParts, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cContactInfo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInitialCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceReason, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStickerType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertificationNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTemperatureUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cHumidity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cHumidityUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPressure, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPressureUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWorkOrderResults, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tOpenDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tRequiredDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tDelayDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintNextDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tQCApprovedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tClosedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReturnedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nTechnicianPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lExpedite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lISOCert, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lOnSite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReturnNoMaint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lSubContracted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lOOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lClosed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDelayed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mCallSheetNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mAccuracyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mSubContractorNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mOOTNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mStickerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nGroupUID, nAssetUID, nTypeUID, nFacilityUID, nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetUID);
			nCallSheetUID = ((System.Nullable<decimal>)(result.GetParameterValue(80)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheets_LIST")]
		public ISingleResult<CallSheet> spl_CallSheets_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheet>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheets_RETRIEVE")]
		public ISingleResult<CallSheet> spl_CallSheets_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID);
			return ((ISingleResult<CallSheet>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheets_UPDATE")]
		public System.Nullable<int> spl_CallSheets_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nDepartmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nOwningLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssignedTechUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTechnicianUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQCApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReturnedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubContractorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContHours, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nSubContLabCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nAllocated, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nAllocatedParts, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cContactInfo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInitialCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceReason, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStickerType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertificationNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTemperatureUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cHumidity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cHumidityUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPressure, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPressureUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWorkOrderResults, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tOpenDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tRequiredDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tDelayDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tMaintNextDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tQCApprovedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tClosedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReturnedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nTechnicianPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lExpedite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lISOCert, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lOnSite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReturnNoMaint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lSubContracted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lOOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lClosed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDelayed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mCallSheetNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mAccuracyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mSubContractorNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mOOTNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mStickerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nGroupUID, nAssetUID, nTypeUID, nFacilityUID, nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Category_INSERT")]
		public System.Nullable<int> spl_Category_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCategoryUID);
			nCategoryUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Category_LIST")]
		public ISingleResult<Category> spl_Category_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Category_RETRIEVE")]
		public ISingleResult<Category> spl_Category_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID);
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Category_UPDATE")]
		public System.Nullable<int> spl_Category_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboDataLink_DELETE")]
		public System.Nullable<int> spl_ComboDataLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboDataLink_INSERT")]
		public System.Nullable<int> spl_ComboDataLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLinkModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cLinkField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLinkUID);
			nLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboDataLink_LIST")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboDataLink_RETRIEVE")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboDataLink_UPDATE")]
		public System.Nullable<int> spl_ComboDataLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLinkModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cLinkField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboData_DELETE")]
		public System.Nullable<int> spl_ComboData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboData_INSERT")]
		public System.Nullable<int> spl_ComboData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nComboDataUID);
			nComboDataUID = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboData_LIST")]
		public ISingleResult<ComboData> spl_ComboData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboData_RETRIEVE")]
		public ISingleResult<ComboData> spl_ComboData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID);
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ComboData_UPDATE")]
		public System.Nullable<int> spl_ComboData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Estimates_DELETE")]
		public System.Nullable<int> spl_Estimates_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Estimates_RETRIEVE")]
		public ISingleResult<Estimate> spl_Estimates_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID);
			return ((ISingleResult<Estimate>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_DELETE")]
		public System.Nullable<int> spl_Facilities_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_INSERT")]
		public System.Nullable<int> spl_Facilities_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nParentFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cFacilityName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityWebSite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIndustryCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCompanyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDivision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDistrict, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAccountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFedNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lManufacturer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lSubContractor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLab, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lHandHeldUse, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoTax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nFacilityUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUID);
			nFacilityUID = ((System.Nullable<decimal>)(result.GetParameterValue(34)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_LIST")]
		public ISingleResult<Facility> spl_Facilities_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_RETRIEVE")]
		public ISingleResult<Facility> spl_Facilities_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID);
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Facilities_UPDATE")]
		public System.Nullable<int> spl_Facilities_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nParentFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nRate3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cFacilityName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFacilityWebSite, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIndustryCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCompanyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDivision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDistrict, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAccountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFedNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lManufacturer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lSubContractor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLab, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lHandHeldUse, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoTax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityContactLink_DELETE")]
		public System.Nullable<int> spl_FacilityContactLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityContactLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityContactLink_INSERT")]
		public System.Nullable<int> spl_FacilityContactLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nStartOffset, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nEndOffset, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lEnableRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nContactUID, nStartOffset, nEndOffset, cGroup, lEnableRecall, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityContactLinkUID);
			nFacilityContactLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityContactLink_LIST")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityContactLink_RETRIEVE")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityContactLink_UPDATE")]
		public System.Nullable<int> spl_FacilityContactLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityContactLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nStartOffset, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nEndOffset, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lEnableRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nFacilityUID, nContactUID, nStartOffset, nEndOffset, cGroup, lEnableRecall, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityUserLink_DELETE")]
		public System.Nullable<int> spl_FacilityUserLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUserLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityUserLink_INSERT")]
		public System.Nullable<int> spl_FacilityUserLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUserLinkUID);
			nFacilityUserLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityUserLink_LIST")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityUserLink_RETRIEVE")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID);
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityUserLink_UPDATE")]
		public System.Nullable<int> spl_FacilityUserLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUserLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_GetRawGridSQLByContext")]
		public ISingleResult<spl_GetRawGridSQLByContextResult> spl_GetRawGridSQLByContext([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(500)")] string cContext)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext);
			return ((ISingleResult<spl_GetRawGridSQLByContextResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItemDetails_INSERT")]
		public System.Nullable<int> spl_InvoiceItemDetails_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nInvoiceItemDetailUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceItemDetailUID);
			nInvoiceItemDetailUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItemDetails_LIST")]
		public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItemDetails_RETRIEVE")]
		public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemDetailUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID);
			return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumberFiles_RETRIEVE")]
		public ISingleResult<JobNumberFile> spl_JobNumberFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberFileUID);
			return ((ISingleResult<JobNumberFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumberFiles_UPDATE")]
		public System.Nullable<int> spl_JobNumberFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberFileUID, nJobNumberUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumbers_DELETE")]
		public System.Nullable<int> spl_JobNumbers_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplateRows_DELETE")]
		public System.Nullable<int> spl_ManualTemplateRows_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplateRows_INSERT")]
		public System.Nullable<int> spl_ManualTemplateRows_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nNominalUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nRefUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cRefNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cStep, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(500)")] string cUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nLowerLimit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nResolution, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nRowType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTur, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUncertainty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUpperLimit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUUTIsSource, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nManualTemplateRowUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nNominalUnitUID, nRefUnitUID, cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, nRowType, nTur, nUncertainty, nUpperLimit, lUUTIsSource, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateRowUID);
			nManualTemplateRowUID = ((System.Nullable<decimal>)(result.GetParameterValue(24)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplateRows_LIST")]
		public ISingleResult<ManualTemplateRow> spl_ManualTemplateRows_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ManualTemplateRow>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplateRows_RETRIEVE")]
		public ISingleResult<ManualTemplateRow> spl_ManualTemplateRows_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateRowUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID);
			return ((ISingleResult<ManualTemplateRow>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplateRows_UPDATE")]
		public System.Nullable<int> spl_ManualTemplateRows_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nNominalUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nRefUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cRefNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cStep, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(500)")] string cUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nLowerLimit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nResolution, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nRowType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTur, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUncertainty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUpperLimit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUUTIsSource, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nManualTemplateUID, nNominalUnitUID, nRefUnitUID, cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, nRowType, nTur, nUncertainty, nUpperLimit, lUUTIsSource, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplates_DELETE")]
		public System.Nullable<int> spl_ManualTemplates_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplates_INSERT")]
		public System.Nullable<int> spl_ManualTemplates_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cTemplateName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NText")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAllowActual, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lIsTransducer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nManualTemplateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateUID);
			nManualTemplateUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplates_LIST")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplates_RETRIEVE")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID);
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ManualTemplates_UPDATE")]
		public System.Nullable<int> spl_ManualTemplates_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cTemplateName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NText")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAllowActual, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lIsTransducer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartFiles_DELETE")]
		public System.Nullable<int> spl_PartFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPartFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartFiles_INSERT")]
		public System.Nullable<int> spl_PartFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPartFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPartFileUID);
			nPartFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartFiles_LIST")]
		public ISingleResult<PartFile> spl_PartFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PartFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartFiles_RETRIEVE")]
		public ISingleResult<PartFile> spl_PartFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPartFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartFileUID);
			return ((ISingleResult<PartFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Parts_INSERT")]
		public System.Nullable<int> spl_Parts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nInventoryByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cSupplier, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLastPurchaseAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLeadTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCostmethod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cShippingCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantityonhand, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nForeignItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQuantityReOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nOrderLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nItemPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldLastYear, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLastDatePurchased, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tSellFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tActiveDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tInventoryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lShippable, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNonTracked, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDiscontinued, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPartUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManufacturerUID, nCategoryUID, nInventoryByUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPartUID);
			nPartUID = ((System.Nullable<decimal>)(result.GetParameterValue(42)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Parts_LIST")]
		public ISingleResult<Part> spl_Parts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Part>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Parts_RETRIEVE")]
		public ISingleResult<Part> spl_Parts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID);
			return ((ISingleResult<Part>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointAmbients_DELETE")]
		public System.Nullable<int> spl_PointAmbients_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointAmbientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointAmbients_INSERT")]
		public System.Nullable<int> spl_PointAmbients_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientPressureUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientPressureFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientTemperatureUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientTemperatureFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientHumidityUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientHumidityFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientPressure, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientHumidity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointAmbientUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointAmbientUID);
			nPointAmbientUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointAmbients_LIST")]
		public ISingleResult<PointAmbient> spl_PointAmbients_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointAmbient>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointAmbients_RETRIEVE")]
		public ISingleResult<PointAmbient> spl_PointAmbients_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointAmbientUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID);
			return ((ISingleResult<PointAmbient>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointAmbients_UPDATE")]
		public System.Nullable<int> spl_PointAmbients_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointAmbientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientPressureUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientPressureFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientTemperatureUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientTemperatureFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientHumidityUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAmbientHumidityFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientPressure, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nAmbientHumidity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID, nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointExStrings_DELETE")]
		public System.Nullable<int> spl_PointExStrings_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointExStringUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointExStrings_INSERT")]
		public System.Nullable<int> spl_PointExStrings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField001, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField002, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField003, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField004, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField005, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField006, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField007, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField008, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField009, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField010, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField011, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField012, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField013, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField014, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField015, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField016, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField017, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField018, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField019, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField020, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField021, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField022, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField023, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField024, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField025, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField026, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField027, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField028, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField029, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField030, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField031, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField032, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField033, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField034, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField035, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField036, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField037, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField038, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField039, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField040, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField041, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField042, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField043, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField044, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField045, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField046, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField047, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField048, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField049, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField050, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField051, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField052, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField053, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField054, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField055, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField056, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField057, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField058, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField059, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField060, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointExStringUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointExStringUID);
			nPointExStringUID = ((System.Nullable<decimal>)(result.GetParameterValue(68)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointExStrings_LIST")]
		public ISingleResult<PointExString> spl_PointExStrings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointExString>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointExStrings_RETRIEVE")]
		public ISingleResult<PointExString> spl_PointExStrings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointExStringUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID);
			return ((ISingleResult<PointExString>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointExStrings_UPDATE")]
		public System.Nullable<int> spl_PointExStrings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointExStringUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField001, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField002, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField003, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField004, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField005, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField006, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField007, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField008, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField009, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField010, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField011, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField012, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField013, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField014, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField015, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField016, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField017, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField018, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField019, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField020, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField021, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField022, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField023, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField024, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField025, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField026, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField027, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField028, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField029, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField030, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField031, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField032, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField033, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField034, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField035, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField036, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField037, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField038, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField039, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField040, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField041, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField042, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField043, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField044, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField045, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField046, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField047, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField048, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField049, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField050, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField051, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField052, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField053, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField054, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField055, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField056, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField057, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField058, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField059, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cField060, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointReadings_DELETE")]
		public System.Nullable<int> spl_PointReadings_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointReadings_INSERT")]
		public System.Nullable<int> spl_PointReadings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointReadingUID);
			nPointReadingUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointReadings_LIST")]
		public ISingleResult<PointReading> spl_PointReadings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointReading>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointReadings_RETRIEVE")]
		public ISingleResult<PointReading> spl_PointReadings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID);
			return ((ISingleResult<PointReading>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointReadings_UPDATE")]
		public System.Nullable<int> spl_PointReadings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID, nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandards_DELETE")]
		public System.Nullable<int> spl_PointStandards_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandards_INSERT")]
		public System.Nullable<int> spl_PointStandards_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAssetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStandardUID);
			nPointStandardUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandards_LIST")]
		public ISingleResult<PointStandard> spl_PointStandards_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointStandard>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStandards_RETRIEVE")]
		public ISingleResult<PointStandard> spl_PointStandards_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID);
			return ((ISingleResult<PointStandard>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStatistics_DELETE")]
		public System.Nullable<int> spl_PointStatistics_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointStatisticUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStatistics_INSERT")]
		public System.Nullable<int> spl_PointStatistics_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRawStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRawStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReference2StandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReference2StandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRawStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRawStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRaw2StandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRaw2StandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSampleRateUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSampleRateFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMinimumUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMaximumUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMinimumReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMaximumReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUUTStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUUTRawStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReference2StandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceRawStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceRaw2StandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesDiscarded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSampleRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nChiSquared, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoisy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReliable, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointStatisticUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStatisticUID);
			nPointStatisticUID = ((System.Nullable<decimal>)(result.GetParameterValue(47)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStatistics_LIST")]
		public ISingleResult<PointStatistic> spl_PointStatistics_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointStatistic>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStatistics_RETRIEVE")]
		public ISingleResult<PointStatistic> spl_PointStatistics_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointStatisticUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID);
			return ((ISingleResult<PointStatistic>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointStatistics_UPDATE")]
		public System.Nullable<int> spl_PointStatistics_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointStatisticUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMinimumReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nMaximumReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRawStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRawStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReference2StandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReference2StandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRawStandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRawStandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRaw2StandardDeviationUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceRaw2StandardDeviationFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSampleRateUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSampleRateFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMinimumUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMaximumUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMinimumReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nMaximumReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUUTStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nUUTRawStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReference2StandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceRawStandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceRaw2StandardDeviation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nNumberOfSamplesDiscarded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSampleRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nChiSquared, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lNoisy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReliable, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID, nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointTolerances_DELETE")]
		public System.Nullable<int> spl_PointTolerances_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointToleranceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointTolerances_INSERT")]
		public System.Nullable<int> spl_PointTolerances_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTolerancePositiveUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTolerancePositiveFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceNegativeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceNegativeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceToleranceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceToleranceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nErrorUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nErrorFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceErrorUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceErrorFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTolerancePositive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceNegative, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cToleranceReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorReferencePercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorReferencePercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSetErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSetFullScaleErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nError, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceError, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointToleranceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointToleranceUID);
			nPointToleranceUID = ((System.Nullable<decimal>)(result.GetParameterValue(34)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointTolerances_LIST")]
		public ISingleResult<PointTolerance> spl_PointTolerances_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointTolerance>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointTolerances_RETRIEVE")]
		public ISingleResult<PointTolerance> spl_PointTolerances_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointToleranceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID);
			return ((ISingleResult<PointTolerance>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PointTolerances_UPDATE")]
		public System.Nullable<int> spl_PointTolerances_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointToleranceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTolerancePositiveUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTolerancePositiveFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceNegativeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceNegativeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceToleranceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceToleranceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nErrorUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nErrorFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceErrorUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToleranceErrorFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nTolerancePositive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceNegative, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cToleranceReference, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReferenceTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorReferencePercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorReferencePercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSetErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nSetFullScaleErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceErrorPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nError, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nToleranceError, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID, nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Pricing_DELETE")]
		public System.Nullable<int> spl_Pricing_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPricingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Pricing_INSERT")]
		public System.Nullable<int> spl_Pricing_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEffectiveDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpireDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPricingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, nPrice, tEffectiveDate, tExpireDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPricingUID);
			nPricingUID = ((System.Nullable<decimal>)(result.GetParameterValue(14)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Pricing_LIST")]
		public ISingleResult<Pricing> spl_Pricing_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Pricing>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Pricing_RETRIEVE")]
		public ISingleResult<Pricing> spl_Pricing_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPricingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID);
			return ((ISingleResult<Pricing>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Pricing_UPDATE")]
		public System.Nullable<int> spl_Pricing_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPricingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEffectiveDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpireDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID, nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, nPrice, tEffectiveDate, tExpireDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportFiles_DELETE")]
		public System.Nullable<int> spl_ProblemReportFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportFiles_INSERT")]
		public System.Nullable<int> spl_ProblemReportFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nProblemReportFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProblemReportFileUID);
			nProblemReportFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportFiles_LIST")]
		public ISingleResult<ProblemReportFile> spl_ProblemReportFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProblemReportFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportFiles_RETRIEVE")]
		public ISingleResult<ProblemReportFile> spl_ProblemReportFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID);
			return ((ISingleResult<ProblemReportFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportFiles_UPDATE")]
		public System.Nullable<int> spl_ProblemReportFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID, nProblemReportsUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureEx_DELETE")]
		public System.Nullable<int> spl_ProcedureEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureEx_INSERT")]
		public System.Nullable<int> spl_ProcedureEx_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nProcedureExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureExUID);
			nProcedureExUID = ((System.Nullable<decimal>)(result.GetParameterValue(45)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureEx_LIST")]
		public ISingleResult<ProcedureEx> spl_ProcedureEx_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedureEx>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureEx_RETRIEVE")]
		public ISingleResult<ProcedureEx> spl_ProcedureEx_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID);
			return ((ISingleResult<ProcedureEx>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureEx_UPDATE")]
		public System.Nullable<int> spl_ProcedureEx_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID, nProcedureUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedurePartDefaults_LIST")]
		public ISingleResult<ProcedurePartDefault> spl_ProcedurePartDefaults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedurePartDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedurePartDefaults_RETRIEVE")]
		public ISingleResult<ProcedurePartDefault> spl_ProcedurePartDefaults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nProcedurePartDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedurePartDefaultUID);
			return ((ISingleResult<ProcedurePartDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedurePartDefaults_UPDATE")]
		public System.Nullable<int> spl_ProcedurePartDefaults_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nProcedurePartDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedurePartDefaultUID, nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureStandards_DELETE")]
		public System.Nullable<int> spl_ProcedureStandards_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nProcedureStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureStandards_INSERT")]
		public System.Nullable<int> spl_ProcedureStandards_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAlternate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] ref System.Nullable<decimal> nProcedureStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureStandardUID);
			nProcedureStandardUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureStandards_LIST")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureStandards_RETRIEVE")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nProcedureStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID);
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureStandards_UPDATE")]
		public System.Nullable<int> spl_ProcedureStandards_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nProcedureStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAlternate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID, nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Procedures_DELETE")]
		public System.Nullable<int> spl_Procedures_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Procedures_INSERT")]
		public System.Nullable<int> spl_Procedures_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cProcedureName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProcedureNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProcedureType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cVersion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tProcedureDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tRevisionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nProcedureUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureUID);
			nProcedureUID = ((System.Nullable<decimal>)(result.GetParameterValue(20)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Procedures_LIST")]
		public ISingleResult<Procedure> spl_Procedures_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Procedures_RETRIEVE")]
		public ISingleResult<Procedure> spl_Procedures_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID);
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Procedures_UPDATE")]
		public System.Nullable<int> spl_Procedures_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cProcedureName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProcedureNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProcedureType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cVersion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tProcedureDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tRevisionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_QuickNotes_DELETE")]
		public System.Nullable<int> spl_QuickNotes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQuickNoteUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_QuickNotes_INSERT")]
		public System.Nullable<int> spl_QuickNotes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cNoteName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNote, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nQuickNoteUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nQuickNoteUID);
			nQuickNoteUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_QuickNotes_LIST")]
		public ISingleResult<QuickNote> spl_QuickNotes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_QuickNotes_RETRIEVE")]
		public ISingleResult<QuickNote> spl_QuickNotes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQuickNoteUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID);
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_QuickNotes_UPDATE")]
		public System.Nullable<int> spl_QuickNotes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nQuickNoteUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cNoteName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNote, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupFieldLinks_DELETE")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupFieldLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupFieldLinks_INSERT")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] ref System.Nullable<decimal> nSecurityGroupFieldLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupFieldLinkUID);
			nSecurityGroupFieldLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupFieldLinks_LIST")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupFieldLinks_RETRIEVE")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupFieldLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID);
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupFieldLinks_UPDATE")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupFieldLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupMembers_DELETE")]
		public System.Nullable<int> spl_SecurityGroupMembers_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupMemberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupMembers_INSERT")]
		public System.Nullable<int> spl_SecurityGroupMembers_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] ref System.Nullable<decimal> nSecurityGroupMemberUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupMemberUID);
			nSecurityGroupMemberUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupMembers_LIST")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupMembers_RETRIEVE")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupMemberUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID);
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroupMembers_UPDATE")]
		public System.Nullable<int> spl_SecurityGroupMembers_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupMemberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="decimal")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroups_DELETE")]
		public System.Nullable<int> spl_SecurityGroups_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ServiceTypes_DELETE")]
		public System.Nullable<int> spl_ServiceTypes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ServiceTypes_INSERT")]
		public System.Nullable<int> spl_ServiceTypes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lRecalled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nServiceTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nServiceTypeUID);
			nServiceTypeUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ServiceTypes_LIST")]
		public ISingleResult<ServiceType> spl_ServiceTypes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ServiceTypes_RETRIEVE")]
		public ISingleResult<ServiceType> spl_ServiceTypes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServiceTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID);
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ServiceTypes_UPDATE")]
		public System.Nullable<int> spl_ServiceTypes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cServiceType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lRecalled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SubCategory_DELETE")]
		public System.Nullable<int> spl_SubCategory_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SubCategory_INSERT")]
		public System.Nullable<int> spl_SubCategory_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nSubCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSubCategoryUID);
			nSubCategoryUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SubCategory_LIST")]
		public ISingleResult<SubCategory> spl_SubCategory_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SubCategory_RETRIEVE")]
		public ISingleResult<SubCategory> spl_SubCategory_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID);
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SubCategory_UPDATE")]
		public System.Nullable<int> spl_SubCategory_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignmentFiles_DELETE")]
		public System.Nullable<int> spl_ToolAssignmentFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignmentFiles_INSERT")]
		public System.Nullable<int> spl_ToolAssignmentFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nToolAssignmentFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentFileUID);
			nToolAssignmentFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignmentFiles_LIST")]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignmentFiles_RETRIEVE")]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignmentFiles_UPDATE")]
		public System.Nullable<int> spl_ToolAssignmentFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignments_DELETE")]
		public System.Nullable<int> spl_ToolAssignments_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignments_INSERT")]
		public System.Nullable<int> spl_ToolAssignments_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAssignmentNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAssignedLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLoanDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpectedReturnDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReturnDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nUseCount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nToolAssignmentUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentUID);
			nToolAssignmentUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignments_LIST")]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignments_RETRIEVE")]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ToolAssignments_UPDATE")]
		public System.Nullable<int> spl_ToolAssignments_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nToolAssignmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAssignmentNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAssignedLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLoanDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpectedReturnDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tReturnDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nUseCount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeFiles_DELETE")]
		public System.Nullable<int> spl_TypeFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeFiles_INSERT")]
		public System.Nullable<int> spl_TypeFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTypeFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeFileUID);
			nTypeFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeFiles_LIST")]
		public ISingleResult<TypeFile> spl_TypeFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeFiles_RETRIEVE")]
		public ISingleResult<TypeFile> spl_TypeFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeFiles_UPDATE")]
		public System.Nullable<int> spl_TypeFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID, nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeProcedureDefaults_DELETE")]
		public System.Nullable<int> spl_TypeProcedureDefaults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeProcedureDefaults_INSERT")]
		public System.Nullable<int> spl_TypeProcedureDefaults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nStandardTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nCalculatedTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPopulationCount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nStandardPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nISOCertFee, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaintenanceType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStandardTimeType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tSampleDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tSampleUpdate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTypeProcedureDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeProcedureDefaultUID);
			nTypeProcedureDefaultUID = ((System.Nullable<decimal>)(result.GetParameterValue(23)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeProcedureDefaults_LIST")]
		public ISingleResult<TypeProcedureDefault> spl_TypeProcedureDefaults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypeProcedureDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeProcedureDefaults_RETRIEVE")]
		public ISingleResult<TypeProcedureDefault> spl_TypeProcedureDefaults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID);
			return ((ISingleResult<TypeProcedureDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypeProcedureDefaults_UPDATE")]
		public System.Nullable<int> spl_TypeProcedureDefaults_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nStandardTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nCalculatedTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPopulationCount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nStandardPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nISOCertFee, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaintenanceType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStandardTimeType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCertFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tSampleDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tSampleUpdate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypesEx_DELETE")]
		public System.Nullable<int> spl_TypesEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypesEx_INSERT")]
		public System.Nullable<int> spl_TypesEx_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTypeExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeExUID);
			nTypeExUID = ((System.Nullable<decimal>)(result.GetParameterValue(45)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypesEx_LIST")]
		public ISingleResult<TypesEx> spl_TypesEx_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypesEx>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypesEx_RETRIEVE")]
		public ISingleResult<TypesEx> spl_TypesEx_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID);
			return ((ISingleResult<TypesEx>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TypesEx_UPDATE")]
		public System.Nullable<int> spl_TypesEx_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID, nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_GetAssetCount")]
		public ISingleResult<spl_Types_GetAssetCountResult> spl_Types_GetAssetCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID);
			return ((ISingleResult<spl_Types_GetAssetCountResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_INSERT")]
		public System.Nullable<int> spl_Types_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImageUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nReplacementCost, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModelNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWeightUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDimension, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mReceivingNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeUID);
			nTypeUID = ((System.Nullable<decimal>)(result.GetParameterValue(28)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_LIST")]
		public ISingleResult<Type> spl_Types_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Type>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_RETRIEVE")]
		public ISingleResult<Type> spl_Types_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID);
			return ((ISingleResult<Type>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
