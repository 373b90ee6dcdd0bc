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

			
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageTables_UPDATE")]
		public System.Nullable<int> spl_PackageTables_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageTableUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTransferType", DbType="TinyInt")] System.Nullable<byte> nTransferType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCustomWhere", DbType="NVarChar(MAX)")] string cCustomWhere, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddAction", DbType="TinyInt")] System.Nullable<byte> nAddAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateAction", DbType="TinyInt")] System.Nullable<byte> nUpdateAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDeleteAction", DbType="TinyInt")] System.Nullable<byte> nDeleteAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageTableUID, nTransferType, cTableName, cCustomWhere, cAuthority, nOrder, nAddAction, nUpdateAction, nDeleteAction, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageTables_INSERT")]
		public System.Nullable<int> spl_PackageTables_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTransferType", DbType="TinyInt")] System.Nullable<byte> nTransferType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCustomWhere", DbType="NVarChar(MAX)")] string cCustomWhere, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddAction", DbType="TinyInt")] System.Nullable<byte> nAddAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateAction", DbType="TinyInt")] System.Nullable<byte> nUpdateAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDeleteAction", DbType="TinyInt")] System.Nullable<byte> nDeleteAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageTableUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPackageTableUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTransferType, cTableName, cCustomWhere, cAuthority, nOrder, nAddAction, nUpdateAction, nDeleteAction, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPackageTableUID);
			nPackageTableUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageTables_LIST")]
		public ISingleResult<PackageTable> spl_PackageTables_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PackageTable>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageTables_RETRIEVE")]
		public ISingleResult<PackageTable> spl_PackageTables_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageTableUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageTableUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageTableUID);
			return ((ISingleResult<PackageTable>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Workstations_DELETE")]
		public System.Nullable<int> spl_Workstations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Workstations_UPDATE")]
		public System.Nullable<int> spl_Workstations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationId", DbType="NVarChar(50)")] string cWorkstationId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserName", DbType="NVarChar(50)")] string cUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMobileId", DbType="NVarChar(5)")] string cMobileId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemoteServer", DbType="NVarChar(100)")] string cRemoteServer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(20)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMobileLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tMobileLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tCheckoutDate", DbType="DateTime")] System.Nullable<System.DateTime> tCheckoutDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID, cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Workstations_INSERT")]
		public System.Nullable<int> spl_Workstations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationId", DbType="NVarChar(50)")] string cWorkstationId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserName", DbType="NVarChar(50)")] string cUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMobileId", DbType="NVarChar(5)")] string cMobileId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemoteServer", DbType="NVarChar(100)")] string cRemoteServer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(20)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMobileLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tMobileLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tCheckoutDate", DbType="DateTime")] System.Nullable<System.DateTime> tCheckoutDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nWorkstationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nWorkstationUID);
			nWorkstationUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Workstations_LIST")]
		public ISingleResult<Workstation> spl_Workstations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Workstation>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Workstations_RETRIEVE")]
		public ISingleResult<Workstation> spl_Workstations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkstationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID);
			return ((ISingleResult<Workstation>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Servers_DELETE")]
		public System.Nullable<int> spl_Servers_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Servers_UPDATE")]
		public System.Nullable<int> spl_Servers_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServerName", DbType="NVarChar(100)")] string cServerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportAction", DbType="NVarChar(50)")] string cExportAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportLocation", DbType="NVarChar(200)")] string cExportLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportUserName", DbType="NVarChar(50)")] string cExportUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportPassword", DbType="NVarChar(50)")] string cExportPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInterval", DbType="Int")] System.Nullable<int> nInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastProcessed", DbType="DateTime")] System.Nullable<System.DateTime> tLastProcessed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextScheduled", DbType="DateTime")] System.Nullable<System.DateTime> tNextScheduled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCompanyName", DbType="NVarChar(255)")] string cCompanyName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContactName", DbType="NVarChar(128)")] string cContactName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTelephone", DbType="NVarChar(50)")] string cTelephone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMailingAddress", DbType="NVarChar(255)")] string cMailingAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCountry", DbType="NVarChar(255)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cZip", DbType="NVarChar(50)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, nInterval, tLastProcessed, tNextScheduled, mNotes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Servers_INSERT")]
		public System.Nullable<int> spl_Servers_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServerName", DbType="NVarChar(100)")] string cServerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportAction", DbType="NVarChar(50)")] string cExportAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportLocation", DbType="NVarChar(200)")] string cExportLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportUserName", DbType="NVarChar(50)")] string cExportUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportPassword", DbType="NVarChar(50)")] string cExportPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInterval", DbType="Int")] System.Nullable<int> nInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastProcessed", DbType="DateTime")] System.Nullable<System.DateTime> tLastProcessed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextScheduled", DbType="DateTime")] System.Nullable<System.DateTime> tNextScheduled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCompanyName", DbType="NVarChar(255)")] string cCompanyName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContactName", DbType="NVarChar(128)")] string cContactName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTelephone", DbType="NVarChar(50)")] string cTelephone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMailingAddress", DbType="NVarChar(255)")] string cMailingAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCountry", DbType="NVarChar(255)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cZip", DbType="NVarChar(50)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nServerUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, nInterval, tLastProcessed, tNextScheduled, mNotes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nServerUID);
			nServerUID = ((System.Nullable<decimal>)(result.GetParameterValue(24)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Servers_LIST")]
		public ISingleResult<Server> spl_Servers_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Server>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Servers_RETRIEVE")]
		public ISingleResult<Server> spl_Servers_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID);
			return ((ISingleResult<Server>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReportEx_DELETE")]
		public System.Nullable<int> spl_ProblemReportEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportExUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
