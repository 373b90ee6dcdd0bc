/*
 * Wraps SQL Server stored procedures for estimates and licenses as typed methods on a LINQ to SQL
 * DataContext. Each method passes its own reflection metadata and its arguments to
 * ExecuteMethodCall. LINQ to SQL reads the FunctionAttribute for the procedure name and each
 * ParameterAttribute for the database type. Any output parameter is then copied back into its ref
 * argument by zero-based position. The procedure's integer return code or a typed result set is
 * returned. Because the attributes drive the call, the argument list passed inside each method
 * must stay in the same order as the method's declared parameters.
 */
namespace bravator.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext {
		
		/// <summary>
		/// The Name here is the exact procedure that runs; renaming the C# method does not change
		/// which procedure is called.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Estimates_INSERT")]
		public System.Nullable<int> spl_Estimates_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimatorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLabAcceptedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEstimateNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAcceptedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEstimateStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nCustomerDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nEstDeliveryDays, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLabAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEstimateDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLabAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mLabNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mCustomerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nEstimateUID) {
			// GetCurrentMethod hands LINQ to SQL this method's attributes, so the parameter
			// DbTypes come from the signature above. The arguments must follow the declared
			// parameter order, because values are matched to parameters by position. nEstimateUID
			// is passed in as well as read back, because it is a ref parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nEstimateUID);
			// Index 30 is nEstimateUID's zero-based position: it is the 31st parameter, after the
			// 30 input values from nFacilityUID to nImportUID. Adding or removing any earlier
			// parameter shifts this index, and it must be changed to match, or a different
			// parameter's value is read and the cast may fail.
			nEstimateUID = ((System.Nullable<decimal>)(result.GetParameterValue(30)));
			// Returns the procedure's integer return code. The new key comes back only through the
			// ref argument, not through this value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows from this procedure are materialized as Estimate objects, so the result columns
		/// must map onto Estimate's mapped members.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Estimates_LIST")]
		public ISingleResult<Estimate> spl_Estimates_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive) {
			// includeInactive is sent as an Int rather than a bool, so callers pass a number such
			// as 0 or 1.
			IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// An ISingleResult from LINQ to SQL streams rows from the open reader and can be
			// enumerated only once. Callers that need the rows twice should copy them into a list
			// first.
			return ((ISingleResult<Estimate>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same field set as spl_Estimates_INSERT, but with nEstimateUID first as the key
		/// to update. It also takes update-audit identifiers in place of the add-audit ones, and it
		/// has no output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Estimates_UPDATE")]
		public System.Nullable<int> spl_Estimates_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimatorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLabAcceptedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEstimateNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAcceptedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEstimateStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,4)")] System.Nullable<decimal> nCustomerDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nEstDeliveryDays, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lLabAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEstimateDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLabAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mLabNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mCustomerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID) {
			// The argument order mirrors the declared parameters, with nEstimateUID at position 0.
			// Inserting a parameter in the signature without adding it here in the same spot sends
			// values to the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// No output values are read back, so the integer return code is the only result the
			// caller gets.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Note that this procedure takes nUpdateUserUID before nUpdateFacilityUID. That is the
		/// reverse of spl_Licenses_UPDATE, which takes facility then user. Callers must pass the
		/// two in this order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Licenses_DELETE")]
		public System.Nullable<int> spl_Licenses_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLicenseUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			// retMsg is passed as an input too, since it is declared ref, and is sent as TinyInt
			// per its ParameterAttribute.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's position after nLicenseUID (0), nUpdateUserUID (1) and
			// nUpdateFacilityUID (2). The cast to byte? matches the TinyInt DbType, so changing
			// that DbType also requires changing this cast.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code and retMsg are two separate outputs. The method gives back the
			// return code, and retMsg reaches the caller through its ref argument.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// iLicenseData is a System.Data.Linq.Binary sent as VarBinary(MAX). The l-prefixed flags
		/// are sent as Int values, not booleans.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Licenses_UPDATE")]
		public System.Nullable<int> spl_Licenses_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLicenseUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cApplication, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iLicenseData, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID) {
			// The values are forwarded in declaration order, because the procedure parameters are
			// bound by position from this method's signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUID, cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// This overload has no output parameter, so only the procedure's integer return code
			// comes back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// nLicenseUID is declared last and as ref, so the procedure can report the key of the new
		/// license row through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Licenses_INSERT")]
		public System.Nullable<int> spl_Licenses_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string cApplication, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iLicenseData, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> nLicenseUID) {
			// nLicenseUID is included as the final argument so the ref parameter is bound as an
			// input/output value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLicenseUID);
			// Index 10 counts the ten inputs before nLicenseUID, from cApplication at 0 to
			// nImportUID at 9. Reordering or adding parameters ahead of it requires changing this
			// index to match.
			nLicenseUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			// The caller gets the new key from the ref argument written on the line above, and the
			// procedure's return code from here.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same pattern as spl_Estimates_LIST, but the rows are materialized as License objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Licenses_LIST")]
		public ISingleResult<License> spl_Licenses_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive) {
			// includeInactive is forwarded as an Int, so the procedure decides how nonzero and
			// null values are treated.
			IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// The License rows are read lazily and can be enumerated only once, like the estimate
			// list.
			return ((ISingleResult<License>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up by nLicenseUID but still returns an ISingleResult&lt;License&gt;. The caller
		/// takes the row from the sequence, for example with FirstOrDefault, and gets an empty
		/// sequence when nothing matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Licenses_RETRIEVE")]
		public ISingleResult<License> spl_Licenses_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nLicenseUID) {
			// The single key is passed as Decimal(18,0), matching the key type used by the insert,
			// update and delete wrappers.
			IExecuteResult result = this.ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nLicenseUID);
			// The cast works because LINQ to SQL builds the result from the ISingleResult<License>
			// return type declared on this method.
			return ((ISingleResult<License>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
