/*
 * Maps a group of SQL Server stored procedures onto methods of a partial LINQ to SQL DataContext,
 * covering security groups, template items, UCIData rows and user preferences. Every method hands
 * its own arguments to ExecuteMethodCall together with its own MethodInfo, so the mapping
 * attributes decide which procedure runs and how each argument is typed. INSERT methods copy the
 * new key back through a ref output parameter, DELETE methods copy back a retMsg byte, UPDATE
 * methods return only the procedure's return code, and LIST and RETRIEVE return result sets
 * materialised as entity objects. The key type that INSERT writes back, a nullable decimal, is the
 * one RETRIEVE, UPDATE and DELETE take, and security groups have no DELETE wrapper here.
 */
namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	using System.Data.Common;
	using System.Xml.Serialization;
	using System.Data.Linq.Provider;
	
	
	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// FunctionAttribute supplies the database name of the procedure; renaming the C# method
		/// leaves the call unchanged, but editing this Name points the method at a different
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroups_INSERT")]
		public System.Nullable<int> spl_SecurityGroups_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroupName", DbType="NVarChar(50)")] string cGroupName
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSystemGroup", DbType="Int")] System.Nullable<int> lSystemGroup
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nSecurityGroupUID)
		{
			// GetCurrentMethod gives ExecuteMethodCall this method's signature, and from its
			// ParameterAttributes it builds one SQL parameter per argument, in the order passed
			// here. The argument list must therefore match the declared parameter list position
			// for position. Because nSecurityGroupUID is a ref parameter, it is sent as an
			// input/output parameter, and its incoming value goes to the procedure as well.
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupUID);
			// GetParameterValue uses a zero-based position in the argument list: cGroupName is 0
			// and nSecurityGroupUID, the tenth argument, is 9. Adding or removing a parameter
			// before it without changing this index would read the wrong value back into the
			// caller's variable.
			nSecurityGroupUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			// The procedure's integer return code comes back as the method result; a null
			// ReturnValue turns into a null int? rather than throwing.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is sent as an Int, and how the procedure reads the value is decided on
		/// the server; passing null sends SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroups_LIST")]
		public ISingleResult<SecurityGroup> spl_SecurityGroups_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The call runs the procedure straight away, but the returned rows are read only as
			// the caller enumerates them.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// ISingleResult can be enumerated only once, so callers that need the rows more than
			// once should copy them, for example with ToList, before iterating again.
			return ((ISingleResult<SecurityGroup>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key is declared as Decimal(18,0), so keys are whole numbers of up to 18 digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroups_RETRIEVE")]
		public ISingleResult<SecurityGroup> spl_SecurityGroups_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSecurityGroupUID)
		{
			// A key with no matching row yields an empty result rather than an exception at this
			// point.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID);
			// Each row is materialised as a SecurityGroup through that class's column mappings, so
			// columns returned by the procedure must line up with those mappings.
			return ((ISingleResult<SecurityGroup>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key comes first here, unlike INSERT, where it comes last as an output parameter.
		/// Both argument lists have to stay in the same order as the procedure's parameter list.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_SecurityGroups_UPDATE")]
		public System.Nullable<int> spl_SecurityGroups_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nSecurityGroupUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroupName", DbType="NVarChar(50)")] string cGroupName
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSystemGroup", DbType="Int")] System.Nullable<int> lSystemGroup
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Every argument is input only. The UPDATE procedure cannot report a changed key or
			// message back through these parameters, only through the return code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The return code is the only result; how it signals success or failure is decided by
			// the procedure.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// DELETE takes the key plus the update user and facility keys, and reports back through
		/// retMsg, a TinyInt, so its value always fits in 0 to 255 when it is not null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TemplateItems_DELETE")]
		public System.Nullable<int> spl_TemplateItems_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is a ref argument, so it is sent as input/output: whatever the caller stored
			// in it goes to the procedure before being overwritten.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTemplateItemUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth argument, so its zero-based index is 3 (nTemplateItemUID 0,
			// nUpdateUserUID 1, nUpdateFacilityUID 2).
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The caller gets two results from one call: the message byte through retMsg and the
			// return code as the method value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Numeric-looking fields such as cMinimum, cMaximum and cNominal are passed as
		/// NVarChar(50) strings, and cMeasurementType allows only 10 characters, so any parsing or
		/// range checking is left to the caller or the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TemplateItems_INSERT")]
		public System.Nullable<int> spl_TemplateItems_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingName", DbType="NVarChar(50)")] string cReadingName
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStepNumber", DbType="NVarChar(50)")] string cStepNumber
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimum", DbType="NVarChar(50)")] string cMinimum
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximum", DbType="NVarChar(50)")] string cMaximum
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNominal", DbType="NVarChar(50)")] string cNominal
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemNote", DbType="NVarChar(100)")] string cItemNote
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMeasurementType", DbType="NVarChar(10)")] string cMeasurementType
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTemplateItemUID)
		{
			// The 18 arguments must follow the declared parameter order exactly, because
			// ExecuteMethodCall pairs values with parameters by position and not by name.
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cItemNote, cMeasurementType, nOrder, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTemplateItemUID);
			// Index 17 is the last of the 18 arguments: nFileUID is 0, cItemNote 6, nOrder 8,
			// nImportUID 16 and nTemplateItemUID 17. The caller's variable receives the key the
			// procedure assigned.
			nTemplateItemUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			// The key comes back through the ref parameter, so the return code and the new key
			// have to be read separately by the caller.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the other LIST wrappers; only the procedure name and the row type
		/// TemplateItem differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TemplateItems_LIST")]
		public ISingleResult<TemplateItem> spl_TemplateItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The includeInactive value goes straight through; no filtering happens in this
			// method.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows are read lazily from the open command, so the context must not be disposed
			// before the caller finishes enumerating.
			return ((ISingleResult<TemplateItem>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up template items by key; a null key is sent as SQL NULL, and the procedure
		/// decides what that matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TemplateItems_RETRIEVE")]
		public ISingleResult<TemplateItem> spl_TemplateItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID)
		{
			// Only one argument is mapped, so the procedure has to declare exactly one parameter
			// that matches this attribute.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTemplateItemUID);
			// The result is a sequence even though one key is given, so callers typically take the
			// first row or check for none.
			return ((ISingleResult<TemplateItem>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The UPDATE parameter list is the INSERT list with the key moved to the front and the add
		/// user and facility replaced by update user and facility.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_TemplateItems_UPDATE")]
		public System.Nullable<int> spl_TemplateItems_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTemplateItemUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingName", DbType="NVarChar(50)")] string cReadingName
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStepNumber", DbType="NVarChar(50)")] string cStepNumber
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimum", DbType="NVarChar(50)")] string cMinimum
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximum", DbType="NVarChar(50)")] string cMaximum
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNominal", DbType="NVarChar(50)")] string cNominal
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemNote", DbType="NVarChar(100)")] string cItemNote
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMeasurementType", DbType="NVarChar(10)")] string cMeasurementType
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Eighteen input-only arguments are passed in declared order. Swapping two same-typed
			// arguments, such as cMinimum and cMaximum, would compile but store values in the
			// wrong columns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTemplateItemUID, nFileUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cItemNote, cMeasurementType, nOrder, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The return code is cast to int?, and nothing else from the call is read back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mirrors the other DELETE wrappers: the key, the update user and facility, and the retMsg
		/// output byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UCIData_DELETE")]
		public System.Nullable<int> spl_UCIData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUCIDataUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The argument order matches the declared parameters; retMsg, as a ref, is sent as
			// input/output.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again selects retMsg, the fourth of the four arguments.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// A null return code becomes null here; callers comparing it with a number need to
			// handle that case.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// cModel and cValue allow up to 150 characters, while cField and cProperty allow 50, so
		/// the four strings do not share one limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UCIData_INSERT")]
		public System.Nullable<int> spl_UCIData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(150)")] string cModel
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(50)")] string cField
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(150)")] string cValue
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nUCIDataUID)
		{
			// Twelve arguments in declared order; the last, nUCIDataUID, is input/output because
			// it is a ref parameter.
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModel, cField, cProperty, cValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUCIDataUID);
			// Index 11 is the twelfth argument: cModel 0, cValue 3, lAdded 7, nImportUID 10,
			// nUCIDataUID 11. It copies the key the procedure produced into the caller's variable.
			nUCIDataUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			// The return code and the output key are independent; a caller may need to check both.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The rows map to UCIData, and includeInactive is passed through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UCIData_LIST")]
		public ISingleResult<UCIData> spl_UCIData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Executes at once; the reader stays open until the rows are consumed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Enumerating the ISingleResult a second time throws, so copy the rows first if they
			// are needed twice.
			return ((ISingleResult<UCIData>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Single-key lookup for UCIData; the key has scale 0, so it carries no fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UCIData_RETRIEVE")]
		public ISingleResult<UCIData> spl_UCIData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUCIDataUID)
		{
			// ExecuteMethodCall maps nUCIDataUID through its ParameterAttribute, using the name in
			// the attribute, not the C# identifier.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID);
			// An unknown key gives an empty sequence, not null.
			return ((ISingleResult<UCIData>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Key first, then the same fields INSERT takes, with update user and facility in place of
		/// the add ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UCIData_UPDATE")]
		public System.Nullable<int> spl_UCIData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUCIDataUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(150)")] string cModel
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(50)")] string cField
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(150)")] string cValue
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// All twelve arguments are inputs, passed in declared order; no output parameter is
			// read back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, cModel, cField, cProperty, cValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's return code is the whole result of the update.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Removes a user preference by key and returns a message byte through retMsg along with
		/// the return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UserPreferences_DELETE")]
		public System.Nullable<int> spl_UserPreferences_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserPreferenceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserPreferenceUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg goes in as input/output, so any value the caller set is visible to the
			// procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Position 3 is retMsg, after nUserPreferenceUID, nUpdateUserUID and
			// nUpdateFacilityUID.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The method result is the return code; retMsg has already been written back to the
			// caller's variable when this line runs.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// A preference row carries three strings of 50 characters (cForm, cControl, cProperty), a
		/// 150-character cValue, a 50-character cValue2, two Int values and a 50-character
		/// cContext, plus nOrder and the shared flag and audit columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UserPreferences_INSERT")]
		public System.Nullable<int> spl_UserPreferences_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nContextElementUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cForm", DbType="NVarChar(50)")] string cForm
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(50)")] string cControl
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(150)")] string cValue
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue2", DbType="NVarChar(50)")] string cValue2
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValue1", DbType="Int")] System.Nullable<int> nValue1
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValue2", DbType="Int")] System.Nullable<int> nValue2
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserPreferenceUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nUserPreferenceUID)
		{
			// Nineteen arguments in declared order; the key is last and is input/output because it
			// is a ref parameter.
			System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUserPreferenceUID);
			// Index 18 is the nineteenth argument: nUserUID 0, cForm 2, nValue1 7, cContext 9,
			// nImportUID 17, nUserPreferenceUID 18. It returns the newly assigned key to the
			// caller.
			nUserPreferenceUID = ((System.Nullable<decimal>)(result.GetParameterValue(18)));
			// As with the other INSERTs, the new key and the return code arrive by separate
			// routes.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same pattern as the other LIST wrappers, with UserPreference as the row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UserPreferences_LIST")]
		public ISingleResult<UserPreference> spl_UserPreferences_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is forwarded unchanged, and the procedure decides what it filters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Single-pass result: read it once, or buffer it before iterating again.
			return ((ISingleResult<UserPreference>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up a preference by its own key, not by nUserUID; callers wanting all of a user's
		/// preferences would filter elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UserPreferences_RETRIEVE")]
		public ISingleResult<UserPreference> spl_UserPreferences_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserPreferenceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserPreferenceUID)
		{
			// One argument is mapped by its ParameterAttribute name, nUserPreferenceUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID);
			// The rows are materialised as UserPreference objects, and the sequence is empty when
			// no row matches.
			return ((ISingleResult<UserPreference>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The UPDATE list is the INSERT list with nUserPreferenceUID moved to the front and the
		/// update user and facility in place of the add ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_UserPreferences_UPDATE")]
		public System.Nullable<int> spl_UserPreferences_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserPreferenceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserPreferenceUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nContextElementUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cForm", DbType="NVarChar(50)")] string cForm
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(50)")] string cControl
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(150)")] string cValue
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue2", DbType="NVarChar(50)")] string cValue2
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValue1", DbType="Int")] System.Nullable<int> nValue1
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValue2", DbType="Int")] System.Nullable<int> nValue2
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID
							, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// Nineteen input-only arguments in declared order. Same-typed neighbours such as
			// nValue1 and nValue2, or cValue and cValue2, would compile if swapped but write the
			// wrong columns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID, nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's return code is returned as int?, and it is null when the call yields
			// no return value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
