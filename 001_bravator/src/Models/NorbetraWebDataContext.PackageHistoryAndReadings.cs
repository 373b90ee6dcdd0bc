/*
 * Exposes a set of SQL stored procedures as typed methods on the LINQ to SQL data context: call
 * sheet accreditation links, find-screen search criteria and toolbar state, context elements,
 * screen configuration, call sheet readings, package history, package tables and a checkout
 * procedure. Every method follows one pattern: the FunctionAttribute names the procedure, and
 * ExecuteMethodCall reflects on the current method to read that attribute and the
 * ParameterAttribute types, then sends the argument array in declaration order. Procedures that
 * return rows come back as an ISingleResult cast to the mapped row type, and the others return the
 * procedure's integer return code. Methods with ref parameters treat them as input/output
 * parameters and copy the output back from the result by zero-based position. The methods share
 * only the context's connection and keep no state of their own between calls.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace bravator.Models
{
	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Returns accreditation link rows. includeInactive is an Int flag forwarded unchanged, so
		/// how zero, one or null filter the rows is decided by the procedure, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAccreditationLink_LIST")]
		public ISingleResult<CallSheetAccreditationLink> spl_CallSheetAccreditationLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			// MethodInfo.GetCurrentMethod hands ExecuteMethodCall this method's attributes and
			// parameter list, so the values must follow the signature order exactly; reordering
			// one without the other binds values to the wrong SQL parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast depends on the procedure returning a single result set shaped like
			// CallSheetAccreditationLink. A LINQ to SQL result like this can be enumerated only
			// once, so callers needing a second pass should copy it to a list first.
			return ((ISingleResult<CallSheetAccreditationLink>)(result.ReturnValue));
		}
		/// <summary>
		/// Looks up one link by its Decimal(18,0) key. The wrapper adds no check for zero rows, so
		/// callers must handle an empty sequence themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAccreditationLink_RETRIEVE")]
		public ISingleResult<CallSheetAccreditationLink> spl_CallSheetAccreditationLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetAccreditationLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAccreditationLinkUID);
			return ((ISingleResult<CallSheetAccreditationLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches default search criteria for a find screen, keyed by context, customer, lab, lab
		/// type and mode. The nullable decimals let callers leave a customer or lab unset, and a
		/// null is sent to SQL as DBNull.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FindScreens_GetDefaultSearchCriteria")]
		public ISingleResult<ContextElement> spl_FindScreens_GetDefaultSearchCriteria([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(1000)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMode)
		{
			// Five values in the same order as the five parameters above; cContext comes first
			// because it is declared first.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nCustomerUID, nLabUID, cLabType, cMode);
			return ((ISingleResult<ContextElement>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Works like the default-criteria call but adds nUserUID after cContext, types cContext as
		/// NVarChar(MAX), and maps rows to the procedure-specific result type instead of
		/// ContextElement.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FindScreens_GetSearchCriteria")]
		public ISingleResult<spl_FindScreens_GetSearchCriteriaResult> spl_FindScreens_GetSearchCriteria([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMode)
		{
			// Six values in signature order; nUserUID sits second here, so it must not be swapped
			// with nCustomerUID when editing.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nUserUID, nCustomerUID, nLabUID, cLabType, cMode);
			return ((ISingleResult<spl_FindScreens_GetSearchCriteriaResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Saves toolbar toggle state for a context. The three toggles travel as Int flags, and the
		/// method returns only the procedure's return code, with no rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FindScreens_UpdateToolbar")]
		public System.Nullable<int> spl_FindScreens_UpdateToolbar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nBarcodeToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nRememberToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nShowInactiveToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,1)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID)
		{
			// The toggles are passed in barcode, remember, show-inactive order, followed by user
			// and facility, matching the declared parameters one for one.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nBarcodeToggled, nRememberToggled, nShowInactiveToggled, nUserUID, nFacilityUID);
			// ReturnValue is the procedure's RETURN value as an object; casting to int? means a
			// null ReturnValue yields null instead of throwing.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes cContext as NVarChar(50), narrower than the find-screen calls, and returns rows of
		/// its own generated result type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_GetActiveContextElementsForContext")]
		public ISingleResult<spl_GetActiveContextElementsForContextResult> spl_GetActiveContextElementsForContext([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cContext)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext);
			return ((ISingleResult<spl_GetActiveContextElementsForContextResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The Name settings bind the C# parameters model and mode to the SQL parameters Model and
		/// Mode. The other parameters take their SQL names from their C# names, so renaming one of
		/// those changes which SQL parameter it binds to.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_GetScreenConfig")]
		public ISingleResult<spl_GetScreenConfigResult> spl_GetScreenConfig([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Model", DbType="NVarChar(255)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Mode", DbType="NVarChar(50)")] string mode)
		{
			// model and mode occupy the first and last positions, matching their declared places
			// around the customer, lab and lab type keys.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), model, nCustomerUID, nLabUID, cLabType, mode);
			return ((ISingleResult<spl_GetScreenConfigResult>)(result.ReturnValue));
		}
		/// <summary>
		/// Deletes one reading and records the acting user and facility. retMsg is a TinyInt ref
		/// parameter mapped as input/output, so its current value is sent in and then replaced by
		/// the procedure's output.
		/// </summary>
		[FunctionAttribute(Name = "spl_CallSheetReadings_DELETE")]
		public System.Nullable<int> spl_CallSheetReadings_DELETE([Parameter(DbType = "Decimal(18,0)")] System.Nullable<decimal> nCallSheetReadingUID, [Parameter(DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(DbType = "TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg must stay fourth in this list, because its zero-based index 3 is read back on
			// the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue(3) reads the fourth parameter, retMsg, after execution. Adding a
			// parameter before it moves retMsg to index 4 and requires changing this number.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code comes back separately from retMsg, so callers can check either or
			// both.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends all 27 reading fields to the update procedure, keyed by nCallSheetReadingUID.
		/// Minimum, maximum, nominal and as-found/as-left values travel as NVarChar(50) strings, so
		/// any numeric parsing or tolerance checking happens outside this wrapper. A null argument
		/// goes as DBNull, and whether that clears the column is up to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetReadings_UPDATE")]
		public System.Nullable<int> spl_CallSheetReadings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStepNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMinimum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaximum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAsFound, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAsLeft, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cItemNote, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string cMeasurementType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMinimumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaximumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFoundInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLeftInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lFoundSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLeftSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The values array has 27 entries for the 27 parameters. The run of l-prefixed Int
			// flags between lFoundSOT and lAdded is the easiest place to misalign when editing the
			// list.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetReadingUID, nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code is returned; the update has no output parameters.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a reading with the same fields as the update, except that the key moves to the
		/// end as a ref output parameter and the audit fields are nAddFacilityUID and nAddUserUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetReadings_INSERT")]
		public System.Nullable<int> spl_CallSheetReadings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReadingName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStepNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMinimum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaximum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAsFound, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAsLeft, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cItemNote, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(10)")] string cMeasurementType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMinimumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMaximumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFoundInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLeftInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lFoundSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLeftSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetReadingUID)
		{
			// nCallSheetReadingUID is sent as well as read back, because a ref parameter is mapped
			// as input/output; its incoming value reaches the procedure too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetReadingUID);
			// Index 26 is the zero-based position of nCallSheetReadingUID, the 27th and last
			// parameter: 26 inputs precede it. Inserting a parameter anywhere earlier shifts it to
			// 27, and this index must change with it.
			nCallSheetReadingUID = ((System.Nullable<decimal>)(result.GetParameterValue(26)));
			// The new key reaches the caller only through the ref argument; the returned int is
			// the procedure's return code.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is forwarded as is, and rows map to CallSheetReading, the same type that
		/// RETRIEVE returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetReadings_LIST")]
		public ISingleResult<CallSheetReading> spl_CallSheetReadings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetReading>)(result.ReturnValue));
			}
		/// <summary>
		/// Fetches one reading by key; no rows means an empty sequence, which callers must check
		/// before taking a first element.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetReadings_RETRIEVE")]
		public ISingleResult<CallSheetReading> spl_CallSheetReadings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetReadingUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetReadingUID);
			return ((ISingleResult<CallSheetReading>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Passes one NVarChar(MAX) string to sp_checkout and returns only its return code. This
		/// wrapper neither builds nor checks the string's contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="sp_checkout")]
		public System.Nullable<int> sp_checkout([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string nFacilityString)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityString);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		/// <summary>
		/// Has the same shape as the reading delete: the key, the acting user and facility, then
		/// retMsg as an input/output TinyInt at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageHistory_DELETE")]
		public System.Nullable<int> spl_PackageHistory_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again refers to retMsg, the fourth declared parameter.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a package history row through 16 parameters, including two DateTime values and
		/// iPackageImage as VarBinary(MAX) wrapped in System.Data.Linq.Binary. The image is part of
		/// every call, so a caller changing only flags must still supply it. A DateTime before
		/// 1753, such as DateTime.MinValue, is outside SQL DateTime's range and fails the call, so
		/// use null for no date.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageHistory_UPDATE")]
		public System.Nullable<int> spl_PackageHistory_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nPackageNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cSourceName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nPackageType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tImportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iPackageImage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Sixteen values in signature order; the binary image sits between tImportDate and
			// lActive.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID, nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code comes back; the update's row key is input only.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a package history row with the same fields as the update, minus the leading key,
		/// and returns the new key through the trailing ref parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageHistory_INSERT")]
		public System.Nullable<int> spl_PackageHistory_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nPackageNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cSourceName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nPackageType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tImportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iPackageImage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPackageHistoryUID)
		{
			// nPackageHistoryUID is last here because it is the last declared parameter, which is
			// also what the index on the next line assumes.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPackageHistoryUID);
			// Index 15 is the 16th and last parameter: 15 inputs from nServerUID to nImportUID
			// precede nPackageHistoryUID.
			nPackageHistoryUID = ((System.Nullable<decimal>)(result.GetParameterValue(15)));
			// As with the reading insert, the new key arrives only through the ref argument, not
			// through the return code.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists package history rows, with includeInactive passed straight through to the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageHistory_LIST")]
		public ISingleResult<bravator.Models.PackageHistory> spl_PackageHistory_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			// PackageHistory is fully qualified as bravator.Models to bind to the model type in
			// this namespace.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast assumes the result set's columns match bravator.Models.PackageHistory; a
			// column the type does not map is not available on the rows.
			return ((ISingleResult<bravator.Models.PackageHistory>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves one package history row by key, including whatever image column the mapped
		/// type carries.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageHistory_RETRIEVE")]
		public ISingleResult<bravator.Models.PackageHistory> spl_PackageHistory_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageHistoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID);
			// The result can be enumerated only once, so callers wanting the row more than once
			// should materialize it first.
			return ((ISingleResult<bravator.Models.PackageHistory>)(result.ReturnValue));
		}
		/// <summary>
		/// Deletes one package table entry and follows the same retMsg convention as the other
		/// delete wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PackageTables_DELETE")]
		public System.Nullable<int> spl_PackageTables_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nPackageTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is fourth in the list, matching the index read back below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageTableUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue(3) picks up retMsg after the call, overwriting whatever value the
			// caller passed in.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code is returned on its own; retMsg reaches the caller only through the
			// ref argument.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}

}
