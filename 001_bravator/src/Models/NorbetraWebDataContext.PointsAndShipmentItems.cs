/*
 * Maps stored procedures onto methods of a LINQ to SQL data context, so callers can send data-tool
 * log updates, read field security settings, and insert, update, delete, list and retrieve point
 * and shipment item rows. Each method carries a FunctionAttribute naming its procedure and
 * ParameterAttribute entries giving each argument's database name and type. It then hands its own
 * MethodInfo and its arguments to ExecuteMethodCall, which reads those attributes to build the
 * call. Results come back as an integer return code, as rows mapped to a typed sequence, or as
 * values copied out of ref parameters. Warning 1591, about public members without XML
 * documentation comments, is switched off for these members and restored at the end.
 */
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
		/// Sends ten values to spl_DataToolLogs_UPDATE and reports only its return code. cLog is
		/// mapped as NText, with no declared length, unlike the NVarChar(50) cType. The Int
		/// arguments lActive, lDeleted, lApproved and lAdded are nullable ints rather than bools,
		/// so callers pass numbers. The update audit pair here is ordered facility then user, the
		/// same as in spl_Points_UPDATE.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataToolLogs_UPDATE")]
		public int? spl_DataToolLogs_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataToolLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataToolLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// MethodInfo.GetCurrentMethod returns this method, and its attributes tell
			// ExecuteMethodCall which procedure to run and how to type each value. The values
			// after it are paired with the method's parameters by position. Adding or reordering a
			// parameter therefore means editing both the signature and this list in the same
			// order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID, cType, cLog, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue holds the procedure's integer return code, not rows. The int? cast lets
			// a missing value arrive as null instead of throwing.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls spl_Find_DataToolLogs with one optional start date. A null startDate is sent as a
		/// database NULL. No result type is mapped for this call, so only the return code is
		/// available to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Find_DataToolLogs")]
		public int? spl_Find_DataToolLogs([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="DateTime")] System.Nullable<System.DateTime> startDate)
		{
			// Same pattern as the update call: the current MethodInfo supplies the procedure name
			// and the DateTime mapping for the single value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate);
			// The caller gets the integer return code and nothing else.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Reads field security configuration using three NVarChar(255) strings: model, field and
		/// mode. Matching rows are materialised as spl_GetFieldSecurityConfigResult objects rather
		/// than returned as a code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_GetFieldSecurityConfig")]
		public ISingleResult<spl_GetFieldSecurityConfigResult> spl_GetFieldSecurityConfig([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Model", DbType="NVarChar(255)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Field", DbType="NVarChar(255)")] string field, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Mode", DbType="NVarChar(255)")] string mode)
		{
			// The three strings go in declaration order. A null for any of them is sent as a
			// database NULL rather than as an empty string.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), model, field, mode);
			// An ISingleResult wraps one result set that can be enumerated only once. Copy it, for
			// example with ToList, before iterating it twice, and read it while this context is
			// still open.
			return ((ISingleResult<spl_GetFieldSecurityConfigResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls spl_Points_DELETE for one point. The audit pair here comes as user then facility,
		/// the reverse of spl_Points_UPDATE and spl_DataToolLogs_UPDATE, so arguments must follow
		/// this signature rather than the order used in those calls. retMsg is a TinyInt passed by
		/// ref: its current value is sent, and its value after the call is copied back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Points_DELETE")]
		public int? spl_Points_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is in the list because a ref parameter is mapped as input/output, so whatever
			// the caller put in it goes to the procedure too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue takes the zero-based position of a method parameter. retMsg is
			// fourth (nPointUID 0, nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3), hence 3.
			// Inserting a parameter before it means moving this index. The byte? cast matches the
			// TinyInt mapping and lets a NULL output come through as null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code is separate from retMsg, so a caller can check both after a delete.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a point from forty-seven input values plus nPointUID. It takes six unit and
		/// format identifier pairs, one for each Float value: UUT, Reference, CardinalPoint,
		/// Correction, UUTRange and SystemAccuracy. It also takes labels, remarks, flags stored as
		/// Int, and the adding facility, user and import identifiers. nClaim is Decimal(18,0), so
		/// it carries whole numbers, unlike the Float measurements. nPointUID is a trailing ref
		/// whose value after the call is copied back to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Points_INSERT")]
		public int? spl_Points_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateRowUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCardinalPointUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCardinalPointFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCorrectionUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCorrectionFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRangeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRangeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemAccuracyUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemAccuracyFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointOrdinal", DbType="Int")] System.Nullable<int> nPointOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tPointDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tPointDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointLabel", DbType="NVarChar(150)")] string cPointLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointStatusFlags", DbType="NVarChar(50)")] string cPointStatusFlags, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointPassFailStatus", DbType="NVarChar(50)")] string cPointPassFailStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionSelectCode", DbType="NVarChar(50)")] string cFunctionSelectCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUT", DbType="Float")] System.Nullable<double> nUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReference", DbType="Float")] System.Nullable<double> nReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPoint", DbType="Float")] System.Nullable<double> nCardinalPoint, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrection", DbType="Float")] System.Nullable<double> nCorrection, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointDescription", DbType="NVarChar(300)")] string cPointDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemarks", DbType="NVarChar(300)")] string cRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOverrideRemarks", DbType="NVarChar(300)")] string cOverrideRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignation", DbType="NVarChar(10)")] string cDesignation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTagId", DbType="NVarChar(50)")] string cTagId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRange", DbType="Float")] System.Nullable<double> nUUTRange, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSetTime", DbType="Float")] System.Nullable<double> nSetTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCondition", DbType="NVarChar(50)")] string cCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracy", DbType="Float")] System.Nullable<double> nSystemAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nClaim", DbType="Decimal(18,0)")] System.Nullable<decimal> nClaim, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccredited", DbType="Int")] System.Nullable<int> lAccredited, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrinted", DbType="Int")] System.Nullable<int> lPrinted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUUTIsFixed", DbType="Int")] System.Nullable<int> lUUTIsFixed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lOverride", DbType="Int")] System.Nullable<int> lOverride, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nPointUID)
		{
			// Every argument is boxed into an object array matched to the parameters by position.
			// A shifted entry therefore compiles cleanly but sends a value under the wrong name
			// and type. Keep this list in exact signature order, ending with nPointUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointUID);
			// Index 47 is nPointUID, the last of forty-eight parameters counted from zero
			// (nCallSheetResultUID is 0, nImportUID is 46). A parameter added anywhere before it
			// requires raising this index.
			nPointUID = ((System.Nullable<decimal>)(result.GetParameterValue(47)));
			// Only the return code comes back here; the identifier reaches the caller through the
			// ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists points, mapping each row to the Point entity type. includeInactive is a nullable
		/// Int rather than a bool; a null is sent as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Points_LIST")]
		public ISingleResult<Point> spl_Points_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// A single value, bound to the includeInactive mapping.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// As with the other row-returning calls, the sequence can be enumerated only once and
			// is read from the database as it is iterated.
			return ((ISingleResult<Point>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves points by nPointUID. The result is still a sequence, not a single Point, so a
		/// caller wanting one row takes an element from it and must handle the sequence being
		/// empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Points_RETRIEVE")]
		public ISingleResult<Point> spl_Points_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID)
		{
			// The identifier is passed as Decimal(18,0), the same mapping used for every UID in
			// this context.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID);
			// The rows are typed as Point, the same shape that spl_Points_LIST returns.
			return ((ISingleResult<Point>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a point with the same field set as spl_Points_INSERT, but nPointUID is a plain
		/// input placed first instead of a trailing ref. The audit trio is nUpdateFacilityUID,
		/// nUpdateUserUID and nImportUID instead of the add identifiers. No parameter is copied
		/// back, so the return code is the only outcome the caller sees.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Points_UPDATE")]
		public int? spl_Points_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateRowUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCardinalPointUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCardinalPointFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCorrectionUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCorrectionFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRangeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUUTRangeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemAccuracyUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemAccuracyFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointOrdinal", DbType="Int")] System.Nullable<int> nPointOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tPointDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tPointDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointLabel", DbType="NVarChar(150)")] string cPointLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointStatusFlags", DbType="NVarChar(50)")] string cPointStatusFlags, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointPassFailStatus", DbType="NVarChar(50)")] string cPointPassFailStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionSelectCode", DbType="NVarChar(50)")] string cFunctionSelectCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUT", DbType="Float")] System.Nullable<double> nUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReference", DbType="Float")] System.Nullable<double> nReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPoint", DbType="Float")] System.Nullable<double> nCardinalPoint, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrection", DbType="Float")] System.Nullable<double> nCorrection, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointDescription", DbType="NVarChar(300)")] string cPointDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemarks", DbType="NVarChar(300)")] string cRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOverrideRemarks", DbType="NVarChar(300)")] string cOverrideRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignation", DbType="NVarChar(10)")] string cDesignation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTagId", DbType="NVarChar(50)")] string cTagId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRange", DbType="Float")] System.Nullable<double> nUUTRange, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSetTime", DbType="Float")] System.Nullable<double> nSetTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCondition", DbType="NVarChar(50)")] string cCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracy", DbType="Float")] System.Nullable<double> nSystemAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nClaim", DbType="Decimal(18,0)")] System.Nullable<decimal> nClaim, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccredited", DbType="Int")] System.Nullable<int> lAccredited, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrinted", DbType="Int")] System.Nullable<int> lPrinted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUUTIsFixed", DbType="Int")] System.Nullable<int> lUUTIsFixed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lOverride", DbType="Int")] System.Nullable<int> lOverride, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Forty-eight values with nPointUID first; they are paired by position exactly as in
			// the insert, so the two lists must be edited together when a column is added.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The integer return code, cast to int? as elsewhere.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a shipment item from the shipment and asset identifiers, nine NVarChar(50)
		/// descriptive strings, nUnitPrice and nTotalCost as Decimal(18,2), an Int quantity, four
		/// Int flags and the adding facility, user and import identifiers. Nothing here derives
		/// nTotalCost from nUnitPrice and nQuantity; each value is sent exactly as the caller
		/// passes it. nShipmentItemUID is a trailing ref whose value after the call is copied back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ShipmentItems_INSERT")]
		public int? spl_ShipmentItems_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nShipmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNomenclature", DbType="NVarChar(50)")] string cNomenclature, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModelNumber", DbType="NVarChar(50)")] string cModelNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSerialNumber", DbType="NVarChar(50)")] string cSerialNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cBarcode", DbType="NVarChar(50)")] string cBarcode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNSN", DbType="NVarChar(50)")] string cNSN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUnitofIssue", DbType="NVarChar(50)")] string cUnitofIssue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSupplyAction", DbType="NVarChar(50)")] string cSupplyAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainer", DbType="NVarChar(50)")] string cTypeContainer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerNumber", DbType="NVarChar(50)")] string cContainerNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitPrice", DbType="Decimal(18,2)")] System.Nullable<decimal> nUnitPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotalCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotalCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentItemUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nShipmentItemUID)
		{
			// Twenty-two values in signature order, with the ref identifier last so its position
			// matches the index read below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nShipmentUID, nAssetUID, cNomenclature, cModelNumber, cSerialNumber, cBarcode, cNSN, cUnitofIssue, cSupplyAction, cTypeContainer, cContainerNumber, nUnitPrice, nTotalCost, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nShipmentItemUID);
			// Index 21 is nShipmentItemUID (nShipmentUID is 0, nImportUID is 20). The nullable
			// decimal cast lets a NULL output come through as null.
			nShipmentItemUID = ((System.Nullable<decimal>)(result.GetParameterValue(21)));
			// Return code only; the identifier is delivered through the ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists shipment items as ShipmentItem rows. includeInactive is a nullable Int, passed the
		/// same way as in spl_Points_LIST.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ShipmentItems_LIST")]
		public ISingleResult<ShipmentItem> spl_ShipmentItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The single value goes to the includeInactive mapping.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The sequence can be enumerated only once; materialise it first if it will be
			// iterated more than once.
			return ((ISingleResult<ShipmentItem>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves shipment items by nShipmentItemUID. The result is a sequence that may be
		/// empty, not a single object.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ShipmentItems_RETRIEVE")]
		public ISingleResult<ShipmentItem> spl_ShipmentItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nShipmentItemUID)
		{
			// The identifier uses the Decimal(18,0) mapping, the same as the value copied out by
			// spl_ShipmentItems_INSERT.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nShipmentItemUID);
			// The rows are typed as ShipmentItem, the same shape that spl_ShipmentItems_LIST
			// returns.
			return ((ISingleResult<ShipmentItem>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
