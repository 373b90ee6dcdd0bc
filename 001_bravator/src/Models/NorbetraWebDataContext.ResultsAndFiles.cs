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
		/// The parameter list, its DbType strings and the argument order in the call below must
		/// stay in step. ExecuteMethodCall pairs each supplied value with the declared parameter in
		/// the same position, so reordering only one side silently sends values to the wrong SQL
		/// parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartFiles_UPDATE")]
		public System.Nullable<int> spl_PartFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// GetCurrentMethod returns this wrapper's own MethodInfo, so this method's attributes
			// drive the call. Moving the line into a shared helper would make it read the helper's
			// attributes instead. A null argument reaches the procedure as SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartFileUID, nPartUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// There is no output parameter here, so the only thing returned is the procedure's
			// return status, cast from the result's ReturnValue to int?.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Takes three inputs plus retMsg, a TinyInt passed by ref, which makes it an input/output
		/// parameter. The caller's value goes in, and whatever the procedure leaves in it is copied
		/// back. The user ID comes before the facility ID here, the reverse of the matching UPDATE
		/// wrapper, so positional callers must watch the order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureFiles_DELETE")]
		public System.Nullable<int> spl_ProcedureFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is sent in fourth position, matching its declared place, so the procedure
			// receives the caller's current value as the input half of the parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue counts the method's parameters from zero. retMsg is the fourth, so
			// its index is 3. If a parameter is inserted before it, this index must move too, or a
			// decimal value is read and the unboxing cast to byte? throws.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The output is copied before returning, so the caller sees both retMsg and the return
			// status.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Ten inputs are followed by nProcedureFileUID by ref. That last slot is the one through
		/// which the procedure's output value reaches the caller, as the write-back below shows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureFiles_INSERT")]
		public System.Nullable<int> spl_ProcedureFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nProcedureFileUID)
		{
			// Argument order mirrors the declaration exactly, with the ref value last. Its
			// incoming value is sent as the input half of the parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureFileUID);
			// Worked count for index 10: nProcedureUID 0, nFileUID 1, the five l-flags 2 to 6,
			// nAddFacilityUID 7, nAddUserUID 8, nImportUID 9, nProcedureFileUID 10.
			nProcedureFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			// Both the copied-back value and the return status are needed to tell what the call
			// produced.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns rows mapped onto ProcedureFile. includeInactive is a nullable Int passed through
		/// unchanged, so null reaches the procedure as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureFiles_LIST")]
		public ISingleResult<ProcedureFile> spl_ProcedureFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The only argument is includeInactive, so the parameter/argument pairing cannot drift
			// here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The returned sequence reads from the query results as it is enumerated, and LINQ to
			// SQL results can be enumerated only once. A caller that needs the rows twice must
			// copy them to a list first.
			return ((ISingleResult<ProcedureFile>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches ProcedureFile rows for one key. The result is still a sequence, so a caller
		/// wanting a single record must take the first item and handle the empty case itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureFiles_RETRIEVE")]
		public ISingleResult<ProcedureFile> spl_ProcedureFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureFileUID)
		{
			// The key is passed as a nullable Decimal(18,0), so null is sent to the procedure as
			// SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureFileUID);
			// The cast relies on the Function attribute's mapping to ProcedureFile. If the
			// procedure's columns stop matching that type's mapped members, materialising the rows
			// fails.
			return ((ISingleResult<ProcedureFile>)(result.ReturnValue));
		}

		/// <summary>
		/// Has the same shape as the INSERT wrapper, except that the record key comes first and the
		/// add-audit IDs become update-audit IDs. It has no ref parameter, so nothing is copied
		/// back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ProcedureFiles_UPDATE")]
		public System.Nullable<int> spl_ProcedureFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Eleven values go in, in declared order. nUpdateFacilityUID precedes nUpdateUserUID,
			// which is the opposite of the DELETE wrapper's order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureFileUID, nProcedureUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return status comes back, since no argument here is an output parameter.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Follows the same DELETE pattern as the others: key, user ID, facility ID, then retMsg by
		/// ref as the in/out TinyInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetResults_DELETE")]
		public System.Nullable<int> spl_CallSheetResults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg rides along in fourth place, so its current value is sent as input.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's zero-based position among the four parameters. The unboxing cast
			// to byte? depends on that position staying correct.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the procedure status after retMsg has been refreshed.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// This is the widest wrapper: 21 inputs and then nCallSheetResultUID by ref. The string
		/// parameters carry declared sizes of NVarChar(50), NVarChar(300) and NVarChar(MAX), and
		/// the two DateTime values may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetResults_INSERT")]
		public System.Nullable<int> spl_CallSheetResults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTechnicianUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTechnicianUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRunAtFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nRunAtFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultOrdinal", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(300)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataOrigin", DbType="NVarChar(50)")] string cDataOrigin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCallSheetResultType", DbType="NVarChar(50)")] string cCallSheetResultType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRun", DbType="Int")] System.Nullable<int> lRun, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetResultUID)
		{
			// All 22 values must appear in exactly the declared order. With several adjacent
			// strings of the same type, a swap compiles cleanly and only shows up as data stored
			// in the wrong column.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nCallSheetResultOrdinal, cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, lRun, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetResultUID);
			// Worked count for index 21: the IDs and ordinal occupy 0 to 4, the five strings 5 to
			// 9, tStartTime 10, tEndTime 11, mNotes 12, lRun and the four flags 13 to 17, the add
			// IDs and nImportUID 18 to 20, so nCallSheetResultUID is 21.
			nCallSheetResultUID = ((System.Nullable<decimal>)(result.GetParameterValue(21)));
			// The out value is already written back before the return status is handed over.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns rows mapped onto CallSheetResult. includeInactive is forwarded as a nullable
		/// Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetResults_LIST")]
		public ISingleResult<CallSheetResult> spl_CallSheetResults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// With a single argument, this call cannot be misaligned.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The rows are read from the query results on enumeration and only once, so callers
			// must buffer them if they iterate twice.
			return ((ISingleResult<CallSheetResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Looks up CallSheetResult rows by one nullable key and returns them as a sequence, which
		/// may be empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetResults_RETRIEVE")]
		public ISingleResult<CallSheetResult> spl_CallSheetResults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultUID)
		{
			// The key goes in as Decimal(18,0). A null key is sent as SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID);
			// The cast to ISingleResult<CallSheetResult> matches the entity type in the method's
			// return type, which is what ExecuteMethodCall materialises.
			return ((ISingleResult<CallSheetResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Takes the same 21 data fields as the INSERT wrapper, but with the record key first and
		/// update-audit IDs in place of add-audit IDs. That gives 22 inputs and no ref parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetResults_UPDATE")]
		public System.Nullable<int> spl_CallSheetResults_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTechnicianUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTechnicianUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRunAtFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nRunAtFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultOrdinal", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(300)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataOrigin", DbType="NVarChar(50)")] string cDataOrigin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCallSheetResultType", DbType="NVarChar(50)")] string cCallSheetResultType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRun", DbType="Int")] System.Nullable<int> lRun, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The key leads this argument list, whereas in INSERT the key is last and by ref. Code
			// switching between the two wrappers cannot reuse the same argument order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nCallSheetUID, nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nCallSheetResultOrdinal, cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, lRun, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return status is available, since nothing is passed by ref.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Uses the FacilityFiles DELETE form: key, nUpdateUserUID, nUpdateFacilityUID, then retMsg
		/// as an in/out TinyInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityFiles_DELETE")]
		public System.Nullable<int> spl_FacilityFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg's incoming value is included so the procedure gets it as input.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads back the fourth parameter (index 3). The index would need to change if the
			// parameter list before retMsg changed.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the status after the output has been copied.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Ten inputs, then nFacilityFileUID by ref, the slot through which the procedure's output
		/// reaches the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityFiles_INSERT")]
		public System.Nullable<int> spl_FacilityFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nFacilityFileUID)
		{
			// The ref value is passed last, matching its declared position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityFileUID);
			// Index 10: nFacilityUID 0, nFileUID 1, the five flags 2 to 6, nAddFacilityUID 7,
			// nAddUserUID 8, nImportUID 9, nFacilityFileUID 10.
			nFacilityFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			// The caller gets the return status here and the output value through the ref
			// argument.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns FacilityFile rows. includeInactive is forwarded unchanged as a nullable Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityFiles_LIST")]
		public ISingleResult<FacilityFile> spl_FacilityFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Passes the single argument straight through.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Single-pass sequence: enumerate it once or copy it to a list.
			return ((ISingleResult<FacilityFile>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches FacilityFile rows for one nullable key. Zero rows produce an empty sequence
		/// rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityFiles_RETRIEVE")]
		public ISingleResult<FacilityFile> spl_FacilityFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityFileUID)
		{
			// The key is sent as Decimal(18,0), and null becomes SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID);
			// Materialised as FacilityFile per the return type, so the procedure's columns must
			// line up with that type's mapping.
			return ((ISingleResult<FacilityFile>)(result.ReturnValue));
		}

		/// <summary>
		/// Update form: the key first, then the same fields as INSERT with update-audit IDs, and no
		/// output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_FacilityFiles_UPDATE")]
		public System.Nullable<int> spl_FacilityFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The order here is facility before user for the audit IDs, the reverse of this
			// family's DELETE wrapper.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID, nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the procedure's status.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Same DELETE pattern, for nJobNumberFileUID: key, user ID, facility ID, then retMsg by
		/// ref.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumberFiles_DELETE")]
		public System.Nullable<int> spl_JobNumberFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in fourth place, so its current value is sent as input.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Zero-based index 3 targets retMsg. If it pointed at a decimal parameter, the
			// unboxing cast to byte? would throw.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Hands back the status after retMsg has been updated.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Ten inputs are followed by nJobNumberFileUID by ref, which receives the procedure's
		/// output value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumberFiles_INSERT")]
		public System.Nullable<int> spl_JobNumberFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberFileUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nJobNumberFileUID)
		{
			// The argument order repeats the declaration, with the ref value sent last as input.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nJobNumberUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nJobNumberFileUID);
			// Index 10 is the eleventh parameter, nJobNumberFileUID, counted as for the other
			// file-link INSERT wrappers.
			nJobNumberFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			// The return status goes back, and the output reaches the caller through the ref
			// argument.
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns JobNumberFile rows. includeInactive is forwarded as a nullable Int, and null
		/// becomes SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_JobNumberFiles_LIST")]
		public ISingleResult<JobNumberFile> spl_JobNumberFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Passes the single argument through with no reordering risk.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Like the other list results, this sequence can be enumerated only once.
			return ((ISingleResult<JobNumberFile>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
