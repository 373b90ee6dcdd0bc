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
		/// <summary>
		/// Queries composed on this table are translated to SQL and run when enumerated, which is
		/// separate from the spl_Labor_* procedures below. Rows added through it are written only
		/// when SubmitChanges is called on this context.
		/// </summary>
		public System.Data.Linq.Table<Labor> Labor
		{
			get
			{
				return this.GetTable<Labor>();
			}
		}

		/// <summary>
		/// Creates a job number row and hands back its new key through the ref nJobNumberUID, which
		/// is the last of twenty parameters. Because it is declared ref, LINQ to SQL sends it as an
		/// input-output parameter, so a value the caller sets beforehand also reaches the
		/// procedure. Amounts map to Decimal(18,2) and keys to Decimal(18,0).
		/// </summary>
		[Function(Name="spl_JobNumbers_INSERT")]
		public int? spl_JobNumbers_INSERT([Parameter(Name="nFundingAuthorityUID", DbType="Decimal(18,0)")] decimal? nFundingAuthorityUID, [Parameter(Name="nProjectUID", DbType="Decimal(18,0)")] decimal? nProjectUID, [Parameter(Name="nAmount", DbType="Decimal(18,2)")] decimal? nAmount, [Parameter(Name="nMinAmount", DbType="Decimal(18,2)")] decimal? nMinAmount, [Parameter(Name="nAllocateAmount", DbType="Decimal(18,2)")] decimal? nAllocateAmount, [Parameter(Name="nUsedAmount", DbType="Decimal(18,2)")] decimal? nUsedAmount, [Parameter(Name="cJobOrderNumber", DbType="NVarChar(50)")] string cJobOrderNumber, [Parameter(Name="cClientAuthCode", DbType="NVarChar(50)")] string cClientAuthCode, [Parameter(Name="tStartDate", DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [Parameter(Name="tEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [Parameter(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [Parameter(Name="lLevelOfEffort", DbType="Int")] System.Nullable<int> lLevelOfEffort, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nJobNumberUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nJobNumberUID)
		{
			// GetCurrentMethod yields this very method, so the procedure name and parameter
			// mappings come from the attributes above. The arguments are matched to those
			// parameters by position, so this list must stay in the same order as the signature,
			// with the ref argument included.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nJobNumberUID);
			// Index 19 is the zero-based position of nJobNumberUID: nFundingAuthorityUID is 0,
			// nImportUID is 18 and the key is 19. If a parameter is added or removed ahead of it,
			// this index must move with it, or a different parameter's value is read back. The
			// cast yields null when the procedure leaves the output as SQL NULL.
			nJobNumberUID = ((System.Nullable<decimal>)(result.GetParameterValue(19)));
			// The procedure's RETURN value, cast to int?, is what the caller gets; the new key
			// travels only through the ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is passed as an Int and is forwarded unchanged; how the procedure
		/// filters on it is decided in SQL. Each returned row is materialized as a JobNumber. As
		/// with any LINQ to SQL procedure result, the sequence can be enumerated only once, so
		/// callers that need it twice should copy it into a list first.
		/// </summary>
		[Function(Name="spl_JobNumbers_LIST")]
		public ISingleResult<JobNumber> spl_JobNumbers_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<JobNumber>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up rows by job number key and maps them onto JobNumber. The result is a sequence
		/// even for a single key, so callers pick the row themselves, for example with
		/// FirstOrDefault, which yields null when nothing matches.
		/// </summary>
		[Function(Name="spl_JobNumbers_RETRIEVE")]
		public ISingleResult<JobNumber> spl_JobNumbers_RETRIEVE([Parameter(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberUID);
			return ((ISingleResult<JobNumber>)(result.ReturnValue));
		}

		/// <summary>
		/// Updates an existing job number identified by nJobNumberUID, which here is an ordinary
		/// input in first position rather than an output. The audit arguments are the update
		/// facility and user, not the add ones used by the insert. There is no output parameter, so
		/// only the return value comes back.
		/// </summary>
		[Function(Name="spl_JobNumbers_UPDATE")]
		public int? spl_JobNumbers_UPDATE([Parameter(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [Parameter(Name="nFundingAuthorityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFundingAuthorityUID, [Parameter(Name="nProjectUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProjectUID, [Parameter(Name="nAmount", DbType="Decimal(18,2)")] System.Nullable<decimal> nAmount, [Parameter(Name="nMinAmount", DbType="Decimal(18,2)")] System.Nullable<decimal> nMinAmount, [Parameter(Name="nAllocateAmount", DbType="Decimal(18,2)")] System.Nullable<decimal> nAllocateAmount, [Parameter(Name="nUsedAmount", DbType="Decimal(18,2)")] System.Nullable<decimal> nUsedAmount, [Parameter(Name="cJobOrderNumber", DbType="NVarChar(50)")] string cJobOrderNumber, [Parameter(Name="cClientAuthCode", DbType="NVarChar(50)")] string cClientAuthCode, [Parameter(Name="tStartDate", DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [Parameter(Name="tEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [Parameter(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [Parameter(Name="lLevelOfEffort", DbType="Int")] System.Nullable<int> lLevelOfEffort, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberUID, nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Updates a labor row by nLaborUID with the same fields the insert takes, plus update
		/// audit keys. Cost, rate and duration travel as Decimal(18,2), and start and end times as
		/// DateTime.
		/// </summary>
		[Function(Name="spl_Labor_UPDATE")]
		public int? spl_Labor_UPDATE([Parameter(Name="nLaborUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLaborUID, [Parameter(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [Parameter(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [Parameter(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [Parameter(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [Parameter(Name="nRate", DbType="Decimal(18,2)")] System.Nullable<decimal> nRate, [Parameter(Name="nCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [Parameter(Name="nSubCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [Parameter(Name="cLaborAccount", DbType="NVarChar(50)")] string cLaborAccount, [Parameter(Name="nDuration", DbType="Decimal(18,2)")] System.Nullable<decimal> nDuration, [Parameter(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [Parameter(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The order of these nineteen arguments must match the signature exactly, as
			// ExecuteMethodCall pairs them with the method's parameters by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLaborUID, nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Creates a labor row linked to a call sheet, user and job number, and returns its new key
		/// through the ref nLaborUID placed last.
		/// </summary>
		[Function(Name="spl_Labor_INSERT")]
		public int? spl_Labor_INSERT([Parameter(Name="nCallSheetUID", DbType="Decimal(18,0)")] decimal? nCallSheetUID, [Parameter(Name="nUserUID", DbType="Decimal(18,0)")] decimal? nUserUID, [Parameter(Name="nJobNumberUID", DbType="Decimal(18,0)")] decimal? nJobNumberUID, [Parameter(Name="nCost", DbType="Decimal(18,2)")] decimal? nCost, [Parameter(Name="nRate", DbType="Decimal(18,2)")] decimal? nRate, [Parameter(Name="nCategoryUID", DbType="Decimal(18,0)")] decimal? nCategoryUID, [Parameter(Name="nSubCategoryUID", DbType="Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(Name="cLaborAccount", DbType="NVarChar(50)")] string cLaborAccount, [Parameter(Name="nDuration", DbType="Decimal(18,2)")] System.Nullable<decimal> nDuration, [Parameter(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [Parameter(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nLaborUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nLaborUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLaborUID);
			// nLaborUID is the nineteenth parameter, so its zero-based index is 18: nCallSheetUID
			// is 0, nImportUID is 17 and the key is 18. Adding a parameter before it shifts this
			// index.
			nLaborUID = ((System.Nullable<decimal>)(result.GetParameterValue(18)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the labor rows mapped onto the same Labor entity that backs the table property
		/// above. includeInactive is forwarded as an Int, and the result can be enumerated only
		/// once.
		/// </summary>
		[Function(Name="spl_Labor_LIST")]
		public ISingleResult<Labor> spl_Labor_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Labor>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches labor rows for one key as a sequence of Labor. An empty sequence means nothing
		/// was returned for that key.
		/// </summary>
		[Function(Name="spl_Labor_RETRIEVE")]
		public ISingleResult<Labor> spl_Labor_RETRIEVE([Parameter(Name="nLaborUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLaborUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLaborUID);
			return ((ISingleResult<Labor>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a labor row, recording the updating user and facility. retMsg is an input-output
		/// TinyInt, so it holds a byte from 0 to 255 or null. Its meaning is set by the procedure,
		/// not by this code.
		/// </summary>
		[Function(Name="spl_Labor_DELETE")]
		public int? spl_Labor_DELETE([Parameter(Name="nLaborUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLaborUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The four arguments must follow the signature order, so the update user comes before
			// the update facility here, which is the reverse of the update wrappers.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLaborUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg, the fourth and last parameter. Reading it back after execution is
			// what makes the procedure's output visible through the caller's ref variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Updates a part identified by nPartUID through forty-three parameters. Several values,
		/// such as purchase amount, lead time and weight, are passed as NVarChar(50) strings, while
		/// quantities, costs and prices go as Decimal. The lTaxable, lShippable, lNonTracked and
		/// lDiscontinued values go as Int like the other l-prefixed values.
		/// </summary>
		[Function(Name="spl_Parts_UPDATE")]
		public int? spl_Parts_UPDATE([Parameter(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [Parameter(Name="nManufacturerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManufacturerUID, [Parameter(Name="nCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [Parameter(Name="nInventoryByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInventoryByUID, [Parameter(Name="cDescription", DbType="NVarChar(50)")] string cDescription, [Parameter(Name="cPhysicalLocation", DbType="NVarChar(50)")] string cPhysicalLocation, [Parameter(Name="cSupplier", DbType="NVarChar(50)")] string cSupplier, [Parameter(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [Parameter(Name="cLastPurchaseAmount", DbType="NVarChar(50)")] string cLastPurchaseAmount, [Parameter(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [Parameter(Name="cLeadTime", DbType="NVarChar(50)")] string cLeadTime, [Parameter(Name="cClass", DbType="NVarChar(50)")] string cClass, [Parameter(Name="cGroup", DbType="NVarChar(50)")] string cGroup, [Parameter(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [Parameter(Name="cUOM", DbType="NVarChar(50)")] string cUOM, [Parameter(Name="cCostmethod", DbType="NVarChar(50)")] string cCostmethod, [Parameter(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [Parameter(Name="cShippingCode", DbType="NVarChar(50)")] string cShippingCode, [Parameter(Name="nQuantityonhand", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantityonhand, [Parameter(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [Parameter(Name="nForeignItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nForeignItemCost, [Parameter(Name="nQuantityReOrder", DbType="Decimal(18,0)")] System.Nullable<decimal> nQuantityReOrder, [Parameter(Name="nOrderLevel", DbType="Decimal(18,2)")] System.Nullable<decimal> nOrderLevel, [Parameter(Name="nItemPrice", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemPrice, [Parameter(Name="nSoldToDate", DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldToDate, [Parameter(Name="nSoldFromDate", DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldFromDate, [Parameter(Name="nSoldLastYear", DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldLastYear, [Parameter(Name="tLastDatePurchased", DbType="DateTime")] System.Nullable<System.DateTime> tLastDatePurchased, [Parameter(Name="tSellFromDate", DbType="DateTime")] System.Nullable<System.DateTime> tSellFromDate, [Parameter(Name="tActiveDate", DbType="DateTime")] System.Nullable<System.DateTime> tActiveDate, [Parameter(Name="tInventoryDate", DbType="DateTime")] System.Nullable<System.DateTime> tInventoryDate, [Parameter(Name="lTaxable", DbType="Int")] System.Nullable<int> lTaxable, [Parameter(Name="lShippable", DbType="Int")] System.Nullable<int> lShippable, [Parameter(Name="lNonTracked", DbType="Int")] System.Nullable<int> lNonTracked, [Parameter(Name="lDiscontinued", DbType="Int")] System.Nullable<int> lDiscontinued, [Parameter(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// This argument list must mirror the signature one for one. Swapping two arguments of
			// the same type compiles cleanly but sends each value to the other's SQL parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nManufacturerUID, nCategoryUID, nInventoryByUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a part with the same shape as spl_Labor_DELETE: a key, the update user and
		/// facility, and an input-output TinyInt retMsg.
		/// </summary>
		[Function(Name="spl_Parts_DELETE")]
		public int? spl_Parts_DELETE([Parameter(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The argument order is key, user, facility, retMsg, matching the signature, so retMsg
			// stays at index 3.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The procedure's output byte replaces whatever the caller passed in retMsg, and the
			// RETURN value is returned separately as int?.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
