/*
 * Wraps SQL Server stored procedures for calendar tasks, invoices, call-sheet attributes and
 * formats as typed methods on the LINQ to SQL DataContext, which this partial class extends. Each
 * method carries a FunctionAttribute naming the procedure and a ParameterAttribute naming and
 * typing each argument. ExecuteMethodCall reads those attributes from the running method's
 * MethodInfo, builds and runs the command on the context's connection, and returns an
 * IExecuteResult. Scalar procedures hand back their integer return status. List and retrieve
 * procedures hand back rows mapped onto Invoice, CallSheetAttribute or Format. Ref parameters are
 * output parameters, copied back from the result after the call.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;
using System.Reflection;

namespace bravator.Models
{
	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Updates one calendar row keyed by nCalendarUID. The l-prefixed flags travel as Int and
		/// the n-prefixed keys as Decimal(18,0), so a key such as 1042 is sent as a whole-number
		/// decimal with no fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Calendar_UPDATE")]
		public int? spl_Calendar_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="Decimal(18,0)")] decimal? nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaskComplete", DbType="Int")] int? lTaskComplete, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonWorkday", DbType="Int")] int? lNonWorkday, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tTaskDueDate", DbType="DateTime")] System.DateTime? tTaskDueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaskSubject", DbType="NVarChar(1000)")] string cTaskSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			// GetCurrentMethod must be called inside this method, not in a helper, because
			// ExecuteMethodCall reads the FunctionAttribute and ParameterAttributes from that
			// MethodInfo. Arguments are matched to procedure parameters by position, so they must
			// stay in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID, lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue carries the procedure's integer return status, cast here to the declared
			// int? result.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts an invoice and returns the key the procedure assigns through the final ref
		/// parameter. Money fields are Decimal(12,2) with two places, the tax rate is Decimal(12,3)
		/// with three places (for example 7.125), and both VAT fields are Decimal(10,3).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Invoices_INSERT")]
		public int? spl_Invoices_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] decimal? nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipToUID", DbType="Decimal(18,0)")] decimal? nShipToUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] decimal? nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="Decimal(18,0)")] decimal? nShipmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInvoiceNo", DbType="NVarChar(50)")] string cInvoiceNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountType", DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFOB", DbType="NVarChar(100)")] string cFOB, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] decimal? nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] decimal? nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxAmount", DbType="Decimal(18,3)")] decimal? nTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceAmount", DbType="Decimal(12,2)")] decimal? nInvoiceAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscountAmount", DbType="Decimal(12,2)")] decimal? nDiscountAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPaidAmount", DbType="Decimal(12,2)")] decimal? nPaidAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nBalance", DbType="Decimal(12,2)")] decimal? nBalance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShippingCost", DbType="Decimal(12,2)")] decimal? nShippingCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHandlingCost", DbType="Decimal(12,2)")] decimal? nHandlingCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nVATRate", DbType="Decimal(10,3)")] decimal? nVATRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nVATAmount", DbType="Decimal(10,3)")] decimal? nVATAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInvoiceDate", DbType="DateTime")] System.DateTime? tInvoiceDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lBilled", DbType="Int")] int? lBilled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lClosed", DbType="Int")] int? lClosed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] ref decimal? nInvoiceUID)
		{
			// The current value of nInvoiceUID is passed as the starting value of the output
			// parameter, as the 32nd and last argument.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nShipToUID, nJobNumberUID, nWorkingFacilityUID, nShipmentUID, cInvoiceNo, cStatus, cAccountType, cFOB, nDiscount, nTaxRate, nTaxAmount, nInvoiceAmount, nDiscountAmount, nPaidAmount, nBalance, nShippingCost, nHandlingCost, nVATRate, nVATAmount, tInvoiceDate, lBilled, lClosed, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceUID);
			// GetParameterValue takes a zero-based index into the method's parameters:
			// nFacilityUID is 0 and nInvoiceUID, the 32nd, is 31. Adding or removing a parameter
			// before it shifts this index, and a stale number would read another argument's value.
			nInvoiceUID = ((decimal?)(result.GetParameterValue(31)));
			// The caller receives the return status here and the new invoice key through the ref
			// argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns invoices as a row set. includeInactive is passed straight through as an Int, so
		/// the procedure decides which extra rows it adds.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Invoices_LIST")]
		public ISingleResult<Invoice> spl_Invoices_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast yields an ISingleResult<Invoice> whose rows are mapped onto Invoice. LINQ
			// to SQL allows such a result to be enumerated only once, so a caller that needs it
			// twice should copy it into a list first.
			return ((ISingleResult<Invoice>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches by nInvoiceUID but still returns a sequence. A caller expecting one invoice must
		/// take the first row and handle the case where none comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Invoices_RETRIEVE")]
		public ISingleResult<Invoice> spl_Invoices_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] decimal? nInvoiceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID);
			return ((ISingleResult<Invoice>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same invoice fields as the insert, but leads with nInvoiceUID as the key. It
		/// ends with nUpdateFacilityUID and nUpdateUserUID in place of the add pair, and has no
		/// output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Invoices_UPDATE")]
		public int? spl_Invoices_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] decimal? nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="Decimal(18,0)")] decimal? nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipToUID", DbType="Decimal(18,0)")] decimal? nShipToUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] decimal? nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="Decimal(18,0)")] decimal? nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="Decimal(18,0)")] decimal? nShipmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInvoiceNo", DbType="NVarChar(50)")] string cInvoiceNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountType", DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFOB", DbType="NVarChar(100)")] string cFOB, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] decimal? nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] decimal? nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxAmount", DbType="Decimal(18,3)")] decimal? nTaxAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceAmount", DbType="Decimal(12,2)")] decimal? nInvoiceAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscountAmount", DbType="Decimal(12,2)")] decimal? nDiscountAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPaidAmount", DbType="Decimal(12,2)")] decimal? nPaidAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nBalance", DbType="Decimal(12,2)")] decimal? nBalance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShippingCost", DbType="Decimal(12,2)")] decimal? nShippingCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHandlingCost", DbType="Decimal(12,2)")] decimal? nHandlingCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nVATRate", DbType="Decimal(10,3)")] decimal? nVATRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nVATAmount", DbType="Decimal(10,3)")] decimal? nVATAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInvoiceDate", DbType="DateTime")] System.DateTime? tInvoiceDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lBilled", DbType="Int")] int? lBilled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lClosed", DbType="Int")] int? lClosed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			// The argument list mirrors the signature exactly: 32 values, starting with the key.
			// Swapping two decimal? arguments would still compile yet send the values to the wrong
			// procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID, nFacilityUID, nShipToUID, nJobNumberUID, nWorkingFacilityUID, nShipmentUID, cInvoiceNo, cStatus, cAccountType, cFOB, nDiscount, nTaxRate, nTaxAmount, nInvoiceAmount, nDiscountAmount, nPaidAmount, nBalance, nShippingCost, nHandlingCost, nVATRate, nVATAmount, tInvoiceDate, lBilled, lClosed, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// There is no output to copy back, so the return status is the only result.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes an invoice. retMsg is a TinyInt output returned as a nullable byte, alongside
		/// the integer return status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Invoices_DELETE")]
		public int? spl_Invoices_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] decimal? nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			// retMsg goes in as the fourth argument, so its incoming value becomes the output
			// parameter's starting value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg, after the key and the two update identifiers. Inserting a
			// parameter ahead of it means this index must change as well.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the invoice delete: the key, the updating user and facility, then a
		/// TinyInt output at position 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_DELETE")]
		public int? spl_CallSheetAttributes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="Decimal(18,0)")] decimal? nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			// Argument order here must match the signature, because the procedure's parameters are
			// bound by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a call-sheet attribute. File content travels as System.Data.Linq.Binary mapped
		/// to VarBinary(MAX), while type, name and path are each declared NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_INSERT")]
		public int? spl_CallSheetAttributes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] decimal? nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(50)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFilePath", DbType="NVarChar(50)")] string cFilePath, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="Decimal(18,0)")] ref decimal? nCallSheetAttributeUID)
		{
			// nCallSheetAttributeUID is passed last, matching its place as the output parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, cFileType, cFileName, cFilePath, iFile, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetAttributeUID);
			// Thirteen parameters, so the output key sits at zero-based index 12; for comparison,
			// nFileUID is 0 and iFile is 4.
			nCallSheetAttributeUID = ((decimal?)(result.GetParameterValue(12)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Row set mapped onto CallSheetAttribute, with includeInactive handed to the procedure
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_LIST")]
		public ISingleResult<CallSheetAttribute> spl_CallSheetAttributes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetAttribute>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs the processing procedure for one call sheet, with the adding facility and user. The
		/// ParameterAttribute names the SQL parameter RetMsg with a capital R, while the C#
		/// parameter is retMsg; the attribute name is what reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_Process")]
		public int? spl_CallSheetAttributes_Process([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] decimal? nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nAddFacilityUID, nAddUserUID, retMsg);
			// The output byte is read from index 3, the fourth parameter, after nCallSheetUID,
			// nAddFacilityUID and nAddUserUID.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves by key but still returns a sequence of CallSheetAttribute rows rather than a
		/// single object.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_RETRIEVE")]
		public ISingleResult<CallSheetAttribute> spl_CallSheetAttributes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="Decimal(18,0)")] decimal? nCallSheetAttributeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID);
			return ((ISingleResult<CallSheetAttribute>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mirrors the insert, with the key moved to the front and the update user and facility
		/// pair in place of the add pair. There is no output parameter, so nothing is copied back
		/// after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetAttributes_UPDATE")]
		public int? spl_CallSheetAttributes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="Decimal(18,0)")] decimal? nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="Decimal(18,0)")] decimal? nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(50)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFilePath", DbType="NVarChar(50)")] string cFilePath, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID)
		{
			// iFile is sent as a Binary. With VarBinary(MAX) there is no declared length limit on
			// the file content, unlike the three NVarChar(50) text fields.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID, nFileUID, cFileType, cFileName, cFilePath, iFile, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Format delete follows the same pattern of key, user, facility and retMsg, with the
		/// output at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Formats_DELETE")]
		public int? spl_Formats_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="Decimal(18,0)")] decimal? nFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref byte? retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reading the output before the call, or from a different index, would leave retMsg
			// holding the caller's original value or another argument.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a format. cFormatUI is NVarChar(50), nScale is an Int, and the new key comes
		/// back through nFormatUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Formats_INSERT")]
		public int? spl_Formats_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormatUI", DbType="NVarChar(50)")] string cFormatUI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Int")] int? nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="Decimal(18,0)")] ref decimal? nFormatUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cFormatUI, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFormatUID);
			// Ten parameters, so nFormatUID is index 9; cFormatUI is 0 and nImportUID, just before
			// it, is 8.
			nFormatUID = ((decimal?)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns Format rows. Like the other lists, the sequence is read from the database reader
		/// as it is enumerated, and only once.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Formats_LIST")]
		public ISingleResult<Format> spl_Formats_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Format>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up formats by nFormatUID and returns them as a sequence of Format rows; the caller
		/// picks the single match, if any.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Formats_RETRIEVE")]
		public ISingleResult<Format> spl_Formats_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="Decimal(18,0)")] decimal? nFormatUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID);
			return ((ISingleResult<Format>)(result.ReturnValue));
		}
	}
	
}
