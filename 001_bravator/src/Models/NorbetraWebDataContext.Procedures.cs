#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Reflection;

	public partial class NorbetraWebDataContext
	{
		/// <summary>
		/// Each method here maps one stored procedure. The Function attribute gives the procedure
		/// name. Each Parameter attribute gives the SQL type of the C# parameter in the same place.
		/// No Parameter attribute sets a Name, so the C# parameter name is used as the SQL
		/// parameter name. Renaming a parameter therefore changes the name the procedure receives,
		/// even though the code still compiles.
		/// </summary>
		[Function(Name="GetGridHeaders")]
		public ISingleResult<GetGridHeadersResult> GetGridHeaders([Parameter(DbType="NVarChar(128)")] string Table)
		{
			// GetCurrentMethod returns a MethodBase, and the cast gives ExecuteMethodCall the
			// MethodInfo it needs. From that, LINQ to SQL reads this method's Function and
			// Parameter attributes. The values after it are matched to the declared parameters one
			// by one by position, so they must stay in exactly the declared order. Every other
			// call in this class relies on the same rule.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			// ReturnValue wraps the procedure's rows as a single result, and ISingleResult can be
			// enumerated only once. A caller that needs the rows twice, or after counting them,
			// should copy them first, for example with ToList.
			return ((ISingleResult<GetGridHeadersResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Table is declared NVarChar(128), the length SQL Server allows for an identifier. The
		/// name is passed as a parameter value and is not checked here.
		/// </summary>
		[Function(Name="GetTableColumnInfo")]
		public ISingleResult<GetTableColumnInfoResult> GetTableColumnInfo([Parameter(DbType="NVarChar(128)")] string Table)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			return ((ISingleResult<GetTableColumnInfoResult>)(result.ReturnValue));
		}
		
		[Function(Name="GetTableIdField")]
		public ISingleResult<GetTableIdFieldResult> GetTableIdField([Parameter(DbType="NVarChar(128)")] string Table)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table);
			return ((ISingleResult<GetTableIdFieldResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// In every DELETE call the user id comes before the facility id. INSERT and UPDATE calls
		/// put the facility first. Both ids are decimal?, so swapping them at a call site still
		/// compiles and sends each id to the other parameter.
		/// </summary>
		[Function(Name="spl_Accounts_DELETE")]
		public int? spl_Accounts_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAccountUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			// retMsg is both sent and received. Its current value goes to the procedure along with
			// the other arguments, and the value the procedure leaves in it is copied back on the
			// next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// 3 is the zero-based position of retMsg, the fourth parameter. It is read only after
			// the call has run. TinyInt limits what the procedure can hand back to 0 through 255.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			// The int? is the procedure's RETURN status. It is not a row count and not the key of
			// an affected row. Callers that need the new key read the ref parameter instead.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// No UPDATE call reads anything back except the return status. The l-prefixed values are
		/// sent as Int, not Bit, so any int reaches the procedure unchanged. Nothing in this method
		/// limits them to 0 or 1.
		/// </summary>
		[Function(Name="spl_Accounts_UPDATE")]
		public int? spl_Accounts_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAccountUID, [Parameter(DbType="NVarChar(50)")] string cUsername, [Parameter(DbType="NVarChar(50)")] string cPassword, [Parameter(DbType="NVarChar(4)")] string cAccessLevel, [Parameter(DbType="Int")] int? lLabProblemManager, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			// cUsername and cPassword are declared NVarChar(50) and cAccessLevel NVarChar(4). No
			// length is checked here, so longer strings reach the database layer as given.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Accreditations_DELETE")]
		public int? spl_Accreditations_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAccreditationUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// INSERT calls run at once, not through SubmitChanges, so entities already loaded in this
		/// context do not see the new row. The new key comes last as a ref parameter. The value
		/// passed in is also sent to the procedure, and the procedure's output replaces it after
		/// the call. The audit ids go facility first, then user, then import.
		/// </summary>
		[Function(Name="spl_Accreditations_INSERT")]
		public int? spl_Accreditations_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="NVarChar(50)")] string cCode, [Parameter(DbType="NVarChar(50)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cType, [Parameter(DbType="DateTime")] System.DateTime? tStartDate, [Parameter(DbType="DateTime")] System.DateTime? tEndDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAccreditationUID);
			// 16 is the zero-based position of nAccreditationUID, the 17th and last parameter.
			// This index has to move whenever a parameter is added or removed ahead of it.
			nAccreditationUID = ((decimal?)(result.GetParameterValue(16)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is passed through unchanged. A null reaches the procedure as SQL NULL,
		/// and what that selects is decided by the procedure, not here.
		/// </summary>
		[Function(Name="spl_Accreditations_LIST")]
		public ISingleResult<Accreditation> spl_Accreditations_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			// If the row type is an entity mapped to a table in this context, rows already loaded
			// are matched by key and handed back as the cached instance. Their in-memory values
			// are not refreshed from these results.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Even a lookup by one key returns a sequence. Callers should not assume it holds exactly
		/// one row.
		/// </summary>
		[Function(Name="spl_Accreditations_RETRIEVE")]
		public ISingleResult<Accreditation> spl_Accreditations_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// UPDATE takes the same columns as INSERT, with two changes: the key moves to the front,
		/// and the Update audit ids (facility, then user) replace the Add ones.
		/// </summary>
		[Function(Name="spl_Accreditations_UPDATE")]
		public int? spl_Accreditations_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAccreditationUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="NVarChar(50)")] string cCode, [Parameter(DbType="NVarChar(50)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cType, [Parameter(DbType="DateTime")] System.DateTime? tStartDate, [Parameter(DbType="DateTime")] System.DateTime? tEndDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Addresses_DELETE")]
		public int? spl_Addresses_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAddressUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Every address and contact field, including cZip and cPhone1, is declared as NVarChar(50)
		/// text. No format is imposed on any of them here.
		/// </summary>
		[Function(Name="spl_Addresses_INSERT")]
		public int? spl_Addresses_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="NVarChar(50)")] string cType, [Parameter(DbType="NVarChar(50)")] string cAddress1, [Parameter(DbType="NVarChar(50)")] string cAddress2, [Parameter(DbType="NVarChar(50)")] string cAddress3, [Parameter(DbType="NVarChar(50)")] string cAddress4, [Parameter(DbType="NVarChar(50)")] string cCity, [Parameter(DbType="NVarChar(50)")] string cState, [Parameter(DbType="NVarChar(50)")] string cZip, [Parameter(DbType="NVarChar(50)")] string cCountry, [Parameter(DbType="NVarChar(50)")] string cPhone1, [Parameter(DbType="NVarChar(50)")] string cPhone2, [Parameter(DbType="NVarChar(50)")] string cFax, [Parameter(DbType="NVarChar(50)")] string cEmail, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAddressUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAddressUID);
			// 22 is the position of nAddressUID. Before it come 1 facility id, 13 strings, mNotes,
			// 4 row flags and 3 audit ids.
			nAddressUID = ((decimal?)(result.GetParameterValue(22)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Addresses_LIST")]
		public ISingleResult<Address> spl_Addresses_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Address>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Addresses_RETRIEVE")]
		public ISingleResult<Address> spl_Addresses_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAddressUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID);
			return ((ISingleResult<Address>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Addresses_UPDATE")]
		public int? spl_Addresses_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAddressUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="NVarChar(50)")] string cType, [Parameter(DbType="NVarChar(50)")] string cAddress1, [Parameter(DbType="NVarChar(50)")] string cAddress2, [Parameter(DbType="NVarChar(50)")] string cAddress3, [Parameter(DbType="NVarChar(50)")] string cAddress4, [Parameter(DbType="NVarChar(50)")] string cCity, [Parameter(DbType="NVarChar(50)")] string cState, [Parameter(DbType="NVarChar(50)")] string cZip, [Parameter(DbType="NVarChar(50)")] string cCountry, [Parameter(DbType="NVarChar(50)")] string cPhone1, [Parameter(DbType="NVarChar(50)")] string cPhone2, [Parameter(DbType="NVarChar(50)")] string cFax, [Parameter(DbType="NVarChar(50)")] string cEmail, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nIntervalType is a string (NVarChar(10)) despite its n prefix, and cDayOfWeek is
		/// NVarChar(7). In this file the prefix does not always match the SQL type, so go by the
		/// DbType.
		/// </summary>
		[Function(Name="spl_AlertEvents_INSERT")]
		public int? spl_AlertEvents_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nAlertUID, [Parameter(DbType="NVarChar(10)")] string nIntervalType, [Parameter(DbType="Int")] int? nIntervalTarget, [Parameter(DbType="DateTime")] System.DateTime? tDeliveryTime, [Parameter(DbType="DateTime")] System.DateTime? tPriorRunTime, [Parameter(DbType="DateTime")] System.DateTime? tNextRunTime, [Parameter(DbType="NVarChar(7)")] string cDayOfWeek, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAlertEventUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertEventUID);
			// 14 = 1 alert id + 1 interval type + 1 target + 3 dates + 1 day string + 4 row flags
			// + 3 audit ids.
			nAlertEventUID = ((decimal?)(result.GetParameterValue(14)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AlertEvents_UPDATE")]
		public int? spl_AlertEvents_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAlertEventUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAlertUID, [Parameter(DbType="NVarChar(10)")] string nIntervalType, [Parameter(DbType="Int")] int? nIntervalTarget, [Parameter(DbType="DateTime")] System.DateTime? tDeliveryTime, [Parameter(DbType="DateTime")] System.DateTime? tPriorRunTime, [Parameter(DbType="DateTime")] System.DateTime? tNextRunTime, [Parameter(DbType="NVarChar(7)")] string cDayOfWeek, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID, nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetEx_DELETE")]
		public int? spl_AssetEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The Ex tables carry generic slots: ten strings, five dates, ten Decimal(18,2) values,
		/// ten Int flags and two long texts. This method does not fix what each slot means.
		/// Decimal(18,2) leaves 16 digits before the point, so the largest value is
		/// 9999999999999999.99.
		/// </summary>
		[Function(Name="spl_AssetEx_INSERT")]
		public int? spl_AssetEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAssetExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetExUID);
			// 45 = 1 owner id + 10 strings + 5 dates + 10 decimals + 10 ints + 2 long texts + 4
			// row flags + 3 audit ids. The same layout, and so the same index, recurs in every Ex
			// INSERT below.
			nAssetExUID = ((decimal?)(result.GetParameterValue(45)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetEx_LIST")]
		public ISingleResult<AssetEx> spl_AssetEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetEx_RETRIEVE")]
		public ISingleResult<AssetEx> spl_AssetEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetExUID);
			return ((ISingleResult<AssetEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetEx_UPDATE")]
		public int? spl_AssetEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetExUID, nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetLog_DELETE")]
		public int? spl_AssetLog_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetLogUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// lAssetActive is a separate value from the row's own lActive flag, and both are sent as
		/// given. cChangeNotes is limited to NVarChar(200), and cBarcode and cID to NVarChar(100).
		/// </summary>
		[Function(Name="spl_AssetLog_INSERT")]
		public int? spl_AssetLog_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="NVarChar(50)")] string cPhysicalLocation, [Parameter(DbType="NVarChar(50)")] string cDisposition, [Parameter(DbType="NVarChar(50)")] string cChangedBy, [Parameter(DbType="NVarChar(200)")] string cChangeNotes, [Parameter(DbType="NVarChar(100)")] string cBarcode, [Parameter(DbType="NVarChar(100)")] string cID, [Parameter(DbType="DateTime")] System.DateTime? tNextMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tLogDate, [Parameter(DbType="Int")] int? lAssetActive, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAssetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetLogUID);
			// 17 = 1 asset id + 6 strings + 2 dates + lAssetActive + 4 row flags + 3 audit ids.
			nAssetLogUID = ((decimal?)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetLog_LIST")]
		public ISingleResult<AssetLog> spl_AssetLog_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetLog>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetLog_RETRIEVE")]
		public ISingleResult<AssetLog> spl_AssetLog_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID);
			return ((ISingleResult<AssetLog>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetLog_UPDATE")]
		public int? spl_AssetLog_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetLogUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="NVarChar(50)")] string cPhysicalLocation, [Parameter(DbType="NVarChar(50)")] string cDisposition, [Parameter(DbType="NVarChar(50)")] string cChangedBy, [Parameter(DbType="NVarChar(200)")] string cChangeNotes, [Parameter(DbType="NVarChar(100)")] string cBarcode, [Parameter(DbType="NVarChar(100)")] string cID, [Parameter(DbType="DateTime")] System.DateTime? tNextMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tLogDate, [Parameter(DbType="Int")] int? lAssetActive, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID, nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetServices_DELETE")]
		public int? spl_AssetServices_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetServiceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetServices_LIST")]
		public ISingleResult<AssetService> spl_AssetServices_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AssetServices_RETRIEVE")]
		public ISingleResult<AssetService> spl_AssetServices_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetServiceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		/// <summary>
		/// cInterval and cIntervalUOM travel as text, so no number or unit check happens here.
		/// tMaintDate and tNextMaintDate are passed independently.
		/// </summary>
		[Function(Name="spl_AssetServices_UPDATE")]
		public int? spl_AssetServices_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAssetServiceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nServiceTypeUID, [Parameter(DbType="DateTime")] System.DateTime? tMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tNextMaintDate, [Parameter(DbType="NVarChar(50)")] string cInterval, [Parameter(DbType="NVarChar(50)")] string cIntervalUOM, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the LIST calls, this one is filtered by nAssetUID. It returns its own result
		/// class rather than an entity, so the rows are not identity-tracked as entities.
		/// </summary>
		[Function(Name="spl_Asset_Relationship_List")]
		public ISingleResult<spl_Asset_Relationship_ListResult> spl_Asset_Relationship_List([Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID);
			return ((ISingleResult<spl_Asset_Relationship_ListResult>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AvailableComboData_DELETE")]
		public int? spl_AvailableComboData_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nAvailableComboDataUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AvailableComboData_INSERT")]
		public int? spl_AvailableComboData_INSERT([Parameter(DbType="NVarChar(50)")] string cText, [Parameter(DbType="NVarChar(50)")] string cItemData, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cText, cItemData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAvailableComboDataUID);
			// 9 = 2 strings + 4 row flags + 3 audit ids.
			nAvailableComboDataUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_AvailableComboData_LIST")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AvailableComboData_RETRIEVE")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[Function(Name="spl_AvailableComboData_UPDATE")]
		public int? spl_AvailableComboData_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nAvailableComboDataUID, [Parameter(DbType="NVarChar(50)")] string cText, [Parameter(DbType="NVarChar(50)")] string cItemData, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, cText, cItemData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetEx_DELETE")]
		public int? spl_CallSheetEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetEx_INSERT")]
		public int? spl_CallSheetEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCallSheetExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetExUID);
			// 45 follows the same Ex layout as the AssetEx insert: 1 owner id, then 37 slots, 4
			// row flags and 3 audit ids.
			nCallSheetExUID = ((decimal?)(result.GetParameterValue(45)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetEx_LIST")]
		public ISingleResult<CallSheetEx> spl_CallSheetEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetEx_RETRIEVE")]
		public ISingleResult<CallSheetEx> spl_CallSheetEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetExUID);
			return ((ISingleResult<CallSheetEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetEx_UPDATE")]
		public int? spl_CallSheetEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetExUID, nCallSheetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// These parameters are declared with a bare "decimal". SQL Server reads that as
		/// decimal(18,0), the same type as the explicit Decimal(18,0) used elsewhere in this file,
		/// so the ids here are whole numbers.
		/// </summary>
		[Function(Name="spl_CallSheetFiles_DELETE")]
		public int? spl_CallSheetFiles_DELETE([Parameter(DbType="decimal")] decimal? nCallSheetFileUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nImportUID keeps its explicit Decimal(18,0) while its neighbours use bare "decimal".
		/// Both denote the same SQL type.
		/// </summary>
		[Function(Name="spl_CallSheetFiles_INSERT")]
		public int? spl_CallSheetFiles_INSERT([Parameter(DbType="decimal")] decimal? nCallSheetUID, [Parameter(DbType="decimal")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nAddFacilityUID, [Parameter(DbType="decimal")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="decimal")] ref decimal? nCallSheetFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetFileUID);
			// 10 = 2 ids + lPrivate + 4 row flags + 3 audit ids. The other Files inserts share
			// this shape and this index.
			nCallSheetFileUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetFiles_LIST")]
		public ISingleResult<CallSheetFile> spl_CallSheetFiles_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetFiles_RETRIEVE")]
		public ISingleResult<CallSheetFile> spl_CallSheetFiles_RETRIEVE([Parameter(DbType="decimal")] decimal? nCallSheetFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetFileUID);
			return ((ISingleResult<CallSheetFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetLog_DELETE")]
		public int? spl_CallSheetLog_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetLogUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nUserUID is sent separately from nAddUserUID. This call does not derive one from the
		/// other.
		/// </summary>
		[Function(Name="spl_CallSheetLog_INSERT")]
		public int? spl_CallSheetLog_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUserUID, [Parameter(DbType="DateTime")] System.DateTime? tDate, [Parameter(DbType="NVarChar(50)")] string cStatus, [Parameter(DbType="NVarChar(50)")] string cType, [Parameter(DbType="NVarChar(50)")] string cLocation, [Parameter(DbType="NVarChar(MAX)")] string mLogNote, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCallSheetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetLogUID);
			// 14 = 2 ids + 1 date + 3 strings + 1 long text + 4 row flags + 3 audit ids.
			nCallSheetLogUID = ((decimal?)(result.GetParameterValue(14)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetLog_LIST")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetLog_RETRIEVE")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetLogUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID);
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetPartsLink_DELETE")]
		public int? spl_CallSheetPartsLink_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetPartLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetPartsLink_LIST")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetPartsLink_RETRIEVE")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetPartLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// nQuantity is a whole number here (Int), while InvoiceItemDetails takes a Decimal(18,2)
		/// quantity. A fractional quantity cannot pass through this call.
		/// </summary>
		[Function(Name="spl_CallSheetPartsLink_UPDATE")]
		public int? spl_CallSheetPartsLink_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetPartLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPartUID, [Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(DbType="DateTime")] System.DateTime? tUsedDate, [Parameter(DbType="Int")] int? nQuantity, [Parameter(DbType="Decimal(18,2)")] decimal? nCost, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID, nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetResultEx_DELETE")]
		public int? spl_CallSheetResultEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetResultExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The numeric slots come in threes: a Float value, then its unit id, then its format id,
		/// thirty times over, before the fifty string slots. Float maps to double on both sides.
		/// </summary>
		[Function(Name="spl_CallSheetResultEx_INSERT")]
		public int? spl_CallSheetResultEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetResultUID, [Parameter(DbType="Float")] double? nField001, [Parameter(DbType="Decimal(18,0)")] decimal? nField001UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField001FormatUID, [Parameter(DbType="Float")] double? nField002, [Parameter(DbType="Decimal(18,0)")] decimal? nField002UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField002FormatUID, [Parameter(DbType="Float")] double? nField003, [Parameter(DbType="Decimal(18,0)")] decimal? nField003UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField003FormatUID, [Parameter(DbType="Float")] double? nField004, [Parameter(DbType="Decimal(18,0)")] decimal? nField004UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField004FormatUID, [Parameter(DbType="Float")] double? nField005, [Parameter(DbType="Decimal(18,0)")] decimal? nField005UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField005FormatUID, [Parameter(DbType="Float")] double? nField006, [Parameter(DbType="Decimal(18,0)")] decimal? nField006UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField006FormatUID, [Parameter(DbType="Float")] double? nField007, [Parameter(DbType="Decimal(18,0)")] decimal? nField007UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField007FormatUID, [Parameter(DbType="Float")] double? nField008, [Parameter(DbType="Decimal(18,0)")] decimal? nField008UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField008FormatUID, [Parameter(DbType="Float")] double? nField009, [Parameter(DbType="Decimal(18,0)")] decimal? nField009UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField009FormatUID, [Parameter(DbType="Float")] double? nField010, [Parameter(DbType="Decimal(18,0)")] decimal? nField010UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField010FormatUID, [Parameter(DbType="Float")] double? nField011, [Parameter(DbType="Decimal(18,0)")] decimal? nField011UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField011FormatUID, [Parameter(DbType="Float")] double? nField012, [Parameter(DbType="Decimal(18,0)")] decimal? nField012UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField012FormatUID, [Parameter(DbType="Float")] double? nField013, [Parameter(DbType="Decimal(18,0)")] decimal? nField013UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField013FormatUID, [Parameter(DbType="Float")] double? nField014, [Parameter(DbType="Decimal(18,0)")] decimal? nField014UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField014FormatUID, [Parameter(DbType="Float")] double? nField015, [Parameter(DbType="Decimal(18,0)")] decimal? nField015UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField015FormatUID, [Parameter(DbType="Float")] double? nField016, [Parameter(DbType="Decimal(18,0)")] decimal? nField016UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField016FormatUID, [Parameter(DbType="Float")] double? nField017, [Parameter(DbType="Decimal(18,0)")] decimal? nField017UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField017FormatUID, [Parameter(DbType="Float")] double? nField018, [Parameter(DbType="Decimal(18,0)")] decimal? nField018UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField018FormatUID, [Parameter(DbType="Float")] double? nField019, [Parameter(DbType="Decimal(18,0)")] decimal? nField019UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField019FormatUID, [Parameter(DbType="Float")] double? nField020, [Parameter(DbType="Decimal(18,0)")] decimal? nField020UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField020FormatUID, [Parameter(DbType="Float")] double? nField021, [Parameter(DbType="Decimal(18,0)")] decimal? nField021UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField021FormatUID, [Parameter(DbType="Float")] double? nField022, [Parameter(DbType="Decimal(18,0)")] decimal? nField022UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField022FormatUID, [Parameter(DbType="Float")] double? nField023, [Parameter(DbType="Decimal(18,0)")] decimal? nField023UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField023FormatUID, [Parameter(DbType="Float")] double? nField024, [Parameter(DbType="Decimal(18,0)")] decimal? nField024UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField024FormatUID, [Parameter(DbType="Float")] double? nField025, [Parameter(DbType="Decimal(18,0)")] decimal? nField025UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField025FormatUID, [Parameter(DbType="Float")] double? nField026, [Parameter(DbType="Decimal(18,0)")] decimal? nField026UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField026FormatUID, [Parameter(DbType="Float")] double? nField027, [Parameter(DbType="Decimal(18,0)")] decimal? nField027UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField027FormatUID, [Parameter(DbType="Float")] double? nField028, [Parameter(DbType="Decimal(18,0)")] decimal? nField028UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField028FormatUID, [Parameter(DbType="Float")] double? nField029, [Parameter(DbType="Decimal(18,0)")] decimal? nField029UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField029FormatUID, [Parameter(DbType="Float")] double? nField030, [Parameter(DbType="Decimal(18,0)")] decimal? nField030UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField030FormatUID, [Parameter(DbType="NVarChar(255)")] string cField001, [Parameter(DbType="NVarChar(255)")] string cField002, [Parameter(DbType="NVarChar(255)")] string cField003, [Parameter(DbType="NVarChar(255)")] string cField004, [Parameter(DbType="NVarChar(255)")] string cField005, [Parameter(DbType="NVarChar(255)")] string cField006, [Parameter(DbType="NVarChar(255)")] string cField007, [Parameter(DbType="NVarChar(255)")] string cField008, [Parameter(DbType="NVarChar(255)")] string cField009, [Parameter(DbType="NVarChar(255)")] string cField010, [Parameter(DbType="NVarChar(255)")] string cField011, [Parameter(DbType="NVarChar(255)")] string cField012, [Parameter(DbType="NVarChar(255)")] string cField013, [Parameter(DbType="NVarChar(255)")] string cField014, [Parameter(DbType="NVarChar(255)")] string cField015, [Parameter(DbType="NVarChar(255)")] string cField016, [Parameter(DbType="NVarChar(255)")] string cField017, [Parameter(DbType="NVarChar(255)")] string cField018, [Parameter(DbType="NVarChar(255)")] string cField019, [Parameter(DbType="NVarChar(255)")] string cField020, [Parameter(DbType="NVarChar(255)")] string cField021, [Parameter(DbType="NVarChar(255)")] string cField022, [Parameter(DbType="NVarChar(255)")] string cField023, [Parameter(DbType="NVarChar(255)")] string cField024, [Parameter(DbType="NVarChar(255)")] string cField025, [Parameter(DbType="NVarChar(255)")] string cField026, [Parameter(DbType="NVarChar(255)")] string cField027, [Parameter(DbType="NVarChar(255)")] string cField028, [Parameter(DbType="NVarChar(255)")] string cField029, [Parameter(DbType="NVarChar(255)")] string cField030, [Parameter(DbType="NVarChar(255)")] string cField031, [Parameter(DbType="NVarChar(255)")] string cField032, [Parameter(DbType="NVarChar(255)")] string cField033, [Parameter(DbType="NVarChar(255)")] string cField034, [Parameter(DbType="NVarChar(255)")] string cField035, [Parameter(DbType="NVarChar(255)")] string cField036, [Parameter(DbType="NVarChar(255)")] string cField037, [Parameter(DbType="NVarChar(255)")] string cField038, [Parameter(DbType="NVarChar(255)")] string cField039, [Parameter(DbType="NVarChar(255)")] string cField040, [Parameter(DbType="NVarChar(255)")] string cField041, [Parameter(DbType="NVarChar(255)")] string cField042, [Parameter(DbType="NVarChar(255)")] string cField043, [Parameter(DbType="NVarChar(255)")] string cField044, [Parameter(DbType="NVarChar(255)")] string cField045, [Parameter(DbType="NVarChar(255)")] string cField046, [Parameter(DbType="NVarChar(255)")] string cField047, [Parameter(DbType="NVarChar(255)")] string cField048, [Parameter(DbType="NVarChar(255)")] string cField049, [Parameter(DbType="NVarChar(255)")] string cField050, [Parameter(DbType="Int")] int? lField001, [Parameter(DbType="Int")] int? lField002, [Parameter(DbType="Int")] int? lField003, [Parameter(DbType="Int")] int? lField004, [Parameter(DbType="Int")] int? lField005, [Parameter(DbType="DateTime")] System.DateTime? tField001, [Parameter(DbType="DateTime")] System.DateTime? tField002, [Parameter(DbType="DateTime")] System.DateTime? tField003, [Parameter(DbType="DateTime")] System.DateTime? tField004, [Parameter(DbType="DateTime")] System.DateTime? tField005, [Parameter(DbType="NVarChar(MAX)")] string mField001, [Parameter(DbType="NVarChar(MAX)")] string mField002, [Parameter(DbType="NVarChar(MAX)")] string mField003, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCallSheetResultExUID)
		{
			// With 162 arguments, many of them neighbours of the same type, a slip in order here
			// moves every later value into the wrong parameter and still compiles. Compare the
			// list against the signature slot by slot.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetResultExUID);
			// 161 = 1 owner id + 30 numeric triples (90) + 50 strings + 5 int slots + 5 dates + 3
			// long texts + 4 row flags + 3 audit ids. That makes nCallSheetResultExUID the 162nd
			// parameter. Adding or removing any parameter ahead of it means changing this index
			// too. Otherwise the value read back belongs to some other parameter.
			nCallSheetResultExUID = ((decimal?)(result.GetParameterValue(161)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetResultEx_LIST")]
		public ISingleResult<CallSheetResultEx> spl_CallSheetResultEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetResultEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetResultEx_RETRIEVE")]
		public ISingleResult<CallSheetResultEx> spl_CallSheetResultEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetResultExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultExUID);
			return ((ISingleResult<CallSheetResultEx>)(result.ReturnValue));
		}
		
		/// <summary>
		/// UPDATE takes the same 161 payload and audit slots as INSERT, but puts the key first and
		/// has no output to read.
		/// </summary>
		[Function(Name="spl_CallSheetResultEx_UPDATE")]
		public int? spl_CallSheetResultEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetResultExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetResultUID, [Parameter(DbType="Float")] double? nField001, [Parameter(DbType="Decimal(18,0)")] decimal? nField001UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField001FormatUID, [Parameter(DbType="Float")] double? nField002, [Parameter(DbType="Decimal(18,0)")] decimal? nField002UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField002FormatUID, [Parameter(DbType="Float")] double? nField003, [Parameter(DbType="Decimal(18,0)")] decimal? nField003UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField003FormatUID, [Parameter(DbType="Float")] double? nField004, [Parameter(DbType="Decimal(18,0)")] decimal? nField004UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField004FormatUID, [Parameter(DbType="Float")] double? nField005, [Parameter(DbType="Decimal(18,0)")] decimal? nField005UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField005FormatUID, [Parameter(DbType="Float")] double? nField006, [Parameter(DbType="Decimal(18,0)")] decimal? nField006UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField006FormatUID, [Parameter(DbType="Float")] double? nField007, [Parameter(DbType="Decimal(18,0)")] decimal? nField007UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField007FormatUID, [Parameter(DbType="Float")] double? nField008, [Parameter(DbType="Decimal(18,0)")] decimal? nField008UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField008FormatUID, [Parameter(DbType="Float")] double? nField009, [Parameter(DbType="Decimal(18,0)")] decimal? nField009UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField009FormatUID, [Parameter(DbType="Float")] double? nField010, [Parameter(DbType="Decimal(18,0)")] decimal? nField010UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField010FormatUID, [Parameter(DbType="Float")] double? nField011, [Parameter(DbType="Decimal(18,0)")] decimal? nField011UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField011FormatUID, [Parameter(DbType="Float")] double? nField012, [Parameter(DbType="Decimal(18,0)")] decimal? nField012UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField012FormatUID, [Parameter(DbType="Float")] double? nField013, [Parameter(DbType="Decimal(18,0)")] decimal? nField013UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField013FormatUID, [Parameter(DbType="Float")] double? nField014, [Parameter(DbType="Decimal(18,0)")] decimal? nField014UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField014FormatUID, [Parameter(DbType="Float")] double? nField015, [Parameter(DbType="Decimal(18,0)")] decimal? nField015UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField015FormatUID, [Parameter(DbType="Float")] double? nField016, [Parameter(DbType="Decimal(18,0)")] decimal? nField016UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField016FormatUID, [Parameter(DbType="Float")] double? nField017, [Parameter(DbType="Decimal(18,0)")] decimal? nField017UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField017FormatUID, [Parameter(DbType="Float")] double? nField018, [Parameter(DbType="Decimal(18,0)")] decimal? nField018UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField018FormatUID, [Parameter(DbType="Float")] double? nField019, [Parameter(DbType="Decimal(18,0)")] decimal? nField019UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField019FormatUID, [Parameter(DbType="Float")] double? nField020, [Parameter(DbType="Decimal(18,0)")] decimal? nField020UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField020FormatUID, [Parameter(DbType="Float")] double? nField021, [Parameter(DbType="Decimal(18,0)")] decimal? nField021UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField021FormatUID, [Parameter(DbType="Float")] double? nField022, [Parameter(DbType="Decimal(18,0)")] decimal? nField022UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField022FormatUID, [Parameter(DbType="Float")] double? nField023, [Parameter(DbType="Decimal(18,0)")] decimal? nField023UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField023FormatUID, [Parameter(DbType="Float")] double? nField024, [Parameter(DbType="Decimal(18,0)")] decimal? nField024UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField024FormatUID, [Parameter(DbType="Float")] double? nField025, [Parameter(DbType="Decimal(18,0)")] decimal? nField025UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField025FormatUID, [Parameter(DbType="Float")] double? nField026, [Parameter(DbType="Decimal(18,0)")] decimal? nField026UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField026FormatUID, [Parameter(DbType="Float")] double? nField027, [Parameter(DbType="Decimal(18,0)")] decimal? nField027UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField027FormatUID, [Parameter(DbType="Float")] double? nField028, [Parameter(DbType="Decimal(18,0)")] decimal? nField028UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField028FormatUID, [Parameter(DbType="Float")] double? nField029, [Parameter(DbType="Decimal(18,0)")] decimal? nField029UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField029FormatUID, [Parameter(DbType="Float")] double? nField030, [Parameter(DbType="Decimal(18,0)")] decimal? nField030UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField030FormatUID, [Parameter(DbType="NVarChar(255)")] string cField001, [Parameter(DbType="NVarChar(255)")] string cField002, [Parameter(DbType="NVarChar(255)")] string cField003, [Parameter(DbType="NVarChar(255)")] string cField004, [Parameter(DbType="NVarChar(255)")] string cField005, [Parameter(DbType="NVarChar(255)")] string cField006, [Parameter(DbType="NVarChar(255)")] string cField007, [Parameter(DbType="NVarChar(255)")] string cField008, [Parameter(DbType="NVarChar(255)")] string cField009, [Parameter(DbType="NVarChar(255)")] string cField010, [Parameter(DbType="NVarChar(255)")] string cField011, [Parameter(DbType="NVarChar(255)")] string cField012, [Parameter(DbType="NVarChar(255)")] string cField013, [Parameter(DbType="NVarChar(255)")] string cField014, [Parameter(DbType="NVarChar(255)")] string cField015, [Parameter(DbType="NVarChar(255)")] string cField016, [Parameter(DbType="NVarChar(255)")] string cField017, [Parameter(DbType="NVarChar(255)")] string cField018, [Parameter(DbType="NVarChar(255)")] string cField019, [Parameter(DbType="NVarChar(255)")] string cField020, [Parameter(DbType="NVarChar(255)")] string cField021, [Parameter(DbType="NVarChar(255)")] string cField022, [Parameter(DbType="NVarChar(255)")] string cField023, [Parameter(DbType="NVarChar(255)")] string cField024, [Parameter(DbType="NVarChar(255)")] string cField025, [Parameter(DbType="NVarChar(255)")] string cField026, [Parameter(DbType="NVarChar(255)")] string cField027, [Parameter(DbType="NVarChar(255)")] string cField028, [Parameter(DbType="NVarChar(255)")] string cField029, [Parameter(DbType="NVarChar(255)")] string cField030, [Parameter(DbType="NVarChar(255)")] string cField031, [Parameter(DbType="NVarChar(255)")] string cField032, [Parameter(DbType="NVarChar(255)")] string cField033, [Parameter(DbType="NVarChar(255)")] string cField034, [Parameter(DbType="NVarChar(255)")] string cField035, [Parameter(DbType="NVarChar(255)")] string cField036, [Parameter(DbType="NVarChar(255)")] string cField037, [Parameter(DbType="NVarChar(255)")] string cField038, [Parameter(DbType="NVarChar(255)")] string cField039, [Parameter(DbType="NVarChar(255)")] string cField040, [Parameter(DbType="NVarChar(255)")] string cField041, [Parameter(DbType="NVarChar(255)")] string cField042, [Parameter(DbType="NVarChar(255)")] string cField043, [Parameter(DbType="NVarChar(255)")] string cField044, [Parameter(DbType="NVarChar(255)")] string cField045, [Parameter(DbType="NVarChar(255)")] string cField046, [Parameter(DbType="NVarChar(255)")] string cField047, [Parameter(DbType="NVarChar(255)")] string cField048, [Parameter(DbType="NVarChar(255)")] string cField049, [Parameter(DbType="NVarChar(255)")] string cField050, [Parameter(DbType="Int")] int? lField001, [Parameter(DbType="Int")] int? lField002, [Parameter(DbType="Int")] int? lField003, [Parameter(DbType="Int")] int? lField004, [Parameter(DbType="Int")] int? lField005, [Parameter(DbType="DateTime")] System.DateTime? tField001, [Parameter(DbType="DateTime")] System.DateTime? tField002, [Parameter(DbType="DateTime")] System.DateTime? tField003, [Parameter(DbType="DateTime")] System.DateTime? tField004, [Parameter(DbType="DateTime")] System.DateTime? tField005, [Parameter(DbType="NVarChar(MAX)")] string mField001, [Parameter(DbType="NVarChar(MAX)")] string mField002, [Parameter(DbType="NVarChar(MAX)")] string mField003, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultExUID, nCallSheetResultUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetStandardLink_DELETE")]
		public int? spl_CallSheetStandardLink_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetStandardLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetStandardLink_INSERT")]
		public int? spl_CallSheetStandardLink_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="DateTime")] System.DateTime? tMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintNextDate, [Parameter(DbType="Decimal(18,0)")] decimal? nLastStandardCallSheetUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCallSheetStandardLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetStandardLinkUID);
			// 12 = 2 ids + 2 dates + nLastStandardCallSheetUID + 4 row flags + 3 audit ids.
			nCallSheetStandardLinkUID = ((decimal?)(result.GetParameterValue(12)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetStandardLink_LIST")]
		public ISingleResult<CallSheetStandardLink> spl_CallSheetStandardLink_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetStandardLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetStandardLink_RETRIEVE")]
		public ISingleResult<CallSheetStandardLink> spl_CallSheetStandardLink_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetStandardLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID);
			return ((ISingleResult<CallSheetStandardLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheetStandardLink_UPDATE")]
		public int? spl_CallSheetStandardLink_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetStandardLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="DateTime")] System.DateTime? tMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintNextDate, [Parameter(DbType="Decimal(18,0)")] decimal? nLastStandardCallSheetUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheets_DELETE")]
		public int? spl_CallSheets_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// lClosed and tClosedDate, lDelayed and tDelayDate, and lSubContracted and the nSubCont
		/// amounts are each sent as given. Nothing in this method keeps a flag and its related
		/// value in step.
		/// </summary>
		[Function(Name="spl_CallSheets_INSERT")]
		public int? spl_CallSheets_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nGroupUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nDepartmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nOwningLabUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssignedTechUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTechnicianUID, [Parameter(DbType="Decimal(18,0)")] decimal? nQCApprovedByUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReturnedByUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubContractorUID, [Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCalendarUID, [Parameter(DbType="Decimal(18,0)")] decimal? nInvoiceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetAttributeUID, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContHours, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContCost, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContLabCost, [Parameter(DbType="Decimal(18,2)")] decimal? nCost, [Parameter(DbType="Decimal(18,2)")] decimal? nAllocated, [Parameter(DbType="Decimal(18,2)")] decimal? nAllocatedParts, [Parameter(DbType="NVarChar(50)")] string cContactInfo, [Parameter(DbType="NVarChar(50)")] string cInitialCondition, [Parameter(DbType="NVarChar(50)")] string cServiceReason, [Parameter(DbType="NVarChar(50)")] string cCallSheetType, [Parameter(DbType="NVarChar(50)")] string cStickerType, [Parameter(DbType="NVarChar(50)")] string cCallSheetStatus, [Parameter(DbType="NVarChar(50)")] string cCallSheetNumber, [Parameter(DbType="NVarChar(50)")] string cCertificationNumber, [Parameter(DbType="NVarChar(50)")] string cInterval, [Parameter(DbType="NVarChar(50)")] string cIntervalUOM, [Parameter(DbType="NVarChar(50)")] string cTemperature, [Parameter(DbType="NVarChar(50)")] string cTemperatureUOM, [Parameter(DbType="NVarChar(50)")] string cHumidity, [Parameter(DbType="NVarChar(50)")] string cHumidityUOM, [Parameter(DbType="NVarChar(50)")] string cPressure, [Parameter(DbType="NVarChar(50)")] string cPressureUOM, [Parameter(DbType="NVarChar(50)")] string cLocation, [Parameter(DbType="NVarChar(50)")] string cArea, [Parameter(DbType="NVarChar(50)")] string cCertFormat, [Parameter(DbType="NVarChar(50)")] string cWorkOrderResults, [Parameter(DbType="DateTime")] System.DateTime? tOpenDate, [Parameter(DbType="DateTime")] System.DateTime? tRequiredDate, [Parameter(DbType="DateTime")] System.DateTime? tDelayDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintNextDate, [Parameter(DbType="DateTime")] System.DateTime? tQCApprovedDate, [Parameter(DbType="DateTime")] System.DateTime? tClosedDate, [Parameter(DbType="DateTime")] System.DateTime? tReturnedDate, [Parameter(DbType="Int")] int? nQuantity, [Parameter(DbType="Int")] int? nPriority, [Parameter(DbType="Int")] int? nTechnicianPriority, [Parameter(DbType="Int")] int? nRevision, [Parameter(DbType="Int")] int? lExpedite, [Parameter(DbType="Int")] int? lISOCert, [Parameter(DbType="Int")] int? lOnSite, [Parameter(DbType="Int")] int? lReturnNoMaint, [Parameter(DbType="Int")] int? lSubContracted, [Parameter(DbType="Int")] int? lOOT, [Parameter(DbType="Int")] int? lClosed, [Parameter(DbType="Int")] int? lDelayed, [Parameter(DbType="Int")] int? lCancelled, [Parameter(DbType="NVarChar(MAX)")] string mCallSheetNotes, [Parameter(DbType="NVarChar(MAX)")] string mAccuracyNotes, [Parameter(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [Parameter(DbType="NVarChar(MAX)")] string mSubContractorNotes, [Parameter(DbType="NVarChar(MAX)")] string mOOTNotes, [Parameter(DbType="NVarChar(MAX)")] string mStickerNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCallSheetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nGroupUID, nAssetUID, nTypeUID, nFacilityUID, nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetUID);
			// 80 = 20 ids + 6 amounts + 20 strings + 8 dates + 4 counts + 9 flags + 6 notes + 4
			// row flags + 3 audit ids. nCallSheetUID is therefore the 81st parameter.
			nCallSheetUID = ((decimal?)(result.GetParameterValue(80)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheets_LIST")]
		public ISingleResult<CallSheet> spl_CallSheets_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheet>)(result.ReturnValue));
		}
		
		[Function(Name="spl_CallSheets_RETRIEVE")]
		public ISingleResult<CallSheet> spl_CallSheets_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID);
			return ((ISingleResult<CallSheet>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key comes first, followed by the same 80 payload and audit slots as the INSERT,
		/// except that the Update audit ids replace the Add ones.
		/// </summary>
		[Function(Name="spl_CallSheets_UPDATE")]
		public int? spl_CallSheets_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGroupUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nDepartmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nOwningLabUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssignedTechUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTechnicianUID, [Parameter(DbType="Decimal(18,0)")] decimal? nQCApprovedByUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReturnedByUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubContractorUID, [Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCalendarUID, [Parameter(DbType="Decimal(18,0)")] decimal? nInvoiceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetAttributeUID, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContHours, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContCost, [Parameter(DbType="Decimal(18,2)")] decimal? nSubContLabCost, [Parameter(DbType="Decimal(18,2)")] decimal? nCost, [Parameter(DbType="Decimal(18,2)")] decimal? nAllocated, [Parameter(DbType="Decimal(18,2)")] decimal? nAllocatedParts, [Parameter(DbType="NVarChar(50)")] string cContactInfo, [Parameter(DbType="NVarChar(50)")] string cInitialCondition, [Parameter(DbType="NVarChar(50)")] string cServiceReason, [Parameter(DbType="NVarChar(50)")] string cCallSheetType, [Parameter(DbType="NVarChar(50)")] string cStickerType, [Parameter(DbType="NVarChar(50)")] string cCallSheetStatus, [Parameter(DbType="NVarChar(50)")] string cCallSheetNumber, [Parameter(DbType="NVarChar(50)")] string cCertificationNumber, [Parameter(DbType="NVarChar(50)")] string cInterval, [Parameter(DbType="NVarChar(50)")] string cIntervalUOM, [Parameter(DbType="NVarChar(50)")] string cTemperature, [Parameter(DbType="NVarChar(50)")] string cTemperatureUOM, [Parameter(DbType="NVarChar(50)")] string cHumidity, [Parameter(DbType="NVarChar(50)")] string cHumidityUOM, [Parameter(DbType="NVarChar(50)")] string cPressure, [Parameter(DbType="NVarChar(50)")] string cPressureUOM, [Parameter(DbType="NVarChar(50)")] string cLocation, [Parameter(DbType="NVarChar(50)")] string cArea, [Parameter(DbType="NVarChar(50)")] string cCertFormat, [Parameter(DbType="NVarChar(50)")] string cWorkOrderResults, [Parameter(DbType="DateTime")] System.DateTime? tOpenDate, [Parameter(DbType="DateTime")] System.DateTime? tRequiredDate, [Parameter(DbType="DateTime")] System.DateTime? tDelayDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintDate, [Parameter(DbType="DateTime")] System.DateTime? tMaintNextDate, [Parameter(DbType="DateTime")] System.DateTime? tQCApprovedDate, [Parameter(DbType="DateTime")] System.DateTime? tClosedDate, [Parameter(DbType="DateTime")] System.DateTime? tReturnedDate, [Parameter(DbType="Int")] int? nQuantity, [Parameter(DbType="Int")] int? nPriority, [Parameter(DbType="Int")] int? nTechnicianPriority, [Parameter(DbType="Int")] int? nRevision, [Parameter(DbType="Int")] int? lExpedite, [Parameter(DbType="Int")] int? lISOCert, [Parameter(DbType="Int")] int? lOnSite, [Parameter(DbType="Int")] int? lReturnNoMaint, [Parameter(DbType="Int")] int? lSubContracted, [Parameter(DbType="Int")] int? lOOT, [Parameter(DbType="Int")] int? lClosed, [Parameter(DbType="Int")] int? lDelayed, [Parameter(DbType="Int")] int? lCancelled, [Parameter(DbType="NVarChar(MAX)")] string mCallSheetNotes, [Parameter(DbType="NVarChar(MAX)")] string mAccuracyNotes, [Parameter(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [Parameter(DbType="NVarChar(MAX)")] string mSubContractorNotes, [Parameter(DbType="NVarChar(MAX)")] string mOOTNotes, [Parameter(DbType="NVarChar(MAX)")] string mStickerNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nGroupUID, nAssetUID, nTypeUID, nFacilityUID, nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Category_INSERT")]
		public int? spl_Category_INSERT([Parameter(DbType="NVarChar(80)")] string cDescription, [Parameter(DbType="NVarChar(10)")] string cCode, [Parameter(DbType="NVarChar(20)")] string cType, [Parameter(DbType="Decimal(18,2)")] decimal? nNumber, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCategoryUID);
			// 11 = 3 strings + nNumber + 4 row flags + 3 audit ids. cCode is capped at
			// NVarChar(10), and nNumber keeps two decimal places.
			nCategoryUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Category_LIST")]
		public ISingleResult<Category> spl_Category_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Category_RETRIEVE")]
		public ISingleResult<Category> spl_Category_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID);
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Category_UPDATE")]
		public int? spl_Category_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="NVarChar(80)")] string cDescription, [Parameter(DbType="NVarChar(10)")] string cCode, [Parameter(DbType="NVarChar(20)")] string cType, [Parameter(DbType="Decimal(18,2)")] decimal? nNumber, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key of this table is named nLinkUID, not nComboDataLinkUID. DELETE, INSERT, RETRIEVE
		/// and UPDATE all use that name.
		/// </summary>
		[Function(Name="spl_ComboDataLink_DELETE")]
		public int? spl_ComboDataLink_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboDataLink_INSERT")]
		public int? spl_ComboDataLink_INSERT([Parameter(DbType="NVarChar(50)")] string cModel, [Parameter(DbType="NVarChar(100)")] string cField, [Parameter(DbType="NVarChar(50)")] string cLinkModel, [Parameter(DbType="NVarChar(100)")] string cLinkField, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLinkUID);
			// 11 = 4 strings + 4 row flags + 3 audit ids.
			nLinkUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboDataLink_LIST")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboDataLink_RETRIEVE")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboDataLink_UPDATE")]
		public int? spl_ComboDataLink_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nLinkUID, [Parameter(DbType="NVarChar(50)")] string cModel, [Parameter(DbType="NVarChar(100)")] string cField, [Parameter(DbType="NVarChar(50)")] string cLinkModel, [Parameter(DbType="NVarChar(100)")] string cLinkField, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboData_DELETE")]
		public int? spl_ComboData_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nComboDataUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboData_INSERT")]
		public int? spl_ComboData_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nAvailableComboDataUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="NVarChar(50)")] string cAuthority, [Parameter(DbType="NVarChar(50)")] string cModel, [Parameter(DbType="NVarChar(100)")] string cField, [Parameter(DbType="Int")] int? nOrder, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nComboDataUID);
			// 13 = 2 ids + 3 strings + nOrder + 4 row flags + 3 audit ids.
			nComboDataUID = ((decimal?)(result.GetParameterValue(13)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboData_LIST")]
		public ISingleResult<ComboData> spl_ComboData_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboData_RETRIEVE")]
		public ISingleResult<ComboData> spl_ComboData_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID);
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ComboData_UPDATE")]
		public int? spl_ComboData_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nComboDataUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAvailableComboDataUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="NVarChar(50)")] string cAuthority, [Parameter(DbType="NVarChar(50)")] string cModel, [Parameter(DbType="NVarChar(100)")] string cField, [Parameter(DbType="Int")] int? nOrder, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Estimates_DELETE")]
		public int? spl_Estimates_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nEstimateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Estimates_RETRIEVE")]
		public ISingleResult<Estimate> spl_Estimates_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nEstimateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID);
			return ((ISingleResult<Estimate>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Facilities_DELETE")]
		public int? spl_Facilities_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nRate1 to nRate3 are Decimal(18,4), which allows 14 digits before the point and 4 after.
		/// nTaxRate is Decimal(12,3), so its largest value is 999999999.999.
		/// </summary>
		[Function(Name="spl_Facilities_INSERT")]
		public int? spl_Facilities_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nParentFacilityUID, [Parameter(DbType="Decimal(18,4)")] decimal? nRate1, [Parameter(DbType="Decimal(18,4)")] decimal? nRate2, [Parameter(DbType="Decimal(18,4)")] decimal? nRate3, [Parameter(DbType="Decimal(12,3)")] decimal? nTaxRate, [Parameter(DbType="NVarChar(100)")] string cFacilityName, [Parameter(DbType="NVarChar(50)")] string cFacilityType, [Parameter(DbType="NVarChar(50)")] string cFacilityNumber, [Parameter(DbType="NVarChar(50)")] string cFacilityWebSite, [Parameter(DbType="NVarChar(50)")] string cTaxNumber, [Parameter(DbType="NVarChar(50)")] string cIndustryCode, [Parameter(DbType="NVarChar(50)")] string cCompanyCode, [Parameter(DbType="NVarChar(50)")] string cDivision, [Parameter(DbType="NVarChar(50)")] string cDistrict, [Parameter(DbType="NVarChar(50)")] string cAccountNumber, [Parameter(DbType="NVarChar(50)")] string cFedNumber, [Parameter(DbType="Int")] int? lManufacturer, [Parameter(DbType="Int")] int? lCustomer, [Parameter(DbType="Int")] int? lSubContractor, [Parameter(DbType="Int")] int? lLab, [Parameter(DbType="Int")] int? lHandHeldUse, [Parameter(DbType="Int")] int? lNoRecall, [Parameter(DbType="Int")] int? lNoTax, [Parameter(DbType="Int")] int? lInspectionRate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nFacilityUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUID);
			// 34 = 3 ids + 3 rates + 1 tax rate + 11 strings + 8 flags + mNotes + 4 row flags + 3
			// audit ids.
			nFacilityUID = ((decimal?)(result.GetParameterValue(34)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Facilities_LIST")]
		public ISingleResult<Facility> spl_Facilities_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Facilities_RETRIEVE")]
		public ISingleResult<Facility> spl_Facilities_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID);
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Facilities_UPDATE")]
		public int? spl_Facilities_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nParentFacilityUID, [Parameter(DbType="Decimal(18,4)")] decimal? nRate1, [Parameter(DbType="Decimal(18,4)")] decimal? nRate2, [Parameter(DbType="Decimal(18,4)")] decimal? nRate3, [Parameter(DbType="Decimal(12,3)")] decimal? nTaxRate, [Parameter(DbType="NVarChar(100)")] string cFacilityName, [Parameter(DbType="NVarChar(50)")] string cFacilityType, [Parameter(DbType="NVarChar(50)")] string cFacilityNumber, [Parameter(DbType="NVarChar(50)")] string cFacilityWebSite, [Parameter(DbType="NVarChar(50)")] string cTaxNumber, [Parameter(DbType="NVarChar(50)")] string cIndustryCode, [Parameter(DbType="NVarChar(50)")] string cCompanyCode, [Parameter(DbType="NVarChar(50)")] string cDivision, [Parameter(DbType="NVarChar(50)")] string cDistrict, [Parameter(DbType="NVarChar(50)")] string cAccountNumber, [Parameter(DbType="NVarChar(50)")] string cFedNumber, [Parameter(DbType="Int")] int? lManufacturer, [Parameter(DbType="Int")] int? lCustomer, [Parameter(DbType="Int")] int? lSubContractor, [Parameter(DbType="Int")] int? lLab, [Parameter(DbType="Int")] int? lHandHeldUse, [Parameter(DbType="Int")] int? lNoRecall, [Parameter(DbType="Int")] int? lNoTax, [Parameter(DbType="Int")] int? lInspectionRate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityContactLink_DELETE")]
		public int? spl_FacilityContactLink_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityContactLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityContactLink_INSERT")]
		public int? spl_FacilityContactLink_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nContactUID, [Parameter(DbType="Int")] int? nStartOffset, [Parameter(DbType="Int")] int? nEndOffset, [Parameter(DbType="NVarChar(50)")] string cGroup, [Parameter(DbType="Int")] int? lEnableRecall, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nContactUID, nStartOffset, nEndOffset, cGroup, lEnableRecall, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityContactLinkUID);
			// 13 = 2 ids + 2 offsets + cGroup + lEnableRecall + 4 row flags + 3 audit ids.
			// nStartOffset and nEndOffset are Int and are passed independently.
			nFacilityContactLinkUID = ((decimal?)(result.GetParameterValue(13)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityContactLink_LIST")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityContactLink_RETRIEVE")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityContactLink_UPDATE")]
		public int? spl_FacilityContactLink_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityContactLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nContactUID, [Parameter(DbType="Int")] int? nStartOffset, [Parameter(DbType="Int")] int? nEndOffset, [Parameter(DbType="NVarChar(50)")] string cGroup, [Parameter(DbType="Int")] int? lEnableRecall, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nFacilityUID, nContactUID, nStartOffset, nEndOffset, cGroup, lEnableRecall, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityUserLink_DELETE")]
		public int? spl_FacilityUserLink_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUserLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityUserLink_INSERT")]
		public int? spl_FacilityUserLink_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUserUID, [Parameter(DbType="Int")] int? lDefault, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUserLinkUID);
			// 10 = 2 ids + lDefault + 4 row flags + 3 audit ids.
			nFacilityUserLinkUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityUserLink_LIST")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityUserLink_RETRIEVE")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID);
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_FacilityUserLink_UPDATE")]
		public int? spl_FacilityUserLink_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUserLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUserUID, [Parameter(DbType="Int")] int? lDefault, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This call returns its own result class, spl_GetRawGridSQLByContextResult, not an entity.
		/// cContext is sent as a parameter value, declared NVarChar(500).
		/// </summary>
		[Function(Name="spl_GetRawGridSQLByContext")]
		public ISingleResult<spl_GetRawGridSQLByContextResult> spl_GetRawGridSQLByContext([Parameter(DbType="NVarChar(500)")] string cContext)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext);
			return ((ISingleResult<spl_GetRawGridSQLByContextResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// nExtendedAmount is passed as given; nothing here derives it from nCost and nQuantity.
		/// nCost and nExtendedAmount are Decimal(12,2), which allows up to 9999999999.99, while
		/// nQuantity is Decimal(18,2).
		/// </summary>
		[Function(Name="spl_InvoiceItemDetails_INSERT")]
		public int? spl_InvoiceItemDetails_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nInvoiceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCallSheetPartLinkUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAdjustedByUID, [Parameter(DbType="Decimal(12,2)")] decimal? nCost, [Parameter(DbType="Decimal(18,2)")] decimal? nQuantity, [Parameter(DbType="Decimal(12,2)")] decimal? nExtendedAmount, [Parameter(DbType="NVarChar(100)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cTransActionType, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nInvoiceItemDetailUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceItemDetailUID);
			// 16 = 4 ids + 3 amounts + 2 strings + 4 row flags + 3 audit ids.
			nInvoiceItemDetailUID = ((decimal?)(result.GetParameterValue(16)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_InvoiceItemDetails_LIST")]
		public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
		}
		
		[Function(Name="spl_InvoiceItemDetails_RETRIEVE")]
		public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nInvoiceItemDetailUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID);
			return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
		}
		
		[Function(Name="spl_JobNumberFiles_RETRIEVE")]
		public ISingleResult<JobNumberFile> spl_JobNumberFiles_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberFileUID);
			return ((ISingleResult<JobNumberFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_JobNumberFiles_UPDATE")]
		public int? spl_JobNumberFiles_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberFileUID, nJobNumberUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_JobNumbers_DELETE")]
		public int? spl_JobNumbers_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplateRows_DELETE")]
		public int? spl_ManualTemplateRows_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateRowUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// cNominal and cRefNominal are text, while the limits, nTur and nUncertainty are Float.
		/// nLowerLimit and nUpperLimit are sent independently, and their order is not checked here.
		/// </summary>
		[Function(Name="spl_ManualTemplateRows_INSERT")]
		public int? spl_ManualTemplateRows_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nNominalUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nRefUnitUID, [Parameter(DbType="NVarChar(100)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cLabel, [Parameter(DbType="NVarChar(100)")] string cNominal, [Parameter(DbType="NVarChar(100)")] string cRefNominal, [Parameter(DbType="NVarChar(20)")] string cStep, [Parameter(DbType="NVarChar(500)")] string cUncertaintyNotes, [Parameter(DbType="Float")] double? nLowerLimit, [Parameter(DbType="Int")] int? nOrdinal, [Parameter(DbType="Int")] int? nResolution, [Parameter(DbType="Int")] int? nRowType, [Parameter(DbType="Float")] double? nTur, [Parameter(DbType="Float")] double? nUncertainty, [Parameter(DbType="Float")] double? nUpperLimit, [Parameter(DbType="Int")] int? lUUTIsSource, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nManualTemplateRowUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nNominalUnitUID, nRefUnitUID, cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, nRowType, nTur, nUncertainty, nUpperLimit, lUUTIsSource, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateRowUID);
			// 24 = 3 ids + 6 strings + 8 numeric fields + lUUTIsSource + 4 row flags + 3 audit
			// ids.
			nManualTemplateRowUID = ((decimal?)(result.GetParameterValue(24)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplateRows_LIST")]
		public ISingleResult<ManualTemplateRow> spl_ManualTemplateRows_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ManualTemplateRow>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplateRows_RETRIEVE")]
		public ISingleResult<ManualTemplateRow> spl_ManualTemplateRows_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateRowUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID);
			return ((ISingleResult<ManualTemplateRow>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplateRows_UPDATE")]
		public int? spl_ManualTemplateRows_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateRowUID, [Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nNominalUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nRefUnitUID, [Parameter(DbType="NVarChar(100)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cLabel, [Parameter(DbType="NVarChar(100)")] string cNominal, [Parameter(DbType="NVarChar(100)")] string cRefNominal, [Parameter(DbType="NVarChar(20)")] string cStep, [Parameter(DbType="NVarChar(500)")] string cUncertaintyNotes, [Parameter(DbType="Float")] double? nLowerLimit, [Parameter(DbType="Int")] int? nOrdinal, [Parameter(DbType="Int")] int? nResolution, [Parameter(DbType="Int")] int? nRowType, [Parameter(DbType="Float")] double? nTur, [Parameter(DbType="Float")] double? nUncertainty, [Parameter(DbType="Float")] double? nUpperLimit, [Parameter(DbType="Int")] int? lUUTIsSource, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nManualTemplateUID, nNominalUnitUID, nRefUnitUID, cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, nRowType, nTur, nUncertainty, nUpperLimit, lUUTIsSource, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplates_DELETE")]
		public int? spl_ManualTemplates_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// mNotes is declared NText here, where other notes use NVarChar(MAX). Changing it would
		/// change the SQL type the procedure receives.
		/// </summary>
		[Function(Name="spl_ManualTemplates_INSERT")]
		public int? spl_ManualTemplates_INSERT([Parameter(DbType="NVarChar(100)")] string cTemplateName, [Parameter(DbType="NText")] string mNotes, [Parameter(DbType="Int")] int? lAllowActual, [Parameter(DbType="Int")] int? lIsTransducer, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nManualTemplateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateUID);
			// 11 = cTemplateName + mNotes + 2 flags + 4 row flags + 3 audit ids.
			nManualTemplateUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplates_LIST")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplates_RETRIEVE")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID);
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ManualTemplates_UPDATE")]
		public int? spl_ManualTemplates_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nManualTemplateUID, [Parameter(DbType="NVarChar(100)")] string cTemplateName, [Parameter(DbType="NText")] string mNotes, [Parameter(DbType="Int")] int? lAllowActual, [Parameter(DbType="Int")] int? lIsTransducer, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PartFiles_DELETE")]
		public int? spl_PartFiles_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPartFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PartFiles_INSERT")]
		public int? spl_PartFiles_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPartUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPartFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPartFileUID);
			nPartFileUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PartFiles_LIST")]
		public ISingleResult<PartFile> spl_PartFiles_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PartFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PartFiles_RETRIEVE")]
		public ISingleResult<PartFile> spl_PartFiles_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPartFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartFileUID);
			return ((ISingleResult<PartFile>)(result.ReturnValue));
		}
		
		/// <summary>
		/// cLastPurchaseAmount and cWeight travel as text, so no numeric format is imposed on them
		/// here. nQuantityReOrder is Decimal(18,0), which holds whole numbers only, while
		/// nQuantityonhand keeps two places.
		/// </summary>
		[Function(Name="spl_Parts_INSERT")]
		public int? spl_Parts_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nManufacturerUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nInventoryByUID, [Parameter(DbType="NVarChar(50)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cPhysicalLocation, [Parameter(DbType="NVarChar(50)")] string cSupplier, [Parameter(DbType="NVarChar(50)")] string cStockNumber, [Parameter(DbType="NVarChar(50)")] string cLastPurchaseAmount, [Parameter(DbType="NVarChar(50)")] string cPartNumber, [Parameter(DbType="NVarChar(50)")] string cLeadTime, [Parameter(DbType="NVarChar(50)")] string cClass, [Parameter(DbType="NVarChar(50)")] string cGroup, [Parameter(DbType="NVarChar(50)")] string cFamily, [Parameter(DbType="NVarChar(50)")] string cUOM, [Parameter(DbType="NVarChar(50)")] string cCostmethod, [Parameter(DbType="NVarChar(50)")] string cWeight, [Parameter(DbType="NVarChar(50)")] string cShippingCode, [Parameter(DbType="Decimal(18,2)")] decimal? nQuantityonhand, [Parameter(DbType="Decimal(18,2)")] decimal? nItemCost, [Parameter(DbType="Decimal(18,2)")] decimal? nForeignItemCost, [Parameter(DbType="Decimal(18,0)")] decimal? nQuantityReOrder, [Parameter(DbType="Decimal(18,2)")] decimal? nOrderLevel, [Parameter(DbType="Decimal(18,2)")] decimal? nItemPrice, [Parameter(DbType="Decimal(18,0)")] decimal? nSoldToDate, [Parameter(DbType="Decimal(18,0)")] decimal? nSoldFromDate, [Parameter(DbType="Decimal(18,0)")] decimal? nSoldLastYear, [Parameter(DbType="DateTime")] System.DateTime? tLastDatePurchased, [Parameter(DbType="DateTime")] System.DateTime? tSellFromDate, [Parameter(DbType="DateTime")] System.DateTime? tActiveDate, [Parameter(DbType="DateTime")] System.DateTime? tInventoryDate, [Parameter(DbType="Int")] int? lTaxable, [Parameter(DbType="Int")] int? lShippable, [Parameter(DbType="Int")] int? lNonTracked, [Parameter(DbType="Int")] int? lDiscontinued, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPartUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManufacturerUID, nCategoryUID, nInventoryByUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPartUID);
			// 42 = 3 ids + 14 strings + 9 decimals + 4 dates + 4 flags + mNotes + 4 row flags + 3
			// audit ids.
			nPartUID = ((decimal?)(result.GetParameterValue(42)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Parts_LIST")]
		public ISingleResult<Part> spl_Parts_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Part>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Parts_RETRIEVE")]
		public ISingleResult<Part> spl_Parts_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPartUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID);
			return ((ISingleResult<Part>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointAmbients_DELETE")]
		public int? spl_PointAmbients_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointAmbientUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Here the six unit and format ids come as one block before the three Float values. The Ex
		/// numerics put each value directly ahead of its own unit and format ids.
		/// </summary>
		[Function(Name="spl_PointAmbients_INSERT")]
		public int? spl_PointAmbients_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientPressureUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientPressureFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientTemperatureUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientTemperatureFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientHumidityUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientHumidityFormatUID, [Parameter(DbType="Float")] double? nAmbientPressure, [Parameter(DbType="Float")] double? nAmbientTemperature, [Parameter(DbType="Float")] double? nAmbientHumidity, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointAmbientUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointAmbientUID);
			// 17 = 1 point id + 6 unit and format ids + 3 values + 4 row flags + 3 audit ids.
			nPointAmbientUID = ((decimal?)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointAmbients_LIST")]
		public ISingleResult<PointAmbient> spl_PointAmbients_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointAmbient>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointAmbients_RETRIEVE")]
		public ISingleResult<PointAmbient> spl_PointAmbients_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointAmbientUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID);
			return ((ISingleResult<PointAmbient>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointAmbients_UPDATE")]
		public int? spl_PointAmbients_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointAmbientUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientPressureUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientPressureFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientTemperatureUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientTemperatureFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientHumidityUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAmbientHumidityFormatUID, [Parameter(DbType="Float")] double? nAmbientPressure, [Parameter(DbType="Float")] double? nAmbientTemperature, [Parameter(DbType="Float")] double? nAmbientHumidity, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointAmbientUID, nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExLogicals_DELETE")]
		public int? spl_PointExLogicals_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExLogicalUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExLogicalUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The sixty Int slots lField001 to lField060 are passed in numeric order. Every slot
		/// between them shares the type int?, so a misplaced argument still compiles.
		/// </summary>
		[Function(Name="spl_PointExLogicals_INSERT")]
		public int? spl_PointExLogicals_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Int")] int? lField001, [Parameter(DbType="Int")] int? lField002, [Parameter(DbType="Int")] int? lField003, [Parameter(DbType="Int")] int? lField004, [Parameter(DbType="Int")] int? lField005, [Parameter(DbType="Int")] int? lField006, [Parameter(DbType="Int")] int? lField007, [Parameter(DbType="Int")] int? lField008, [Parameter(DbType="Int")] int? lField009, [Parameter(DbType="Int")] int? lField010, [Parameter(DbType="Int")] int? lField011, [Parameter(DbType="Int")] int? lField012, [Parameter(DbType="Int")] int? lField013, [Parameter(DbType="Int")] int? lField014, [Parameter(DbType="Int")] int? lField015, [Parameter(DbType="Int")] int? lField016, [Parameter(DbType="Int")] int? lField017, [Parameter(DbType="Int")] int? lField018, [Parameter(DbType="Int")] int? lField019, [Parameter(DbType="Int")] int? lField020, [Parameter(DbType="Int")] int? lField021, [Parameter(DbType="Int")] int? lField022, [Parameter(DbType="Int")] int? lField023, [Parameter(DbType="Int")] int? lField024, [Parameter(DbType="Int")] int? lField025, [Parameter(DbType="Int")] int? lField026, [Parameter(DbType="Int")] int? lField027, [Parameter(DbType="Int")] int? lField028, [Parameter(DbType="Int")] int? lField029, [Parameter(DbType="Int")] int? lField030, [Parameter(DbType="Int")] int? lField031, [Parameter(DbType="Int")] int? lField032, [Parameter(DbType="Int")] int? lField033, [Parameter(DbType="Int")] int? lField034, [Parameter(DbType="Int")] int? lField035, [Parameter(DbType="Int")] int? lField036, [Parameter(DbType="Int")] int? lField037, [Parameter(DbType="Int")] int? lField038, [Parameter(DbType="Int")] int? lField039, [Parameter(DbType="Int")] int? lField040, [Parameter(DbType="Int")] int? lField041, [Parameter(DbType="Int")] int? lField042, [Parameter(DbType="Int")] int? lField043, [Parameter(DbType="Int")] int? lField044, [Parameter(DbType="Int")] int? lField045, [Parameter(DbType="Int")] int? lField046, [Parameter(DbType="Int")] int? lField047, [Parameter(DbType="Int")] int? lField048, [Parameter(DbType="Int")] int? lField049, [Parameter(DbType="Int")] int? lField050, [Parameter(DbType="Int")] int? lField051, [Parameter(DbType="Int")] int? lField052, [Parameter(DbType="Int")] int? lField053, [Parameter(DbType="Int")] int? lField054, [Parameter(DbType="Int")] int? lField055, [Parameter(DbType="Int")] int? lField056, [Parameter(DbType="Int")] int? lField057, [Parameter(DbType="Int")] int? lField058, [Parameter(DbType="Int")] int? lField059, [Parameter(DbType="Int")] int? lField060, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointExLogicalUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointExLogicalUID);
			// 68 = 1 point id + 60 Int slots + 4 row flags + 3 audit ids.
			nPointExLogicalUID = ((decimal?)(result.GetParameterValue(68)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExLogicals_LIST")]
		public ISingleResult<PointExLogical> spl_PointExLogicals_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointExLogical>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExLogicals_RETRIEVE")]
		public ISingleResult<PointExLogical> spl_PointExLogicals_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExLogicalUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExLogicalUID);
			return ((ISingleResult<PointExLogical>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExLogicals_UPDATE")]
		public int? spl_PointExLogicals_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExLogicalUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Int")] int? lField001, [Parameter(DbType="Int")] int? lField002, [Parameter(DbType="Int")] int? lField003, [Parameter(DbType="Int")] int? lField004, [Parameter(DbType="Int")] int? lField005, [Parameter(DbType="Int")] int? lField006, [Parameter(DbType="Int")] int? lField007, [Parameter(DbType="Int")] int? lField008, [Parameter(DbType="Int")] int? lField009, [Parameter(DbType="Int")] int? lField010, [Parameter(DbType="Int")] int? lField011, [Parameter(DbType="Int")] int? lField012, [Parameter(DbType="Int")] int? lField013, [Parameter(DbType="Int")] int? lField014, [Parameter(DbType="Int")] int? lField015, [Parameter(DbType="Int")] int? lField016, [Parameter(DbType="Int")] int? lField017, [Parameter(DbType="Int")] int? lField018, [Parameter(DbType="Int")] int? lField019, [Parameter(DbType="Int")] int? lField020, [Parameter(DbType="Int")] int? lField021, [Parameter(DbType="Int")] int? lField022, [Parameter(DbType="Int")] int? lField023, [Parameter(DbType="Int")] int? lField024, [Parameter(DbType="Int")] int? lField025, [Parameter(DbType="Int")] int? lField026, [Parameter(DbType="Int")] int? lField027, [Parameter(DbType="Int")] int? lField028, [Parameter(DbType="Int")] int? lField029, [Parameter(DbType="Int")] int? lField030, [Parameter(DbType="Int")] int? lField031, [Parameter(DbType="Int")] int? lField032, [Parameter(DbType="Int")] int? lField033, [Parameter(DbType="Int")] int? lField034, [Parameter(DbType="Int")] int? lField035, [Parameter(DbType="Int")] int? lField036, [Parameter(DbType="Int")] int? lField037, [Parameter(DbType="Int")] int? lField038, [Parameter(DbType="Int")] int? lField039, [Parameter(DbType="Int")] int? lField040, [Parameter(DbType="Int")] int? lField041, [Parameter(DbType="Int")] int? lField042, [Parameter(DbType="Int")] int? lField043, [Parameter(DbType="Int")] int? lField044, [Parameter(DbType="Int")] int? lField045, [Parameter(DbType="Int")] int? lField046, [Parameter(DbType="Int")] int? lField047, [Parameter(DbType="Int")] int? lField048, [Parameter(DbType="Int")] int? lField049, [Parameter(DbType="Int")] int? lField050, [Parameter(DbType="Int")] int? lField051, [Parameter(DbType="Int")] int? lField052, [Parameter(DbType="Int")] int? lField053, [Parameter(DbType="Int")] int? lField054, [Parameter(DbType="Int")] int? lField055, [Parameter(DbType="Int")] int? lField056, [Parameter(DbType="Int")] int? lField057, [Parameter(DbType="Int")] int? lField058, [Parameter(DbType="Int")] int? lField059, [Parameter(DbType="Int")] int? lField060, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExLogicalUID, nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExNumerics_DELETE")]
		public int? spl_PointExNumerics_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExNumericUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExNumericUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Each of the sixty numeric slots is a Float value followed by its unit id and format id,
		/// the same pattern as the CallSheetResultEx insert but twice as long.
		/// </summary>
		[Function(Name="spl_PointExNumerics_INSERT")]
		public int? spl_PointExNumerics_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Float")] double? nField001, [Parameter(DbType="Decimal(18,0)")] decimal? nField001UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField001FormatUID, [Parameter(DbType="Float")] double? nField002, [Parameter(DbType="Decimal(18,0)")] decimal? nField002UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField002FormatUID, [Parameter(DbType="Float")] double? nField003, [Parameter(DbType="Decimal(18,0)")] decimal? nField003UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField003FormatUID, [Parameter(DbType="Float")] double? nField004, [Parameter(DbType="Decimal(18,0)")] decimal? nField004UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField004FormatUID, [Parameter(DbType="Float")] double? nField005, [Parameter(DbType="Decimal(18,0)")] decimal? nField005UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField005FormatUID, [Parameter(DbType="Float")] double? nField006, [Parameter(DbType="Decimal(18,0)")] decimal? nField006UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField006FormatUID, [Parameter(DbType="Float")] double? nField007, [Parameter(DbType="Decimal(18,0)")] decimal? nField007UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField007FormatUID, [Parameter(DbType="Float")] double? nField008, [Parameter(DbType="Decimal(18,0)")] decimal? nField008UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField008FormatUID, [Parameter(DbType="Float")] double? nField009, [Parameter(DbType="Decimal(18,0)")] decimal? nField009UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField009FormatUID, [Parameter(DbType="Float")] double? nField010, [Parameter(DbType="Decimal(18,0)")] decimal? nField010UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField010FormatUID, [Parameter(DbType="Float")] double? nField011, [Parameter(DbType="Decimal(18,0)")] decimal? nField011UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField011FormatUID, [Parameter(DbType="Float")] double? nField012, [Parameter(DbType="Decimal(18,0)")] decimal? nField012UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField012FormatUID, [Parameter(DbType="Float")] double? nField013, [Parameter(DbType="Decimal(18,0)")] decimal? nField013UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField013FormatUID, [Parameter(DbType="Float")] double? nField014, [Parameter(DbType="Decimal(18,0)")] decimal? nField014UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField014FormatUID, [Parameter(DbType="Float")] double? nField015, [Parameter(DbType="Decimal(18,0)")] decimal? nField015UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField015FormatUID, [Parameter(DbType="Float")] double? nField016, [Parameter(DbType="Decimal(18,0)")] decimal? nField016UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField016FormatUID, [Parameter(DbType="Float")] double? nField017, [Parameter(DbType="Decimal(18,0)")] decimal? nField017UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField017FormatUID, [Parameter(DbType="Float")] double? nField018, [Parameter(DbType="Decimal(18,0)")] decimal? nField018UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField018FormatUID, [Parameter(DbType="Float")] double? nField019, [Parameter(DbType="Decimal(18,0)")] decimal? nField019UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField019FormatUID, [Parameter(DbType="Float")] double? nField020, [Parameter(DbType="Decimal(18,0)")] decimal? nField020UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField020FormatUID, [Parameter(DbType="Float")] double? nField021, [Parameter(DbType="Decimal(18,0)")] decimal? nField021UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField021FormatUID, [Parameter(DbType="Float")] double? nField022, [Parameter(DbType="Decimal(18,0)")] decimal? nField022UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField022FormatUID, [Parameter(DbType="Float")] double? nField023, [Parameter(DbType="Decimal(18,0)")] decimal? nField023UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField023FormatUID, [Parameter(DbType="Float")] double? nField024, [Parameter(DbType="Decimal(18,0)")] decimal? nField024UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField024FormatUID, [Parameter(DbType="Float")] double? nField025, [Parameter(DbType="Decimal(18,0)")] decimal? nField025UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField025FormatUID, [Parameter(DbType="Float")] double? nField026, [Parameter(DbType="Decimal(18,0)")] decimal? nField026UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField026FormatUID, [Parameter(DbType="Float")] double? nField027, [Parameter(DbType="Decimal(18,0)")] decimal? nField027UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField027FormatUID, [Parameter(DbType="Float")] double? nField028, [Parameter(DbType="Decimal(18,0)")] decimal? nField028UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField028FormatUID, [Parameter(DbType="Float")] double? nField029, [Parameter(DbType="Decimal(18,0)")] decimal? nField029UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField029FormatUID, [Parameter(DbType="Float")] double? nField030, [Parameter(DbType="Decimal(18,0)")] decimal? nField030UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField030FormatUID, [Parameter(DbType="Float")] double? nField031, [Parameter(DbType="Decimal(18,0)")] decimal? nField031UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField031FormatUID, [Parameter(DbType="Float")] double? nField032, [Parameter(DbType="Decimal(18,0)")] decimal? nField032UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField032FormatUID, [Parameter(DbType="Float")] double? nField033, [Parameter(DbType="Decimal(18,0)")] decimal? nField033UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField033FormatUID, [Parameter(DbType="Float")] double? nField034, [Parameter(DbType="Decimal(18,0)")] decimal? nField034UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField034FormatUID, [Parameter(DbType="Float")] double? nField035, [Parameter(DbType="Decimal(18,0)")] decimal? nField035UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField035FormatUID, [Parameter(DbType="Float")] double? nField036, [Parameter(DbType="Decimal(18,0)")] decimal? nField036UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField036FormatUID, [Parameter(DbType="Float")] double? nField037, [Parameter(DbType="Decimal(18,0)")] decimal? nField037UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField037FormatUID, [Parameter(DbType="Float")] double? nField038, [Parameter(DbType="Decimal(18,0)")] decimal? nField038UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField038FormatUID, [Parameter(DbType="Float")] double? nField039, [Parameter(DbType="Decimal(18,0)")] decimal? nField039UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField039FormatUID, [Parameter(DbType="Float")] double? nField040, [Parameter(DbType="Decimal(18,0)")] decimal? nField040UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField040FormatUID, [Parameter(DbType="Float")] double? nField041, [Parameter(DbType="Decimal(18,0)")] decimal? nField041UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField041FormatUID, [Parameter(DbType="Float")] double? nField042, [Parameter(DbType="Decimal(18,0)")] decimal? nField042UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField042FormatUID, [Parameter(DbType="Float")] double? nField043, [Parameter(DbType="Decimal(18,0)")] decimal? nField043UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField043FormatUID, [Parameter(DbType="Float")] double? nField044, [Parameter(DbType="Decimal(18,0)")] decimal? nField044UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField044FormatUID, [Parameter(DbType="Float")] double? nField045, [Parameter(DbType="Decimal(18,0)")] decimal? nField045UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField045FormatUID, [Parameter(DbType="Float")] double? nField046, [Parameter(DbType="Decimal(18,0)")] decimal? nField046UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField046FormatUID, [Parameter(DbType="Float")] double? nField047, [Parameter(DbType="Decimal(18,0)")] decimal? nField047UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField047FormatUID, [Parameter(DbType="Float")] double? nField048, [Parameter(DbType="Decimal(18,0)")] decimal? nField048UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField048FormatUID, [Parameter(DbType="Float")] double? nField049, [Parameter(DbType="Decimal(18,0)")] decimal? nField049UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField049FormatUID, [Parameter(DbType="Float")] double? nField050, [Parameter(DbType="Decimal(18,0)")] decimal? nField050UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField050FormatUID, [Parameter(DbType="Float")] double? nField051, [Parameter(DbType="Decimal(18,0)")] decimal? nField051UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField051FormatUID, [Parameter(DbType="Float")] double? nField052, [Parameter(DbType="Decimal(18,0)")] decimal? nField052UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField052FormatUID, [Parameter(DbType="Float")] double? nField053, [Parameter(DbType="Decimal(18,0)")] decimal? nField053UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField053FormatUID, [Parameter(DbType="Float")] double? nField054, [Parameter(DbType="Decimal(18,0)")] decimal? nField054UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField054FormatUID, [Parameter(DbType="Float")] double? nField055, [Parameter(DbType="Decimal(18,0)")] decimal? nField055UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField055FormatUID, [Parameter(DbType="Float")] double? nField056, [Parameter(DbType="Decimal(18,0)")] decimal? nField056UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField056FormatUID, [Parameter(DbType="Float")] double? nField057, [Parameter(DbType="Decimal(18,0)")] decimal? nField057UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField057FormatUID, [Parameter(DbType="Float")] double? nField058, [Parameter(DbType="Decimal(18,0)")] decimal? nField058UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField058FormatUID, [Parameter(DbType="Float")] double? nField059, [Parameter(DbType="Decimal(18,0)")] decimal? nField059UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField059FormatUID, [Parameter(DbType="Float")] double? nField060, [Parameter(DbType="Decimal(18,0)")] decimal? nField060UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField060FormatUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointExNumericUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointExNumericUID);
			// 188 = 1 point id + 60 triples of value, unit id and format id (180) + 4 row flags +
			// 3 audit ids. That makes nPointExNumericUID the 189th parameter.
			nPointExNumericUID = ((decimal?)(result.GetParameterValue(188)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExNumerics_LIST")]
		public ISingleResult<PointExNumeric> spl_PointExNumerics_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointExNumeric>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExNumerics_RETRIEVE")]
		public ISingleResult<PointExNumeric> spl_PointExNumerics_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExNumericUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExNumericUID);
			return ((ISingleResult<PointExNumeric>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExNumerics_UPDATE")]
		public int? spl_PointExNumerics_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExNumericUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Float")] double? nField001, [Parameter(DbType="Decimal(18,0)")] decimal? nField001UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField001FormatUID, [Parameter(DbType="Float")] double? nField002, [Parameter(DbType="Decimal(18,0)")] decimal? nField002UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField002FormatUID, [Parameter(DbType="Float")] double? nField003, [Parameter(DbType="Decimal(18,0)")] decimal? nField003UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField003FormatUID, [Parameter(DbType="Float")] double? nField004, [Parameter(DbType="Decimal(18,0)")] decimal? nField004UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField004FormatUID, [Parameter(DbType="Float")] double? nField005, [Parameter(DbType="Decimal(18,0)")] decimal? nField005UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField005FormatUID, [Parameter(DbType="Float")] double? nField006, [Parameter(DbType="Decimal(18,0)")] decimal? nField006UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField006FormatUID, [Parameter(DbType="Float")] double? nField007, [Parameter(DbType="Decimal(18,0)")] decimal? nField007UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField007FormatUID, [Parameter(DbType="Float")] double? nField008, [Parameter(DbType="Decimal(18,0)")] decimal? nField008UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField008FormatUID, [Parameter(DbType="Float")] double? nField009, [Parameter(DbType="Decimal(18,0)")] decimal? nField009UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField009FormatUID, [Parameter(DbType="Float")] double? nField010, [Parameter(DbType="Decimal(18,0)")] decimal? nField010UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField010FormatUID, [Parameter(DbType="Float")] double? nField011, [Parameter(DbType="Decimal(18,0)")] decimal? nField011UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField011FormatUID, [Parameter(DbType="Float")] double? nField012, [Parameter(DbType="Decimal(18,0)")] decimal? nField012UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField012FormatUID, [Parameter(DbType="Float")] double? nField013, [Parameter(DbType="Decimal(18,0)")] decimal? nField013UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField013FormatUID, [Parameter(DbType="Float")] double? nField014, [Parameter(DbType="Decimal(18,0)")] decimal? nField014UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField014FormatUID, [Parameter(DbType="Float")] double? nField015, [Parameter(DbType="Decimal(18,0)")] decimal? nField015UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField015FormatUID, [Parameter(DbType="Float")] double? nField016, [Parameter(DbType="Decimal(18,0)")] decimal? nField016UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField016FormatUID, [Parameter(DbType="Float")] double? nField017, [Parameter(DbType="Decimal(18,0)")] decimal? nField017UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField017FormatUID, [Parameter(DbType="Float")] double? nField018, [Parameter(DbType="Decimal(18,0)")] decimal? nField018UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField018FormatUID, [Parameter(DbType="Float")] double? nField019, [Parameter(DbType="Decimal(18,0)")] decimal? nField019UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField019FormatUID, [Parameter(DbType="Float")] double? nField020, [Parameter(DbType="Decimal(18,0)")] decimal? nField020UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField020FormatUID, [Parameter(DbType="Float")] double? nField021, [Parameter(DbType="Decimal(18,0)")] decimal? nField021UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField021FormatUID, [Parameter(DbType="Float")] double? nField022, [Parameter(DbType="Decimal(18,0)")] decimal? nField022UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField022FormatUID, [Parameter(DbType="Float")] double? nField023, [Parameter(DbType="Decimal(18,0)")] decimal? nField023UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField023FormatUID, [Parameter(DbType="Float")] double? nField024, [Parameter(DbType="Decimal(18,0)")] decimal? nField024UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField024FormatUID, [Parameter(DbType="Float")] double? nField025, [Parameter(DbType="Decimal(18,0)")] decimal? nField025UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField025FormatUID, [Parameter(DbType="Float")] double? nField026, [Parameter(DbType="Decimal(18,0)")] decimal? nField026UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField026FormatUID, [Parameter(DbType="Float")] double? nField027, [Parameter(DbType="Decimal(18,0)")] decimal? nField027UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField027FormatUID, [Parameter(DbType="Float")] double? nField028, [Parameter(DbType="Decimal(18,0)")] decimal? nField028UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField028FormatUID, [Parameter(DbType="Float")] double? nField029, [Parameter(DbType="Decimal(18,0)")] decimal? nField029UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField029FormatUID, [Parameter(DbType="Float")] double? nField030, [Parameter(DbType="Decimal(18,0)")] decimal? nField030UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField030FormatUID, [Parameter(DbType="Float")] double? nField031, [Parameter(DbType="Decimal(18,0)")] decimal? nField031UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField031FormatUID, [Parameter(DbType="Float")] double? nField032, [Parameter(DbType="Decimal(18,0)")] decimal? nField032UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField032FormatUID, [Parameter(DbType="Float")] double? nField033, [Parameter(DbType="Decimal(18,0)")] decimal? nField033UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField033FormatUID, [Parameter(DbType="Float")] double? nField034, [Parameter(DbType="Decimal(18,0)")] decimal? nField034UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField034FormatUID, [Parameter(DbType="Float")] double? nField035, [Parameter(DbType="Decimal(18,0)")] decimal? nField035UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField035FormatUID, [Parameter(DbType="Float")] double? nField036, [Parameter(DbType="Decimal(18,0)")] decimal? nField036UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField036FormatUID, [Parameter(DbType="Float")] double? nField037, [Parameter(DbType="Decimal(18,0)")] decimal? nField037UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField037FormatUID, [Parameter(DbType="Float")] double? nField038, [Parameter(DbType="Decimal(18,0)")] decimal? nField038UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField038FormatUID, [Parameter(DbType="Float")] double? nField039, [Parameter(DbType="Decimal(18,0)")] decimal? nField039UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField039FormatUID, [Parameter(DbType="Float")] double? nField040, [Parameter(DbType="Decimal(18,0)")] decimal? nField040UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField040FormatUID, [Parameter(DbType="Float")] double? nField041, [Parameter(DbType="Decimal(18,0)")] decimal? nField041UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField041FormatUID, [Parameter(DbType="Float")] double? nField042, [Parameter(DbType="Decimal(18,0)")] decimal? nField042UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField042FormatUID, [Parameter(DbType="Float")] double? nField043, [Parameter(DbType="Decimal(18,0)")] decimal? nField043UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField043FormatUID, [Parameter(DbType="Float")] double? nField044, [Parameter(DbType="Decimal(18,0)")] decimal? nField044UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField044FormatUID, [Parameter(DbType="Float")] double? nField045, [Parameter(DbType="Decimal(18,0)")] decimal? nField045UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField045FormatUID, [Parameter(DbType="Float")] double? nField046, [Parameter(DbType="Decimal(18,0)")] decimal? nField046UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField046FormatUID, [Parameter(DbType="Float")] double? nField047, [Parameter(DbType="Decimal(18,0)")] decimal? nField047UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField047FormatUID, [Parameter(DbType="Float")] double? nField048, [Parameter(DbType="Decimal(18,0)")] decimal? nField048UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField048FormatUID, [Parameter(DbType="Float")] double? nField049, [Parameter(DbType="Decimal(18,0)")] decimal? nField049UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField049FormatUID, [Parameter(DbType="Float")] double? nField050, [Parameter(DbType="Decimal(18,0)")] decimal? nField050UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField050FormatUID, [Parameter(DbType="Float")] double? nField051, [Parameter(DbType="Decimal(18,0)")] decimal? nField051UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField051FormatUID, [Parameter(DbType="Float")] double? nField052, [Parameter(DbType="Decimal(18,0)")] decimal? nField052UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField052FormatUID, [Parameter(DbType="Float")] double? nField053, [Parameter(DbType="Decimal(18,0)")] decimal? nField053UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField053FormatUID, [Parameter(DbType="Float")] double? nField054, [Parameter(DbType="Decimal(18,0)")] decimal? nField054UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField054FormatUID, [Parameter(DbType="Float")] double? nField055, [Parameter(DbType="Decimal(18,0)")] decimal? nField055UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField055FormatUID, [Parameter(DbType="Float")] double? nField056, [Parameter(DbType="Decimal(18,0)")] decimal? nField056UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField056FormatUID, [Parameter(DbType="Float")] double? nField057, [Parameter(DbType="Decimal(18,0)")] decimal? nField057UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField057FormatUID, [Parameter(DbType="Float")] double? nField058, [Parameter(DbType="Decimal(18,0)")] decimal? nField058UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField058FormatUID, [Parameter(DbType="Float")] double? nField059, [Parameter(DbType="Decimal(18,0)")] decimal? nField059UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField059FormatUID, [Parameter(DbType="Float")] double? nField060, [Parameter(DbType="Decimal(18,0)")] decimal? nField060UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nField060FormatUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExNumericUID, nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExStrings_DELETE")]
		public int? spl_PointExStrings_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExStringUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExStrings_INSERT")]
		public int? spl_PointExStrings_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="NVarChar(255)")] string cField001, [Parameter(DbType="NVarChar(255)")] string cField002, [Parameter(DbType="NVarChar(255)")] string cField003, [Parameter(DbType="NVarChar(255)")] string cField004, [Parameter(DbType="NVarChar(255)")] string cField005, [Parameter(DbType="NVarChar(255)")] string cField006, [Parameter(DbType="NVarChar(255)")] string cField007, [Parameter(DbType="NVarChar(255)")] string cField008, [Parameter(DbType="NVarChar(255)")] string cField009, [Parameter(DbType="NVarChar(255)")] string cField010, [Parameter(DbType="NVarChar(255)")] string cField011, [Parameter(DbType="NVarChar(255)")] string cField012, [Parameter(DbType="NVarChar(255)")] string cField013, [Parameter(DbType="NVarChar(255)")] string cField014, [Parameter(DbType="NVarChar(255)")] string cField015, [Parameter(DbType="NVarChar(255)")] string cField016, [Parameter(DbType="NVarChar(255)")] string cField017, [Parameter(DbType="NVarChar(255)")] string cField018, [Parameter(DbType="NVarChar(255)")] string cField019, [Parameter(DbType="NVarChar(255)")] string cField020, [Parameter(DbType="NVarChar(255)")] string cField021, [Parameter(DbType="NVarChar(255)")] string cField022, [Parameter(DbType="NVarChar(255)")] string cField023, [Parameter(DbType="NVarChar(255)")] string cField024, [Parameter(DbType="NVarChar(255)")] string cField025, [Parameter(DbType="NVarChar(255)")] string cField026, [Parameter(DbType="NVarChar(255)")] string cField027, [Parameter(DbType="NVarChar(255)")] string cField028, [Parameter(DbType="NVarChar(255)")] string cField029, [Parameter(DbType="NVarChar(255)")] string cField030, [Parameter(DbType="NVarChar(255)")] string cField031, [Parameter(DbType="NVarChar(255)")] string cField032, [Parameter(DbType="NVarChar(255)")] string cField033, [Parameter(DbType="NVarChar(255)")] string cField034, [Parameter(DbType="NVarChar(255)")] string cField035, [Parameter(DbType="NVarChar(255)")] string cField036, [Parameter(DbType="NVarChar(255)")] string cField037, [Parameter(DbType="NVarChar(255)")] string cField038, [Parameter(DbType="NVarChar(255)")] string cField039, [Parameter(DbType="NVarChar(255)")] string cField040, [Parameter(DbType="NVarChar(255)")] string cField041, [Parameter(DbType="NVarChar(255)")] string cField042, [Parameter(DbType="NVarChar(255)")] string cField043, [Parameter(DbType="NVarChar(255)")] string cField044, [Parameter(DbType="NVarChar(255)")] string cField045, [Parameter(DbType="NVarChar(255)")] string cField046, [Parameter(DbType="NVarChar(255)")] string cField047, [Parameter(DbType="NVarChar(255)")] string cField048, [Parameter(DbType="NVarChar(255)")] string cField049, [Parameter(DbType="NVarChar(255)")] string cField050, [Parameter(DbType="NVarChar(255)")] string cField051, [Parameter(DbType="NVarChar(255)")] string cField052, [Parameter(DbType="NVarChar(255)")] string cField053, [Parameter(DbType="NVarChar(255)")] string cField054, [Parameter(DbType="NVarChar(255)")] string cField055, [Parameter(DbType="NVarChar(255)")] string cField056, [Parameter(DbType="NVarChar(255)")] string cField057, [Parameter(DbType="NVarChar(255)")] string cField058, [Parameter(DbType="NVarChar(255)")] string cField059, [Parameter(DbType="NVarChar(255)")] string cField060, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointExStringUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointExStringUID);
			// 68 = 1 point id + 60 NVarChar(255) slots + 4 row flags + 3 audit ids.
			nPointExStringUID = ((decimal?)(result.GetParameterValue(68)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExStrings_LIST")]
		public ISingleResult<PointExString> spl_PointExStrings_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointExString>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExStrings_RETRIEVE")]
		public ISingleResult<PointExString> spl_PointExStrings_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExStringUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID);
			return ((ISingleResult<PointExString>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointExStrings_UPDATE")]
		public int? spl_PointExStrings_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointExStringUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="NVarChar(255)")] string cField001, [Parameter(DbType="NVarChar(255)")] string cField002, [Parameter(DbType="NVarChar(255)")] string cField003, [Parameter(DbType="NVarChar(255)")] string cField004, [Parameter(DbType="NVarChar(255)")] string cField005, [Parameter(DbType="NVarChar(255)")] string cField006, [Parameter(DbType="NVarChar(255)")] string cField007, [Parameter(DbType="NVarChar(255)")] string cField008, [Parameter(DbType="NVarChar(255)")] string cField009, [Parameter(DbType="NVarChar(255)")] string cField010, [Parameter(DbType="NVarChar(255)")] string cField011, [Parameter(DbType="NVarChar(255)")] string cField012, [Parameter(DbType="NVarChar(255)")] string cField013, [Parameter(DbType="NVarChar(255)")] string cField014, [Parameter(DbType="NVarChar(255)")] string cField015, [Parameter(DbType="NVarChar(255)")] string cField016, [Parameter(DbType="NVarChar(255)")] string cField017, [Parameter(DbType="NVarChar(255)")] string cField018, [Parameter(DbType="NVarChar(255)")] string cField019, [Parameter(DbType="NVarChar(255)")] string cField020, [Parameter(DbType="NVarChar(255)")] string cField021, [Parameter(DbType="NVarChar(255)")] string cField022, [Parameter(DbType="NVarChar(255)")] string cField023, [Parameter(DbType="NVarChar(255)")] string cField024, [Parameter(DbType="NVarChar(255)")] string cField025, [Parameter(DbType="NVarChar(255)")] string cField026, [Parameter(DbType="NVarChar(255)")] string cField027, [Parameter(DbType="NVarChar(255)")] string cField028, [Parameter(DbType="NVarChar(255)")] string cField029, [Parameter(DbType="NVarChar(255)")] string cField030, [Parameter(DbType="NVarChar(255)")] string cField031, [Parameter(DbType="NVarChar(255)")] string cField032, [Parameter(DbType="NVarChar(255)")] string cField033, [Parameter(DbType="NVarChar(255)")] string cField034, [Parameter(DbType="NVarChar(255)")] string cField035, [Parameter(DbType="NVarChar(255)")] string cField036, [Parameter(DbType="NVarChar(255)")] string cField037, [Parameter(DbType="NVarChar(255)")] string cField038, [Parameter(DbType="NVarChar(255)")] string cField039, [Parameter(DbType="NVarChar(255)")] string cField040, [Parameter(DbType="NVarChar(255)")] string cField041, [Parameter(DbType="NVarChar(255)")] string cField042, [Parameter(DbType="NVarChar(255)")] string cField043, [Parameter(DbType="NVarChar(255)")] string cField044, [Parameter(DbType="NVarChar(255)")] string cField045, [Parameter(DbType="NVarChar(255)")] string cField046, [Parameter(DbType="NVarChar(255)")] string cField047, [Parameter(DbType="NVarChar(255)")] string cField048, [Parameter(DbType="NVarChar(255)")] string cField049, [Parameter(DbType="NVarChar(255)")] string cField050, [Parameter(DbType="NVarChar(255)")] string cField051, [Parameter(DbType="NVarChar(255)")] string cField052, [Parameter(DbType="NVarChar(255)")] string cField053, [Parameter(DbType="NVarChar(255)")] string cField054, [Parameter(DbType="NVarChar(255)")] string cField055, [Parameter(DbType="NVarChar(255)")] string cField056, [Parameter(DbType="NVarChar(255)")] string cField057, [Parameter(DbType="NVarChar(255)")] string cField058, [Parameter(DbType="NVarChar(255)")] string cField059, [Parameter(DbType="NVarChar(255)")] string cField060, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointReadings_DELETE")]
		public int? spl_PointReadings_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointReadingUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nReadingUnitUID and the text cReadingUnit are both sent. Nothing here keeps the two
		/// matched.
		/// </summary>
		[Function(Name="spl_PointReadings_INSERT")]
		public int? spl_PointReadings_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReadingUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReadingFormatUID, [Parameter(DbType="DateTime")] System.DateTime? tReadingDateTime, [Parameter(DbType="Int")] int? nReadingOrdinal, [Parameter(DbType="Float")] double? nReading, [Parameter(DbType="NVarChar(50)")] string cReadingUnit, [Parameter(DbType="NVarChar(50)")] string cReadingLabel, [Parameter(DbType="NVarChar(50)")] string cReadingType, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointReadingUID);
			// 17 = 4 ids + 1 date + nReadingOrdinal + nReading + 3 strings + 4 row flags + 3 audit
			// ids.
			nPointReadingUID = ((decimal?)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointReadings_LIST")]
		public ISingleResult<PointReading> spl_PointReadings_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointReading>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointReadings_RETRIEVE")]
		public ISingleResult<PointReading> spl_PointReadings_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID);
			return ((ISingleResult<PointReading>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointReadings_UPDATE")]
		public int? spl_PointReadings_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointReadingUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReadingUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReadingFormatUID, [Parameter(DbType="DateTime")] System.DateTime? tReadingDateTime, [Parameter(DbType="Int")] int? nReadingOrdinal, [Parameter(DbType="Float")] double? nReading, [Parameter(DbType="NVarChar(50)")] string cReadingUnit, [Parameter(DbType="NVarChar(50)")] string cReadingLabel, [Parameter(DbType="NVarChar(50)")] string cReadingType, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointReadingUID, nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStandards_DELETE")]
		public int? spl_PointStandards_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointStandardUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStandards_INSERT")]
		public int? spl_PointStandards_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nAssetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStandardUID);
			// 9 = 2 ids + 4 row flags + 3 audit ids.
			nPointStandardUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStandards_LIST")]
		public ISingleResult<PointStandard> spl_PointStandards_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointStandard>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStandards_RETRIEVE")]
		public ISingleResult<PointStandard> spl_PointStandards_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID);
			return ((ISingleResult<PointStandard>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStatistics_DELETE")]
		public int? spl_PointStatistics_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointStatisticUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The eleven unit and format id pairs come first as a block. The values follow: ten
		/// Floats, three Int counts, nSampleRate, nChiSquared, then lNoisy and lReliable.
		/// </summary>
		[Function(Name="spl_PointStatistics_INSERT")]
		public int? spl_PointStatistics_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumUUTUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumUUTFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumUUTUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumUUTFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumReferenceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumReferenceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumReferenceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumReferenceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTRawStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTRawStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReference2StandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReference2StandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRawStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRawStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRaw2StandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRaw2StandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSampleRateUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSampleRateFormatUID, [Parameter(DbType="Float")] double? nMinimumUUT, [Parameter(DbType="Float")] double? nMaximumUUT, [Parameter(DbType="Float")] double? nMinimumReference, [Parameter(DbType="Float")] double? nMaximumReference, [Parameter(DbType="Float")] double? nUUTStandardDeviation, [Parameter(DbType="Float")] double? nUUTRawStandardDeviation, [Parameter(DbType="Float")] double? nReferenceStandardDeviation, [Parameter(DbType="Float")] double? nReference2StandardDeviation, [Parameter(DbType="Float")] double? nReferenceRawStandardDeviation, [Parameter(DbType="Float")] double? nReferenceRaw2StandardDeviation, [Parameter(DbType="Int")] int? nNumberOfSamplesReference, [Parameter(DbType="Int")] int? nNumberOfSamplesUUT, [Parameter(DbType="Int")] int? nNumberOfSamplesDiscarded, [Parameter(DbType="Float")] double? nSampleRate, [Parameter(DbType="Float")] double? nChiSquared, [Parameter(DbType="Int")] int? lNoisy, [Parameter(DbType="Int")] int? lReliable, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointStatisticUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStatisticUID);
			// 47 = 1 point id + 22 unit and format ids + 10 values + 3 counts + 2 more values + 2
			// flags + 4 row flags + 3 audit ids.
			nPointStatisticUID = ((decimal?)(result.GetParameterValue(47)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStatistics_LIST")]
		public ISingleResult<PointStatistic> spl_PointStatistics_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointStatistic>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStatistics_RETRIEVE")]
		public ISingleResult<PointStatistic> spl_PointStatistics_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointStatisticUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID);
			return ((ISingleResult<PointStatistic>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointStatistics_UPDATE")]
		public int? spl_PointStatistics_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointStatisticUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumUUTUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumUUTFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumUUTUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumUUTFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumReferenceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMinimumReferenceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumReferenceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nMaximumReferenceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTRawStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUUTRawStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReference2StandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReference2StandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRawStandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRawStandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRaw2StandardDeviationUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceRaw2StandardDeviationFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSampleRateUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSampleRateFormatUID, [Parameter(DbType="Float")] double? nMinimumUUT, [Parameter(DbType="Float")] double? nMaximumUUT, [Parameter(DbType="Float")] double? nMinimumReference, [Parameter(DbType="Float")] double? nMaximumReference, [Parameter(DbType="Float")] double? nUUTStandardDeviation, [Parameter(DbType="Float")] double? nUUTRawStandardDeviation, [Parameter(DbType="Float")] double? nReferenceStandardDeviation, [Parameter(DbType="Float")] double? nReference2StandardDeviation, [Parameter(DbType="Float")] double? nReferenceRawStandardDeviation, [Parameter(DbType="Float")] double? nReferenceRaw2StandardDeviation, [Parameter(DbType="Int")] int? nNumberOfSamplesReference, [Parameter(DbType="Int")] int? nNumberOfSamplesUUT, [Parameter(DbType="Int")] int? nNumberOfSamplesDiscarded, [Parameter(DbType="Float")] double? nSampleRate, [Parameter(DbType="Float")] double? nChiSquared, [Parameter(DbType="Int")] int? lNoisy, [Parameter(DbType="Int")] int? lReliable, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStatisticUID, nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointTolerances_DELETE")]
		public int? spl_PointTolerances_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointToleranceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The six unit and format id pairs come first, then the tolerance values.
		/// cToleranceReference is the only text field among them.
		/// </summary>
		[Function(Name="spl_PointTolerances_INSERT")]
		public int? spl_PointTolerances_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTolerancePositiveUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTolerancePositiveFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceNegativeUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceNegativeFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceToleranceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceToleranceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nErrorUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nErrorFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceErrorUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceErrorFormatUID, [Parameter(DbType="Float")] double? nTolerance, [Parameter(DbType="Float")] double? nTolerancePositive, [Parameter(DbType="Float")] double? nToleranceNegative, [Parameter(DbType="NVarChar(50)")] string cToleranceReference, [Parameter(DbType="Float")] double? nReferenceTolerance, [Parameter(DbType="Float")] double? nReadingErrorPercent, [Parameter(DbType="Float")] double? nReadingErrorReferencePercent, [Parameter(DbType="Float")] double? nFullScaleErrorPercent, [Parameter(DbType="Float")] double? nFullScaleErrorReferencePercent, [Parameter(DbType="Float")] double? nSetErrorPercent, [Parameter(DbType="Float")] double? nSetFullScaleErrorPercent, [Parameter(DbType="Float")] double? nToleranceErrorPercent, [Parameter(DbType="Float")] double? nError, [Parameter(DbType="Float")] double? nToleranceError, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointToleranceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointToleranceUID);
			// 34 = 1 point id + 12 unit and format ids + 3 tolerances + cToleranceReference + 10
			// more Float values + 4 row flags + 3 audit ids.
			nPointToleranceUID = ((decimal?)(result.GetParameterValue(34)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointTolerances_LIST")]
		public ISingleResult<PointTolerance> spl_PointTolerances_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointTolerance>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointTolerances_RETRIEVE")]
		public ISingleResult<PointTolerance> spl_PointTolerances_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointToleranceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID);
			return ((ISingleResult<PointTolerance>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointTolerances_UPDATE")]
		public int? spl_PointTolerances_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointToleranceUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTolerancePositiveUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTolerancePositiveFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceNegativeUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceNegativeFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceToleranceUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nReferenceToleranceFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nErrorUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nErrorFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceErrorUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToleranceErrorFormatUID, [Parameter(DbType="Float")] double? nTolerance, [Parameter(DbType="Float")] double? nTolerancePositive, [Parameter(DbType="Float")] double? nToleranceNegative, [Parameter(DbType="NVarChar(50)")] string cToleranceReference, [Parameter(DbType="Float")] double? nReferenceTolerance, [Parameter(DbType="Float")] double? nReadingErrorPercent, [Parameter(DbType="Float")] double? nReadingErrorReferencePercent, [Parameter(DbType="Float")] double? nFullScaleErrorPercent, [Parameter(DbType="Float")] double? nFullScaleErrorReferencePercent, [Parameter(DbType="Float")] double? nSetErrorPercent, [Parameter(DbType="Float")] double? nSetFullScaleErrorPercent, [Parameter(DbType="Float")] double? nToleranceErrorPercent, [Parameter(DbType="Float")] double? nError, [Parameter(DbType="Float")] double? nToleranceError, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointToleranceUID, nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointUncertainties_DELETE")]
		public int? spl_PointUncertainties_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPointUncertaintyUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUncertaintyUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The unit and format ids come first as 22 pairs. The sensitivities and degrees of freedom
		/// are text, while the ten uncertainty parameters are Float. cStudentsT and lStudentsT are
		/// separate values and are both sent.
		/// </summary>
		[Function(Name="spl_PointUncertainties_INSERT")]
		public int? spl_PointUncertainties_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandLowerUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandLowerFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandUpperUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandUpperFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyExpandedUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyExpandedFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyDominantUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyDominantFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyStandardUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyStandardFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nLowerLimitUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nLowerLimitFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpperLimitUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpperLimitFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter2FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter3UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter3FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter4UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter4FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter5UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter5FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter6UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter6FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter7UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter7FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter8UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter8FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter9UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter9FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter10UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter10FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier2FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS2FormatUID, [Parameter(DbType="NVarChar(255)")] string cGuardBandMethod, [Parameter(DbType="Float")] double? nGuardBandLower, [Parameter(DbType="Float")] double? nGuardBandUpper, [Parameter(DbType="NVarChar(255)")] string cUncertaintyMethod, [Parameter(DbType="Float")] double? nUncertainty, [Parameter(DbType="Float")] double? nUncertaintyExpanded, [Parameter(DbType="Float")] double? nUncertaintyDominant, [Parameter(DbType="Float")] double? nUncertaintyStandard, [Parameter(DbType="Float")] double? nLowerLimit, [Parameter(DbType="Float")] double? nUpperLimit, [Parameter(DbType="Float")] double? nCoverageFactor, [Parameter(DbType="Float")] double? nSystemCoverageFactor, [Parameter(DbType="Float")] double? nConfidenceLevel, [Parameter(DbType="NVarChar(255)")] string cStudentsT, [Parameter(DbType="Float")] double? nUncertaintyParameter1, [Parameter(DbType="Float")] double? nUncertaintyParameter2, [Parameter(DbType="Float")] double? nUncertaintyParameter3, [Parameter(DbType="Float")] double? nUncertaintyParameter4, [Parameter(DbType="Float")] double? nUncertaintyParameter5, [Parameter(DbType="Float")] double? nUncertaintyParameter6, [Parameter(DbType="Float")] double? nUncertaintyParameter7, [Parameter(DbType="Float")] double? nUncertaintyParameter8, [Parameter(DbType="Float")] double? nUncertaintyParameter9, [Parameter(DbType="Float")] double? nUncertaintyParameter10, [Parameter(DbType="NVarChar(255)")] string cSensitivity1, [Parameter(DbType="NVarChar(255)")] string cSensitivity2, [Parameter(DbType="NVarChar(255)")] string cSensitivity3, [Parameter(DbType="NVarChar(255)")] string cSensitivity4, [Parameter(DbType="NVarChar(255)")] string cSensitivity5, [Parameter(DbType="NVarChar(255)")] string cSensitivity6, [Parameter(DbType="NVarChar(255)")] string cSensitivity7, [Parameter(DbType="NVarChar(255)")] string cSensitivity8, [Parameter(DbType="NVarChar(255)")] string cSensitivity9, [Parameter(DbType="NVarChar(255)")] string cSensitivity10, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom1, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom2, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom3, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom4, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom5, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom6, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom7, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom8, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom9, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom10, [Parameter(DbType="Float")] double? nModifier1, [Parameter(DbType="Float")] double? nModifier2, [Parameter(DbType="Float")] double? nS1, [Parameter(DbType="Float")] double? nS2, [Parameter(DbType="NVarChar(255)")] string cEquilibrationParameters, [Parameter(DbType="Int")] int? lStudentsT, [Parameter(DbType="Int")] int? lDominant, [Parameter(DbType="Int")] int? lWelchSatterthwaite, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPointUncertaintyUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointUncertaintyUID);
			// 104 = 1 point id + 44 unit and format ids + 52 method, value and text fields + 4 row
			// flags + 3 audit ids. That makes nPointUncertaintyUID the 105th parameter.
			nPointUncertaintyUID = ((decimal?)(result.GetParameterValue(104)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointUncertainties_LIST")]
		public ISingleResult<PointUncertainty> spl_PointUncertainties_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointUncertainty>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointUncertainties_RETRIEVE")]
		public ISingleResult<PointUncertainty> spl_PointUncertainties_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPointUncertaintyUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUncertaintyUID);
			return ((ISingleResult<PointUncertainty>)(result.ReturnValue));
		}
		
		[Function(Name="spl_PointUncertainties_UPDATE")]
		public int? spl_PointUncertainties_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPointUncertaintyUID, [Parameter(DbType="Decimal(18,0)")] decimal? nPointUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandLowerUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandLowerFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandUpperUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nGuardBandUpperFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyExpandedUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyExpandedFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyDominantUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyDominantFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyStandardUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyStandardFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nLowerLimitUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nLowerLimitFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpperLimitUnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpperLimitFormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter2FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter3UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter3FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter4UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter4FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter5UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter5FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter6UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter6FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter7UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter7FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter8UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter8FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter9UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter9FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter10UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUncertaintyParameter10FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nModifier2FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS1UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS1FormatUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS2UnitUID, [Parameter(DbType="Decimal(18,0)")] decimal? nS2FormatUID, [Parameter(DbType="NVarChar(255)")] string cGuardBandMethod, [Parameter(DbType="Float")] double? nGuardBandLower, [Parameter(DbType="Float")] double? nGuardBandUpper, [Parameter(DbType="NVarChar(255)")] string cUncertaintyMethod, [Parameter(DbType="Float")] double? nUncertainty, [Parameter(DbType="Float")] double? nUncertaintyExpanded, [Parameter(DbType="Float")] double? nUncertaintyDominant, [Parameter(DbType="Float")] double? nUncertaintyStandard, [Parameter(DbType="Float")] double? nLowerLimit, [Parameter(DbType="Float")] double? nUpperLimit, [Parameter(DbType="Float")] double? nCoverageFactor, [Parameter(DbType="Float")] double? nSystemCoverageFactor, [Parameter(DbType="Float")] double? nConfidenceLevel, [Parameter(DbType="NVarChar(255)")] string cStudentsT, [Parameter(DbType="Float")] double? nUncertaintyParameter1, [Parameter(DbType="Float")] double? nUncertaintyParameter2, [Parameter(DbType="Float")] double? nUncertaintyParameter3, [Parameter(DbType="Float")] double? nUncertaintyParameter4, [Parameter(DbType="Float")] double? nUncertaintyParameter5, [Parameter(DbType="Float")] double? nUncertaintyParameter6, [Parameter(DbType="Float")] double? nUncertaintyParameter7, [Parameter(DbType="Float")] double? nUncertaintyParameter8, [Parameter(DbType="Float")] double? nUncertaintyParameter9, [Parameter(DbType="Float")] double? nUncertaintyParameter10, [Parameter(DbType="NVarChar(255)")] string cSensitivity1, [Parameter(DbType="NVarChar(255)")] string cSensitivity2, [Parameter(DbType="NVarChar(255)")] string cSensitivity3, [Parameter(DbType="NVarChar(255)")] string cSensitivity4, [Parameter(DbType="NVarChar(255)")] string cSensitivity5, [Parameter(DbType="NVarChar(255)")] string cSensitivity6, [Parameter(DbType="NVarChar(255)")] string cSensitivity7, [Parameter(DbType="NVarChar(255)")] string cSensitivity8, [Parameter(DbType="NVarChar(255)")] string cSensitivity9, [Parameter(DbType="NVarChar(255)")] string cSensitivity10, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom1, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom2, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom3, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom4, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom5, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom6, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom7, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom8, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom9, [Parameter(DbType="NVarChar(255)")] string cDegreesOfFreedom10, [Parameter(DbType="Float")] double? nModifier1, [Parameter(DbType="Float")] double? nModifier2, [Parameter(DbType="Float")] double? nS1, [Parameter(DbType="Float")] double? nS2, [Parameter(DbType="NVarChar(255)")] string cEquilibrationParameters, [Parameter(DbType="Int")] int? lStudentsT, [Parameter(DbType="Int")] int? lDominant, [Parameter(DbType="Int")] int? lWelchSatterthwaite, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUncertaintyUID, nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Pricing_DELETE")]
		public int? spl_Pricing_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nPricingUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Pricing_INSERT")]
		public int? spl_Pricing_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [Parameter(DbType="Decimal(18,2)")] decimal? nPrice, [Parameter(DbType="DateTime")] System.DateTime? tEffectiveDate, [Parameter(DbType="DateTime")] System.DateTime? tExpireDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nPricingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, nPrice, tEffectiveDate, tExpireDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPricingUID);
			// 14 = 3 ids + nPrice + 2 dates + mNotes + 4 row flags + 3 audit ids. tEffectiveDate
			// and tExpireDate are passed independently, and their order is not checked here.
			nPricingUID = ((decimal?)(result.GetParameterValue(14)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Pricing_LIST")]
		public ISingleResult<Pricing> spl_Pricing_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Pricing>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Pricing_RETRIEVE")]
		public ISingleResult<Pricing> spl_Pricing_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nPricingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID);
			return ((ISingleResult<Pricing>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Pricing_UPDATE")]
		public int? spl_Pricing_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nPricingUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [Parameter(DbType="Decimal(18,2)")] decimal? nPrice, [Parameter(DbType="DateTime")] System.DateTime? tEffectiveDate, [Parameter(DbType="DateTime")] System.DateTime? tExpireDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPricingUID, nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, nPrice, tEffectiveDate, tExpireDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProblemReportFiles_DELETE")]
		public int? spl_ProblemReportFiles_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nProblemReportFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The owner id is named nProblemReportsUID, plural, unlike the singular names in the other
		/// Files tables.
		/// </summary>
		[Function(Name="spl_ProblemReportFiles_INSERT")]
		public int? spl_ProblemReportFiles_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nProblemReportsUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nProblemReportFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProblemReportFileUID);
			nProblemReportFileUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProblemReportFiles_LIST")]
		public ISingleResult<ProblemReportFile> spl_ProblemReportFiles_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProblemReportFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProblemReportFiles_RETRIEVE")]
		public ISingleResult<ProblemReportFile> spl_ProblemReportFiles_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nProblemReportFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID);
			return ((ISingleResult<ProblemReportFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProblemReportFiles_UPDATE")]
		public int? spl_ProblemReportFiles_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nProblemReportFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProblemReportsUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportFileUID, nProblemReportsUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureEx_DELETE")]
		public int? spl_ProcedureEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike AssetEx, the decimal slots here differ in scale. nField1 and nField2 keep two
		/// places, nField3 to nField5 keep six (up to 12 digits before the point), and nField6 to
		/// nField10 keep none. A fractional value sent in nField6 cannot keep its fraction in the
		/// database.
		/// </summary>
		[Function(Name="spl_ProcedureEx_INSERT")]
		public int? spl_ProcedureEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,6)")] decimal? nField3, [Parameter(DbType="Decimal(18,6)")] decimal? nField4, [Parameter(DbType="Decimal(18,6)")] decimal? nField5, [Parameter(DbType="Decimal(18,0)")] decimal? nField6, [Parameter(DbType="Decimal(18,0)")] decimal? nField7, [Parameter(DbType="Decimal(18,0)")] decimal? nField8, [Parameter(DbType="Decimal(18,0)")] decimal? nField9, [Parameter(DbType="Decimal(18,0)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nProcedureExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureExUID);
			// 45 follows the same Ex layout as AssetEx; only the decimal scales differ.
			nProcedureExUID = ((decimal?)(result.GetParameterValue(45)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureEx_LIST")]
		public ISingleResult<ProcedureEx> spl_ProcedureEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedureEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureEx_RETRIEVE")]
		public ISingleResult<ProcedureEx> spl_ProcedureEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID);
			return ((ISingleResult<ProcedureEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureEx_UPDATE")]
		public int? spl_ProcedureEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,6)")] decimal? nField3, [Parameter(DbType="Decimal(18,6)")] decimal? nField4, [Parameter(DbType="Decimal(18,6)")] decimal? nField5, [Parameter(DbType="Decimal(18,0)")] decimal? nField6, [Parameter(DbType="Decimal(18,0)")] decimal? nField7, [Parameter(DbType="Decimal(18,0)")] decimal? nField8, [Parameter(DbType="Decimal(18,0)")] decimal? nField9, [Parameter(DbType="Decimal(18,0)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureExUID, nProcedureUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedurePartDefaults_LIST")]
		public ISingleResult<ProcedurePartDefault> spl_ProcedurePartDefaults_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedurePartDefault>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedurePartDefaults_RETRIEVE")]
		public ISingleResult<ProcedurePartDefault> spl_ProcedurePartDefaults_RETRIEVE([Parameter(DbType="decimal")] decimal? nProcedurePartDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedurePartDefaultUID);
			return ((ISingleResult<ProcedurePartDefault>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedurePartDefaults_UPDATE")]
		public int? spl_ProcedurePartDefaults_UPDATE([Parameter(DbType="decimal")] decimal? nProcedurePartDefaultUID, [Parameter(DbType="Decimal(18,2)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,2)")] decimal? nPartUID, [Parameter(DbType="Decimal(18,2)")] decimal? nQuantity, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedurePartDefaultUID, nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// As with CallSheetFiles, bare "decimal" here means decimal(18,0) to SQL Server.
		/// </summary>
		[Function(Name="spl_ProcedureStandards_DELETE")]
		public int? spl_ProcedureStandards_DELETE([Parameter(DbType="decimal")] decimal? nProcedureStandardUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureStandards_INSERT")]
		public int? spl_ProcedureStandards_INSERT([Parameter(DbType="Decimal(18,2)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,2)")] decimal? nTypeUID, [Parameter(DbType="Int")] int? lAlternate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nAddFacilityUID, [Parameter(DbType="decimal")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="decimal")] ref decimal? nProcedureStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureStandardUID);
			// 10 = 2 ids + lAlternate + 4 row flags + 3 audit ids.
			nProcedureStandardUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureStandards_LIST")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureStandards_RETRIEVE")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_RETRIEVE([Parameter(DbType="decimal")] decimal? nProcedureStandardUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID);
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ProcedureStandards_UPDATE")]
		public int? spl_ProcedureStandards_UPDATE([Parameter(DbType="decimal")] decimal? nProcedureStandardUID, [Parameter(DbType="Decimal(18,2)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,2)")] decimal? nTypeUID, [Parameter(DbType="Int")] int? lAlternate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID, nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Procedures_DELETE")]
		public int? spl_Procedures_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Procedures_INSERT")]
		public int? spl_Procedures_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAttTemplateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nApprovedByUID, [Parameter(DbType="NVarChar(150)")] string cProcedureName, [Parameter(DbType="NVarChar(50)")] string cProcedureNumber, [Parameter(DbType="NVarChar(50)")] string cAuthority, [Parameter(DbType="NVarChar(50)")] string cProcedureType, [Parameter(DbType="NVarChar(50)")] string cVersion, [Parameter(DbType="NVarChar(50)")] string cRevision, [Parameter(DbType="DateTime")] System.DateTime? tProcedureDate, [Parameter(DbType="DateTime")] System.DateTime? tRevisionDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nProcedureUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureUID);
			// 20 = 4 ids + 6 strings + 2 dates + mNotes + 4 row flags + 3 audit ids.
			// cProcedureName allows 150 characters, while the other strings allow 50.
			nProcedureUID = ((decimal?)(result.GetParameterValue(20)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_Procedures_LIST")]
		public ISingleResult<Procedure> spl_Procedures_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Procedures_RETRIEVE")]
		public ISingleResult<Procedure> spl_Procedures_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID);
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Procedures_UPDATE")]
		public int? spl_Procedures_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAttTemplateUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nApprovedByUID, [Parameter(DbType="NVarChar(150)")] string cProcedureName, [Parameter(DbType="NVarChar(50)")] string cProcedureNumber, [Parameter(DbType="NVarChar(50)")] string cAuthority, [Parameter(DbType="NVarChar(50)")] string cProcedureType, [Parameter(DbType="NVarChar(50)")] string cVersion, [Parameter(DbType="NVarChar(50)")] string cRevision, [Parameter(DbType="DateTime")] System.DateTime? tProcedureDate, [Parameter(DbType="DateTime")] System.DateTime? tRevisionDate, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_QuickNotes_DELETE")]
		public int? spl_QuickNotes_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nQuickNoteUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_QuickNotes_INSERT")]
		public int? spl_QuickNotes_INSERT([Parameter(DbType="NVarChar(100)")] string cControl, [Parameter(DbType="NVarChar(100)")] string cNoteName, [Parameter(DbType="NVarChar(MAX)")] string mNote, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nQuickNoteUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nQuickNoteUID);
			// 10 = 2 strings + mNote + 4 row flags + 3 audit ids.
			nQuickNoteUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_QuickNotes_LIST")]
		public ISingleResult<QuickNote> spl_QuickNotes_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		[Function(Name="spl_QuickNotes_RETRIEVE")]
		public ISingleResult<QuickNote> spl_QuickNotes_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nQuickNoteUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID);
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		[Function(Name="spl_QuickNotes_UPDATE")]
		public int? spl_QuickNotes_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nQuickNoteUID, [Parameter(DbType="NVarChar(100)")] string cControl, [Parameter(DbType="NVarChar(100)")] string cNoteName, [Parameter(DbType="NVarChar(MAX)")] string mNote, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupFieldLinks_DELETE")]
		public int? spl_SecurityGroupFieldLinks_DELETE([Parameter(DbType="decimal")] decimal? nSecurityGroupFieldLinkUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupFieldLinks_INSERT")]
		public int? spl_SecurityGroupFieldLinks_INSERT([Parameter(DbType="decimal")] decimal? nSecurityGroupUID, [Parameter(DbType="decimal")] decimal? nUCIDataUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nAddFacilityUID, [Parameter(DbType="decimal")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="decimal")] ref decimal? nSecurityGroupFieldLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupFieldLinkUID);
			// 9 = 2 ids + 4 row flags + 3 audit ids. Every id here except nImportUID uses bare
			// "decimal", which is decimal(18,0).
			nSecurityGroupFieldLinkUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupFieldLinks_LIST")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupFieldLinks_RETRIEVE")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_RETRIEVE([Parameter(DbType="decimal")] decimal? nSecurityGroupFieldLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID);
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupFieldLinks_UPDATE")]
		public int? spl_SecurityGroupFieldLinks_UPDATE([Parameter(DbType="decimal")] decimal? nSecurityGroupFieldLinkUID, [Parameter(DbType="decimal")] decimal? nSecurityGroupUID, [Parameter(DbType="decimal")] decimal? nUCIDataUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupMembers_DELETE")]
		public int? spl_SecurityGroupMembers_DELETE([Parameter(DbType="decimal")] decimal? nSecurityGroupMemberUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupMembers_INSERT")]
		public int? spl_SecurityGroupMembers_INSERT([Parameter(DbType="decimal")] decimal? nSecurityGroupUID, [Parameter(DbType="decimal")] decimal? nUserUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nAddFacilityUID, [Parameter(DbType="decimal")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="decimal")] ref decimal? nSecurityGroupMemberUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupMemberUID);
			// 9 = 2 ids + 4 row flags + 3 audit ids, the same shape as the field-link insert
			// above.
			nSecurityGroupMemberUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupMembers_LIST")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupMembers_RETRIEVE")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_RETRIEVE([Parameter(DbType="decimal")] decimal? nSecurityGroupMemberUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID);
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroupMembers_UPDATE")]
		public int? spl_SecurityGroupMembers_UPDATE([Parameter(DbType="decimal")] decimal? nSecurityGroupMemberUID, [Parameter(DbType="decimal")] decimal? nSecurityGroupUID, [Parameter(DbType="decimal")] decimal? nUserUID, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="decimal")] decimal? nUpdateFacilityUID, [Parameter(DbType="decimal")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SecurityGroups_DELETE")]
		public int? spl_SecurityGroups_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nSecurityGroupUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ServiceTypes_DELETE")]
		public int? spl_ServiceTypes_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nServiceTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ServiceTypes_INSERT")]
		public int? spl_ServiceTypes_INSERT([Parameter(DbType="NVarChar(50)")] string cServiceName, [Parameter(DbType="NVarChar(50)")] string cServiceType, [Parameter(DbType="Int")] int? lRecalled, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nServiceTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nServiceTypeUID);
			// 11 = 2 strings + lRecalled + mNotes + 4 row flags + 3 audit ids.
			nServiceTypeUID = ((decimal?)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ServiceTypes_LIST")]
		public ISingleResult<ServiceType> spl_ServiceTypes_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ServiceTypes_RETRIEVE")]
		public ISingleResult<ServiceType> spl_ServiceTypes_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nServiceTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID);
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ServiceTypes_UPDATE")]
		public int? spl_ServiceTypes_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nServiceTypeUID, [Parameter(DbType="NVarChar(50)")] string cServiceName, [Parameter(DbType="NVarChar(50)")] string cServiceType, [Parameter(DbType="Int")] int? lRecalled, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SubCategory_DELETE")]
		public int? spl_SubCategory_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SubCategory_INSERT")]
		public int? spl_SubCategory_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="NVarChar(80)")] string cDescription, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nSubCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSubCategoryUID);
			// 9 = nCategoryUID + cDescription + 4 row flags + 3 audit ids.
			nSubCategoryUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_SubCategory_LIST")]
		public ISingleResult<SubCategory> spl_SubCategory_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SubCategory_RETRIEVE")]
		public ISingleResult<SubCategory> spl_SubCategory_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID);
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		[Function(Name="spl_SubCategory_UPDATE")]
		public int? spl_SubCategory_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="NVarChar(80)")] string cDescription, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentEx_DELETE")]
		public int? spl_ToolAssignmentEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This insert has the same slot layout and decimal scales as AssetEx: all ten decimals are
		/// Decimal(18,2).
		/// </summary>
		[Function(Name="spl_ToolAssignmentEx_INSERT")]
		public int? spl_ToolAssignmentEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nToolAssignmentExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentExUID);
			nToolAssignmentExUID = ((decimal?)(result.GetParameterValue(45)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentEx_LIST")]
		public ISingleResult<ToolAssignmentEx> spl_ToolAssignmentEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignmentEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentEx_RETRIEVE")]
		public ISingleResult<ToolAssignmentEx> spl_ToolAssignmentEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentExUID);
			return ((ISingleResult<ToolAssignmentEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentEx_UPDATE")]
		public int? spl_ToolAssignmentEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,2)")] decimal? nField3, [Parameter(DbType="Decimal(18,2)")] decimal? nField4, [Parameter(DbType="Decimal(18,2)")] decimal? nField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField6, [Parameter(DbType="Decimal(18,2)")] decimal? nField7, [Parameter(DbType="Decimal(18,2)")] decimal? nField8, [Parameter(DbType="Decimal(18,2)")] decimal? nField9, [Parameter(DbType="Decimal(18,2)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentExUID, nToolAssignmentUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentFiles_DELETE")]
		public int? spl_ToolAssignmentFiles_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentFiles_INSERT")]
		public int? spl_ToolAssignmentFiles_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nToolAssignmentFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentFileUID);
			nToolAssignmentFileUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentFiles_LIST")]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentFiles_RETRIEVE")]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignmentFiles_UPDATE")]
		public int? spl_ToolAssignmentFiles_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignments_DELETE")]
		public int? spl_ToolAssignments_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignments_INSERT")]
		public int? spl_ToolAssignments_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nContactUID, [Parameter(DbType="NVarChar(50)")] string cAssignmentNumber, [Parameter(DbType="NVarChar(50)")] string cAssignedLocation, [Parameter(DbType="DateTime")] System.DateTime? tLoanDate, [Parameter(DbType="DateTime")] System.DateTime? tExpectedReturnDate, [Parameter(DbType="DateTime")] System.DateTime? tReturnDate, [Parameter(DbType="Int")] int? nUseCount, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nToolAssignmentUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentUID);
			// 16 = 2 ids + 2 strings + 3 dates + nUseCount + mNotes + 4 row flags + 3 audit ids.
			// The loan, expected-return and return dates are passed independently.
			nToolAssignmentUID = ((decimal?)(result.GetParameterValue(16)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignments_LIST")]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignments_RETRIEVE")]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[Function(Name="spl_ToolAssignments_UPDATE")]
		public int? spl_ToolAssignments_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nToolAssignmentUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAssetUID, [Parameter(DbType="Decimal(18,0)")] decimal? nContactUID, [Parameter(DbType="NVarChar(50)")] string cAssignmentNumber, [Parameter(DbType="NVarChar(50)")] string cAssignedLocation, [Parameter(DbType="DateTime")] System.DateTime? tLoanDate, [Parameter(DbType="DateTime")] System.DateTime? tExpectedReturnDate, [Parameter(DbType="DateTime")] System.DateTime? tReturnDate, [Parameter(DbType="Int")] int? nUseCount, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeFiles_DELETE")]
		public int? spl_TypeFiles_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeFiles_INSERT")]
		public int? spl_TypeFiles_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nTypeFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeFileUID);
			nTypeFileUID = ((decimal?)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeFiles_LIST")]
		public ISingleResult<TypeFile> spl_TypeFiles_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeFiles_RETRIEVE")]
		public ISingleResult<TypeFile> spl_TypeFiles_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeFiles_UPDATE")]
		public int? spl_TypeFiles_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeFileUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nFileUID, [Parameter(DbType="Int")] int? lPrivate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID, nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeProcedureDefaults_DELETE")]
		public int? spl_TypeProcedureDefaults_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nPopulationCount is Decimal(18,0), so it holds whole numbers only. The times and prices
		/// keep two places.
		/// </summary>
		[Function(Name="spl_TypeProcedureDefaults_INSERT")]
		public int? spl_TypeProcedureDefaults_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAttTemplateUID, [Parameter(DbType="Decimal(18,2)")] decimal? nStandardTime, [Parameter(DbType="Decimal(18,2)")] decimal? nCalculatedTime, [Parameter(DbType="Decimal(18,0)")] decimal? nPopulationCount, [Parameter(DbType="Decimal(18,2)")] decimal? nStandardPrice, [Parameter(DbType="Decimal(18,2)")] decimal? nISOCertFee, [Parameter(DbType="NVarChar(50)")] string cInterval, [Parameter(DbType="NVarChar(50)")] string cIntervalUOM, [Parameter(DbType="NVarChar(50)")] string cMaintenanceType, [Parameter(DbType="NVarChar(50)")] string cStandardTimeType, [Parameter(DbType="NVarChar(50)")] string cCertFormat, [Parameter(DbType="Int")] int? nOrder, [Parameter(DbType="DateTime")] System.DateTime? tSampleDate, [Parameter(DbType="DateTime")] System.DateTime? tSampleUpdate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nTypeProcedureDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeProcedureDefaultUID);
			// 23 = 3 ids + 5 decimals + 5 strings + nOrder + 2 dates + 4 row flags + 3 audit ids.
			nTypeProcedureDefaultUID = ((decimal?)(result.GetParameterValue(23)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeProcedureDefaults_LIST")]
		public ISingleResult<TypeProcedureDefault> spl_TypeProcedureDefaults_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypeProcedureDefault>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeProcedureDefaults_RETRIEVE")]
		public ISingleResult<TypeProcedureDefault> spl_TypeProcedureDefaults_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID);
			return ((ISingleResult<TypeProcedureDefault>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypeProcedureDefaults_UPDATE")]
		public int? spl_TypeProcedureDefaults_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeProcedureDefaultUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="Decimal(18,0)")] decimal? nProcedureUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAttTemplateUID, [Parameter(DbType="Decimal(18,2)")] decimal? nStandardTime, [Parameter(DbType="Decimal(18,2)")] decimal? nCalculatedTime, [Parameter(DbType="Decimal(18,0)")] decimal? nPopulationCount, [Parameter(DbType="Decimal(18,2)")] decimal? nStandardPrice, [Parameter(DbType="Decimal(18,2)")] decimal? nISOCertFee, [Parameter(DbType="NVarChar(50)")] string cInterval, [Parameter(DbType="NVarChar(50)")] string cIntervalUOM, [Parameter(DbType="NVarChar(50)")] string cMaintenanceType, [Parameter(DbType="NVarChar(50)")] string cStandardTimeType, [Parameter(DbType="NVarChar(50)")] string cCertFormat, [Parameter(DbType="Int")] int? nOrder, [Parameter(DbType="DateTime")] System.DateTime? tSampleDate, [Parameter(DbType="DateTime")] System.DateTime? tSampleUpdate, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeProcedureDefaultUID, nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypesEx_DELETE")]
		public int? spl_TypesEx_DELETE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The decimal scales follow ProcedureEx, not AssetEx: two places, then six, then none.
		/// </summary>
		[Function(Name="spl_TypesEx_INSERT")]
		public int? spl_TypesEx_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,6)")] decimal? nField3, [Parameter(DbType="Decimal(18,6)")] decimal? nField4, [Parameter(DbType="Decimal(18,6)")] decimal? nField5, [Parameter(DbType="Decimal(18,0)")] decimal? nField6, [Parameter(DbType="Decimal(18,0)")] decimal? nField7, [Parameter(DbType="Decimal(18,0)")] decimal? nField8, [Parameter(DbType="Decimal(18,0)")] decimal? nField9, [Parameter(DbType="Decimal(18,0)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nTypeExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeExUID);
			nTypeExUID = ((decimal?)(result.GetParameterValue(45)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypesEx_LIST")]
		public ISingleResult<TypesEx> spl_TypesEx_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypesEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypesEx_RETRIEVE")]
		public ISingleResult<TypesEx> spl_TypesEx_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeExUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID);
			return ((ISingleResult<TypesEx>)(result.ReturnValue));
		}
		
		[Function(Name="spl_TypesEx_UPDATE")]
		public int? spl_TypesEx_UPDATE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeExUID, [Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID, [Parameter(DbType="NVarChar(50)")] string cField1, [Parameter(DbType="NVarChar(50)")] string cField2, [Parameter(DbType="NVarChar(50)")] string cField3, [Parameter(DbType="NVarChar(50)")] string cField4, [Parameter(DbType="NVarChar(50)")] string cField5, [Parameter(DbType="NVarChar(50)")] string cField6, [Parameter(DbType="NVarChar(50)")] string cField7, [Parameter(DbType="NVarChar(50)")] string cField8, [Parameter(DbType="NVarChar(50)")] string cField9, [Parameter(DbType="NVarChar(50)")] string cField10, [Parameter(DbType="DateTime")] System.DateTime? tField1, [Parameter(DbType="DateTime")] System.DateTime? tField2, [Parameter(DbType="DateTime")] System.DateTime? tField3, [Parameter(DbType="DateTime")] System.DateTime? tField4, [Parameter(DbType="DateTime")] System.DateTime? tField5, [Parameter(DbType="Decimal(18,2)")] decimal? nField1, [Parameter(DbType="Decimal(18,2)")] decimal? nField2, [Parameter(DbType="Decimal(18,6)")] decimal? nField3, [Parameter(DbType="Decimal(18,6)")] decimal? nField4, [Parameter(DbType="Decimal(18,6)")] decimal? nField5, [Parameter(DbType="Decimal(18,0)")] decimal? nField6, [Parameter(DbType="Decimal(18,0)")] decimal? nField7, [Parameter(DbType="Decimal(18,0)")] decimal? nField8, [Parameter(DbType="Decimal(18,0)")] decimal? nField9, [Parameter(DbType="Decimal(18,0)")] decimal? nField10, [Parameter(DbType="Int")] int? lField1, [Parameter(DbType="Int")] int? lField2, [Parameter(DbType="Int")] int? lField3, [Parameter(DbType="Int")] int? lField4, [Parameter(DbType="Int")] int? lField5, [Parameter(DbType="Int")] int? lField6, [Parameter(DbType="Int")] int? lField7, [Parameter(DbType="Int")] int? lField8, [Parameter(DbType="Int")] int? lField9, [Parameter(DbType="Int")] int? lField10, [Parameter(DbType="NVarChar(MAX)")] string mField1, [Parameter(DbType="NVarChar(MAX)")] string mField2, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeExUID, nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This call returns its own result class rather than an entity of Type. The count comes
		/// from the procedure and is not computed here.
		/// </summary>
		[Function(Name="spl_Types_GetAssetCount")]
		public ISingleResult<spl_Types_GetAssetCountResult> spl_Types_GetAssetCount([Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID);
			return ((ISingleResult<spl_Types_GetAssetCountResult>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Types_INSERT")]
		public int? spl_Types_INSERT([Parameter(DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImageUID, [Parameter(DbType="Decimal(18,0)")] decimal? nManufacturerUID, [Parameter(DbType="Decimal(18,2)")] decimal? nItemCost, [Parameter(DbType="Decimal(18,2)")] decimal? nReplacementCost, [Parameter(DbType="NVarChar(50)")] string cModelNumber, [Parameter(DbType="NVarChar(100)")] string cDescription, [Parameter(DbType="NVarChar(50)")] string cPartNumber, [Parameter(DbType="NVarChar(50)")] string cStockNumber, [Parameter(DbType="NVarChar(50)")] string cAuthority, [Parameter(DbType="NVarChar(50)")] string cClass, [Parameter(DbType="NVarChar(50)")] string cFamily, [Parameter(DbType="NVarChar(50)")] string cWeight, [Parameter(DbType="NVarChar(50)")] string cWeightUOM, [Parameter(DbType="NVarChar(50)")] string cDimension, [Parameter(DbType="NVarChar(50)")] string cArea, [Parameter(DbType="NVarChar(MAX)")] string mAccuracy, [Parameter(DbType="NVarChar(MAX)")] string mUncertaintyNotes, [Parameter(DbType="NVarChar(MAX)")] string mReceivingNotes, [Parameter(DbType="NVarChar(MAX)")] string mNotes, [Parameter(DbType="Int")] int? lActive, [Parameter(DbType="Int")] int? lDeleted, [Parameter(DbType="Int")] int? lApproved, [Parameter(DbType="Int")] int? lAdded, [Parameter(DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [Parameter(DbType="Decimal(18,0)")] decimal? nAddUserUID, [Parameter(DbType="Decimal(18,0)")] decimal? nImportUID, [Parameter(DbType="Decimal(18,0)")] ref decimal? nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeUID);
			// 28 = 4 ids + 2 costs + 11 strings + 4 long texts + 4 row flags + 3 audit ids.
			nTypeUID = ((decimal?)(result.GetParameterValue(28)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Type here resolves to the entity class in bravator.Models, not System.Type. The file has
		/// no using for System, and a type in the enclosing namespace is found before any imported
		/// one. For the same reason, DateTime is written out in full as System.DateTime.
		/// </summary>
		[Function(Name="spl_Types_LIST")]
		public ISingleResult<Type> spl_Types_LIST([Parameter(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Type>)(result.ReturnValue));
		}
		
		[Function(Name="spl_Types_RETRIEVE")]
		public ISingleResult<Type> spl_Types_RETRIEVE([Parameter(DbType="Decimal(18,0)")] decimal? nTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID);
			return ((ISingleResult<Type>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
