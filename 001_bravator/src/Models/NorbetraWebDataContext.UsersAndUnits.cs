/*
 * Exposes one mapped table and a set of stored-procedure wrappers for types, units, users and
 * calendar entries on the shared data context. Each wrapper hands its own reflected method and its
 * arguments to ExecuteMethodCall, which builds the database command from the Function and
 * Parameter attributes on that method. Inserts and deletes read back a ref parameter by its
 * zero-based position after the call. Updates and inserts return the procedure's integer return
 * value. LIST and RETRIEVE return the rows mapped to Unit, User or Calendar.
 */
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
		/// Queryable handle on the Calendar entity table; LINQ queries written against it are
		/// turned into SQL and run when enumerated, in contrast to the spl_Calendar_* wrappers
		/// below, which call fixed stored procedures.
		/// </summary>
		public System.Data.Linq.Table<Calendar> Calendar
		{
			get
			{
				// GetTable is called on every access rather than cached in a field, so the context
				// is asked for the table each time the property is read.
				return this.GetTable<Calendar>();
			}
		}
		
		/// <summary>
		/// Runs spl_Types_UPDATE with all 29 arguments and returns its return code; unlike the
		/// DELETE wrappers, the audit pair is ordered facility first (nUpdateFacilityUID,
		/// nUpdateUserUID), so callers must not swap them by analogy with spl_Types_DELETE.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_UPDATE")]
		public System.Nullable<int> spl_Types_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImageUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImageUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManufacturerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReplacementCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nReplacementCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModelNumber", DbType="NVarChar(50)")] string cModelNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cClass", DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeightUOM", DbType="NVarChar(50)")] string cWeightUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDimension", DbType="NVarChar(50)")] string cDimension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cArea", DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mAccuracy", DbType="NVarChar(MAX)")] string mAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mUncertaintyNotes", DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mReceivingNotes", DbType="NVarChar(MAX)")] string mReceivingNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// The argument list must follow the declared parameter order exactly, because
			// ExecuteMethodCall pairs each value with the ParameterAttribute at the same position;
			// inserting, removing or reordering a parameter in the signature without doing the
			// same here misbinds every later value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue holds the procedure's integer return value; it is cast to int? so a
			// missing value surfaces as null rather than throwing.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a type via spl_Types_DELETE, taking the record id, then the acting user and
		/// facility in that order, and hands a status byte back through retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Types_DELETE")]
		public System.Nullable<int> spl_Types_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is both sent and received: its current value goes into the argument list, and
			// because the parameter is declared ref the procedure can write a new value into it.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's zero-based position among the four parameters (nTypeUID 0,
			// nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3); if the signature changes, this
			// index must change with it.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The procedure's own return code is returned separately from retMsg, so callers have
			// two results to inspect.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a unit via spl_Units_DELETE with the same shape as the other DELETE wrappers:
		/// record id, updating user, updating facility, then a ref status byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Units_DELETE")]
		public System.Nullable<int> spl_Units_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// nUnitUID is the only value that picks the row; the user and facility ids travel
			// alongside it in the order the attributes declare.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads the status byte back from position 3, the last of the four parameters,
			// overwriting whatever the caller passed in.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a unit via spl_Units_INSERT and returns the new row's id through the trailing
		/// ref nUnitUID; cPrefix is declared NChar(1), nConversionFactor Decimal(25,6) and nScale
		/// Decimal(18,6), so values are sent with those database types.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Units_INSERT")]
		public System.Nullable<int> spl_Units_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitType", DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUnitSymbol", DbType="NVarChar(50)")] string cUnitSymbol, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cBaseUnit", DbType="NVarChar(50)")] string cBaseUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPrefix", DbType="NChar(1)")] string cPrefix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAtTemperature", DbType="NVarChar(50)")] string cAtTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceImpedence", DbType="NVarChar(50)")] string cReferenceImpedence, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCode", DbType="Int")] System.Nullable<int> nCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConversionFactor", DbType="Decimal(25,6)")] System.Nullable<decimal> nConversionFactor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Decimal(18,6)")] System.Nullable<decimal> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nUnitUID)
		{
			// nUnitUID is passed last to match its position as the final declared parameter; its
			// incoming value is sent but the useful result is the one read back afterwards.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitType, cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature, cReferenceImpedence, nCode, nConversionFactor, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUnitUID);
			// Counting the seventeen parameters from zero, nUnitType is 0 and nUnitUID is 16, so
			// GetParameterValue(16) fetches the id the procedure produced; adding a parameter
			// before it shifts this index.
			nUnitUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs spl_Units_LIST and maps each returned row to a Unit; includeInactive is passed
		/// straight through as an Int for the procedure to interpret.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Units_LIST")]
		public ISingleResult<Unit> spl_Units_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only one argument is sent, so the ParameterAttribute on includeInactive alone
			// defines the command's parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The result is an ISingleResult, which can be enumerated only once; callers that need
			// the rows more than once should copy them into a list first.
			return ((ISingleResult<Unit>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches the unit rows matching one nUnitUID through spl_Units_RETRIEVE; the result is a
		/// sequence, so an id with no match yields an empty sequence rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Units_RETRIEVE")]
		public ISingleResult<Unit> spl_Units_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitUID)
		{
			// The id is sent as Decimal(18,0), matching the decimal? type used for every UID in
			// these wrappers.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID);
			return ((ISingleResult<Unit>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a unit through spl_Units_UPDATE; the row id comes first here, whereas the INSERT
		/// wrapper takes it last as a ref, and the audit ids are nUpdateFacilityUID then
		/// nUpdateUserUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Units_UPDATE")]
		public System.Nullable<int> spl_Units_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUnitType", DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUnitSymbol", DbType="NVarChar(50)")] string cUnitSymbol, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cBaseUnit", DbType="NVarChar(50)")] string cBaseUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPrefix", DbType="NChar(1)")] string cPrefix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAtTemperature", DbType="NVarChar(50)")] string cAtTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceImpedence", DbType="NVarChar(50)")] string cReferenceImpedence, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCode", DbType="Int")] System.Nullable<int> nCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConversionFactor", DbType="Decimal(25,6)")] System.Nullable<decimal> nConversionFactor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Decimal(18,6)")] System.Nullable<decimal> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Seventeen values are passed in declared order with no ref parameters, so nothing is
			// read back except the return code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID, nUnitType, cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature, cReferenceImpedence, nCode, nConversionFactor, nScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a user via spl_Users_DELETE with the same record id, user, facility, retMsg
		/// layout as the other DELETE wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Users_DELETE")]
		public System.Nullable<int> spl_Users_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The acting user id follows the target user id; both are decimal? and easy to swap,
			// since nUserUID and nUpdateUserUID share a type.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Position 3 is retMsg, the last of four parameters, so the byte the procedure sets is
			// copied back into the caller's variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a user through spl_Users_INSERT with 22 input values plus a trailing ref
		/// nUserUID that receives the new id; tLastLogin is sent as a DateTime and may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Users_INSERT")]
		public System.Nullable<int> spl_Users_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManagerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFirstName", DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastName", DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInitials", DbType="NVarChar(50)")] string cInitials, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail1", DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail2", DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUsername", DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPassword", DbType="NVarChar(100)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmployeeNumber", DbType="NVarChar(50)")] string cEmployeeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTechStampNumber", DbType="NVarChar(50)")] string cTechStampNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPayGrade", DbType="NVarChar(50)")] string cPayGrade, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInspectionRate", DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nUserUID)
		{
			// Argument order mirrors the signature one-to-one, from nManagerUID through
			// nImportUID, ending with nUserUID; ExecuteMethodCall matches values to parameters by
			// position, not by name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUserUID);
			// Twenty-three parameters counted from zero put nUserUID at index 22, which is why
			// this index differs from the 16 used for units and the 12 used for calendar entries.
			nUserUID = ((System.Nullable<decimal>)(result.GetParameterValue(22)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs spl_Users_LIST and maps rows to User, passing includeInactive unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Users_LIST")]
		public ISingleResult<User> spl_Users_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// As with the other LIST wrappers, the single Int argument is the whole parameter set
			// for the command.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<User>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches the user rows for one nUserUID through spl_Users_RETRIEVE; no match gives an
		/// empty sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Users_RETRIEVE")]
		public ISingleResult<User> spl_Users_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID)
		{
			// The returned rows are read from the procedure's result set, not tracked through a
			// GetTable query, so they follow whatever columns the procedure selects.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<User>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a user through spl_Users_UPDATE; its parameters match the INSERT wrapper except
		/// that nUserUID moves to the front as a plain input and the audit pair becomes
		/// nUpdateFacilityUID then nUpdateUserUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Users_UPDATE")]
		public System.Nullable<int> spl_Users_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManagerUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFirstName", DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastName", DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInitials", DbType="NVarChar(50)")] string cInitials, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail1", DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail2", DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUsername", DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPassword", DbType="NVarChar(100)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmployeeNumber", DbType="NVarChar(50)")] string cEmployeeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTechStampNumber", DbType="NVarChar(50)")] string cTechStampNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPayGrade", DbType="NVarChar(50)")] string cPayGrade, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInspectionRate", DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Twenty-three values go in, none come back by ref, and the caller receives only the
			// return code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a calendar entry via spl_Calendar_DELETE, taking its id, then user and facility,
		/// and returning the status byte through retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Calendar_DELETE")]
		public System.Nullable<int> spl_Calendar_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Follows the same four-argument order as the other DELETE wrappers, so a shared
			// calling helper could treat all four alike.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg again sits at index 3, the fourth and final parameter.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a calendar entry through spl_Calendar_INSERT; cTaskSubject is NVarChar(1000) and
		/// mNotes NVarChar(MAX), and the new id comes back through the ref nCalendarUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Calendar_INSERT")]
		public System.Nullable<int> spl_Calendar_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaskComplete", DbType="Int")] System.Nullable<int> lTaskComplete, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonWorkday", DbType="Int")] System.Nullable<int> lNonWorkday, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tTaskDueDate", DbType="DateTime")] System.Nullable<System.DateTime> tTaskDueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaskSubject", DbType="NVarChar(1000)")] string cTaskSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCalendarUID)
		{
			// Thirteen values are passed in declared order, with nCalendarUID last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCalendarUID);
			// nCalendarUID is the thirteenth parameter, so its zero-based index is 12.
			nCalendarUID = ((System.Nullable<decimal>)(result.GetParameterValue(12)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists calendar entries through spl_Calendar_LIST; unlike querying the Calendar property,
		/// the filtering is whatever the procedure does with includeInactive.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Calendar_LIST")]
		public ISingleResult<Calendar> spl_Calendar_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is passed as given; a null value is sent as null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Calendar>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches calendar rows for one nCalendarUID through spl_Calendar_RETRIEVE, yielding an
		/// empty sequence when nothing matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Calendar_RETRIEVE")]
		public ISingleResult<Calendar> spl_Calendar_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCalendarUID)
		{
			// The single-use ISingleResult is returned directly, so the caller's enumeration is
			// what reads the rows.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID);
			return ((ISingleResult<Calendar>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
