/*
 * Maps named SQL Server stored procedures and one table-valued function onto typed C# methods of a
 * LINQ to SQL DataContext: create, read, list, update and delete for problem reports and assets,
 * plus a translated combo-list lookup and a temp-data cleanup call. Every procedure wrapper passes
 * the current method's reflection info and its arguments to ExecuteMethodCall, which reads the
 * FunctionAttribute and ParameterAttribute mappings to build and run the command on this context's
 * connection. Procedures that return scalars hand back their integer return status; those that
 * return rows hand back an ISingleResult of mapped entity rows. Output values of ref parameters
 * are read back from the execute result by zero-based parameter position after the call completes.
 */
namespace bravator.Models
{
   using System.Data.Linq;
   using System.Data.Linq.Mapping;
   using System.Data;
   using System.Reflection;
   using System.Linq;
   using System.Linq.Expressions;
   using System;

	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Soft or hard removal is up to the stored procedure; this wrapper sends the record key
		/// plus the acting user and facility, and receives a status byte through retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReports_DELETE")]
		public System.Nullable<int> spl_ProblemReports_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The argument array must follow the C# parameter order, because LINQ to SQL pairs
			// each value with the method parameter at the same position and binds it under that
			// parameter's mapped name; a null Nullable goes to the database as SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is the fourth parameter, retMsg, which is mapped as an in/out parameter
			// because it is declared ref, so whatever the procedure writes to it replaces the
			// caller's value. As a TinyInt it holds 0 to 255.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// ReturnValue carries the procedure's integer RETURN status, not a row count or the
			// new key; it is null when the result gives no value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Inserts one problem report and returns its new key through the ref parameter
		/// nProblemReportsUID, which is the last of the 33 parameters. Text fields mapped
		/// NVarChar(50) must fit that size, the m-prefixed NVarChar(MAX) fields have no fixed size,
		/// and the l-prefixed Int fields are passed as plain integers with no conversion here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReports_INSERT")]
		public System.Nullable<int> spl_ProblemReports_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubmittedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSubmittedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApprovedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemNumber", DbType="NVarChar(50)")] string cProblemNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceNumber", DbType="NVarChar(50)")] string cReferenceNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEngineer", DbType="NVarChar(50)")] string cEngineer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cArea", DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCategory", DbType="NVarChar(50)")] string cCategory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemType", DbType="NVarChar(50)")] string cProblemType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tIssueDate", DbType="DateTime")] System.Nullable<System.DateTime> tIssueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tSubmittedDate", DbType="DateTime")] System.Nullable<System.DateTime> tSubmittedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tResolvedDate", DbType="DateTime")] System.Nullable<System.DateTime> tResolvedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tClosedDate", DbType="DateTime")] System.Nullable<System.DateTime> tClosedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mProblem", DbType="NVarChar(MAX)")] string mProblem, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLocalResponse", DbType="NVarChar(MAX)")] string mLocalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mTechnicalResponse", DbType="NVarChar(MAX)")] string mTechnicalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSubmitted", DbType="Int")] System.Nullable<int> lSubmitted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nProblemReportsUID)
		{
			// The order here must match the signature exactly, since values are paired with
			// parameters by position; adding or moving a parameter means changing both the
			// signature and this list, and the output index below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProblemReportsUID);
			// Index 32 is zero-based, so it addresses the 33rd and final parameter,
			// nProblemReportsUID; if a parameter is inserted before it this index must move too,
			// or the caller receives the wrong value or a failed cast.
			nProblemReportsUID = ((System.Nullable<decimal>)(result.GetParameterValue(32)));
			// Callers that need the generated key must read the ref argument, not this status
			// value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns the problem report rows the procedure selects, each materialized as a
		/// ProblemReport; includeInactive is an Int passed unchanged, so its meaning, including
		/// null, is decided by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReports_LIST")]
		public ISingleResult<ProblemReport> spl_ProblemReports_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The command runs here when ExecuteMethodCall is made, but the rows are read lazily
			// as the returned sequence is enumerated.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// A LINQ to SQL ISingleResult can be enumerated only once; callers that iterate twice
			// should first copy it into a list.
			return ((ISingleResult<ProblemReport>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches the problem report with the given key as a sequence, which may hold zero rows
		/// when no record matches, so callers should use FirstOrDefault or a similar check rather
		/// than assuming a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReports_RETRIEVE")]
		public ISingleResult<ProblemReport> spl_ProblemReports_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportsUID)
		{
			// Column names in the procedure's result must match ProblemReport's mapped members for
			// the rows to be materialized into that type.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID);
			return ((ISingleResult<ProblemReport>)(result.ReturnValue));
		}

		/// <summary>
		/// Updates an existing problem report identified by the first parameter; unlike the insert,
		/// no parameter is ref, so nothing comes back but the return status. The audit pair is
		/// declared facility first, then user, the reverse of the delete wrappers; because each
		/// value binds by its mapped name, callers must pass them in this method's own order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProblemReports_UPDATE")]
		public System.Nullable<int> spl_ProblemReports_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubmittedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSubmittedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApprovedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemNumber", DbType="NVarChar(50)")] string cProblemNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceNumber", DbType="NVarChar(50)")] string cReferenceNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEngineer", DbType="NVarChar(50)")] string cEngineer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cArea", DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCategory", DbType="NVarChar(50)")] string cCategory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemType", DbType="NVarChar(50)")] string cProblemType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tIssueDate", DbType="DateTime")] System.Nullable<System.DateTime> tIssueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tSubmittedDate", DbType="DateTime")] System.Nullable<System.DateTime> tSubmittedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tResolvedDate", DbType="DateTime")] System.Nullable<System.DateTime> tResolvedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tClosedDate", DbType="DateTime")] System.Nullable<System.DateTime> tClosedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mProblem", DbType="NVarChar(MAX)")] string mProblem, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLocalResponse", DbType="NVarChar(MAX)")] string mLocalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mTechnicalResponse", DbType="NVarChar(MAX)")] string mTechnicalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSubmitted", DbType="Int")] System.Nullable<int> lSubmitted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The argument list mirrors the signature position for position, with
			// nProblemReportsUID first; a mismatch would bind a value to the wrong named
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Any success or failure signal from the update is carried only by this return status,
			// so callers that ignore it cannot tell whether a row changed.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Runs a procedure that takes a table name, a column name and a locale and returns rows
		/// shaped as GetTranslatedComboData; Table and Column are NVarChar(128) and Locale is
		/// NVarChar(20), and all three are sent as ordinary parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="GetTranslatedComboData")]
		public ISingleResult<GetTranslatedComboData> GetTranslatedComboData([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Table", DbType="NVarChar(128)")] string Table, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Column", DbType="NVarChar(128)")] string Column, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Locale", DbType="NVarChar(20)")] string Locale)
		{
			// The three values are passed in declaration order, so Table, Column and Locale bind
			// to the procedure parameters of those names.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table, Column, Locale);
			return ((ISingleResult<GetTranslatedComboData>)(result.ReturnValue));
		}

		/// <summary>
		/// IsComposable marks this as a table-valued function rather than a stored procedure, which
		/// lets it appear inside a larger LINQ query; its rows are mapped to
		/// udf_GetUCIGridByContextResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="udf_GetUCIGridByContext", IsComposable=true)]
		public IQueryable<udf_GetUCIGridByContextResult> udf_GetUCIGridByContext([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(500)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLabType", DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode)
		{
			// CreateMethodCallQuery builds an IQueryable without touching the database; any Where,
			// OrderBy or Take the caller adds is translated into SQL around the function call, and
			// the query runs only when enumerated, once per enumeration.
			return this.CreateMethodCallQuery<udf_GetUCIGridByContextResult>(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nCustomerUID, nLabUID, cLabType, cMode);
		}

		/// <summary>
		/// Maps a parameterless procedure, so only the method info is passed and the caller gets
		/// just the integer return status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataToolDeleteTempData")]
		public System.Nullable<int> spl_DataToolDeleteTempData()
		{
			// Executes immediately on this context's connection, unlike the composable function
			// above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Same shape as the problem report delete: the record key and the acting user and facility
		/// go in, and a status byte comes back through the ref parameter retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Assets_DELETE")]
		public System.Nullable<int> spl_Assets_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Values follow the signature order, nAssetUID, nUpdateUserUID, nUpdateFacilityUID,
			// then retMsg, whose incoming value is also sent because ref maps to an in/out
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again addresses retMsg as the fourth, zero-based parameter; the cast to a
			// nullable byte matches its TinyInt mapping.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Inserts one asset from 56 input fields and returns its generated key through the
		/// trailing ref parameter nAssetUID. Costs are Decimal(18,2), so values are sent at
		/// two-decimal precision, while UIDs are Decimal(18,0) whole numbers; for example an item
		/// cost of 12.345 cannot be stored as given in a two-decimal column.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Assets_INSERT")]
		public System.Nullable<int> spl_Assets_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDepartmentUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDepartmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManufacturerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInventoryByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInventoryByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nParentUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMaintenanceFacUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nMaintenanceFacUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssignedFacUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAssignedFacUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuthorizedFacUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAuthorizedFacUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cBarcode", DbType="NVarChar(100)")] string cBarcode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cID", DbType="NVarChar(100)")] string cID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSerialNumber", DbType="NVarChar(50)")] string cSerialNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModelNumber", DbType="NVarChar(50)")] string cModelNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisposition", DbType="NVarChar(50)")] string cDisposition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAssignedGroup", DbType="NVarChar(50)")] string cAssignedGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cClass", DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroup", DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStandardType", DbType="NVarChar(50)")] string cStandardType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhysicalLocation", DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeightUOM", DbType="NVarChar(50)")] string cWeightUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDimension", DbType="NVarChar(50)")] string cDimension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReplacementCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nReplacementCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInventoryDate", DbType="DateTime")] System.Nullable<System.DateTime> tInventoryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInServiceDate", DbType="DateTime")] System.Nullable<System.DateTime> tInServiceDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tPurchaseDate", DbType="DateTime")] System.Nullable<System.DateTime> tPurchaseDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tAssignedGroupDate", DbType="DateTime")] System.Nullable<System.DateTime> tAssignedGroupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tWarrantyDate", DbType="DateTime")] System.Nullable<System.DateTime> tWarrantyDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mWarrantyInfo", DbType="NVarChar(MAX)")] string mWarrantyInfo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mAccuracy", DbType="NVarChar(MAX)")] string mAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mUncertaintyNotes", DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lStandard", DbType="Int")] System.Nullable<int> lStandard, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRecallMaintenanceType", DbType="Int")] System.Nullable<int> lRecallMaintenanceType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInAbeyance", DbType="Int")] System.Nullable<int> lInAbeyance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAbeyanceInterval", DbType="Int")] System.Nullable<int> nAbeyanceInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUseCount", DbType="Int")] System.Nullable<int> nUseCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lOnSite", DbType="Int")] System.Nullable<int> lOnSite, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonTracked", DbType="Int")] System.Nullable<int> lNonTracked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAssetUID)
		{
			// With 57 values in this array, a single misplaced argument shifts every later one
			// onto the wrong named parameter, which may still run without error if the types
			// happen to match, so edits here need care.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetUID);
			// Index 56 is the 57th and last parameter, nAssetUID, counting from zero: the 56 input
			// fields fill indexes 0 to 55. Adding a field before it requires raising this index.
			nAssetUID = ((System.Nullable<decimal>)(result.GetParameterValue(56)));
			// As with the problem report insert, the new key arrives through the ref argument,
			// while this value is only the procedure's return status.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Lists asset rows materialized as Asset; the includeInactive flag is forwarded unchanged
		/// and interpreted by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Assets_LIST")]
		public ISingleResult<Asset> spl_Assets_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only the single flag is passed, so any filtering beyond it must be done by the
			// caller after reading the rows.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Asset>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches assets with the given key as a sequence that may be empty when nothing matches;
		/// like the list result it can be enumerated only once.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Assets_RETRIEVE")]
		public ISingleResult<Asset> spl_Assets_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID)
		{
			// Result columns must line up with Asset's mapped members, otherwise materialization
			// into that type fails when the rows are read.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID);
			return ((ISingleResult<Asset>)(result.ReturnValue));
		}
	}

}
