/*
 * Wraps SQL Server stored procedures for validations, translations, files, one category delete and
 * invoice item details as methods on the LINQ to SQL data context. Each method hands its own
 * MethodInfo and its arguments, in declared order, to DataContext.ExecuteMethodCall, which reads
 * the Function and Parameter attributes to pick the procedure name, parameter names and SQL types.
 * DELETE methods copy back the retMsg output, INSERT methods copy back their final ref UID
 * parameter, UPDATE methods return only the procedure's integer return value, and LIST and
 * RETRIEVE methods return typed row sets. No state is kept outside the context, and no call order
 * is required.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace bravator.Models
{
	public partial class NorbetraWebDataContext : DataContext
	{
		/// <summary>
		/// Deletes one validation by UID and records the updating user and facility. The caller
		/// reads the status code from retMsg and the procedure's return value from the result.
		/// </summary>
		[Function(Name="spl_Validations_DELETE")]
		public System.Nullable<int> spl_Validations_DELETE([Parameter(Name="nValidationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nValidationUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
            // The arguments must keep the same order as the method's parameters, because
            // ExecuteMethodCall matches values to the attributed parameters by position. retMsg
            // goes in as an input too, so whatever the caller passes is sent to the procedure
            // before it is overwritten.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // GetParameterValue takes the zero-based position in the parameter list, so 3 here is
            // retMsg, the fourth parameter. Without this assignment the caller's ref variable
            // would keep the value it passed in.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // ReturnValue is an object holding the procedure's RETURN value, which is cast to a
            // nullable int.
            return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a validation row from the form, control, message, code, mode and flag arguments
		/// plus the adding user, facility and import UIDs. The flag parameters are Int, not bit.
		/// The last parameter is ref so the procedure can hand back the UID.
		/// </summary>
		[Function(Name="spl_Validations_INSERT")]
        public System.Nullable<int> spl_Validations_INSERT([Parameter(Name = "cFormName", DbType = "NVarChar(50)")] string cFormName, [Parameter(Name = "cControlName", DbType = "NVarChar(50)")] string cControlName, [Parameter(Name = "cProperty", DbType = "NVarChar(50)")] string cProperty, [Parameter(Name = "cFunctionName", DbType = "NVarChar(50)")] string cFunctionName, [Parameter(Name = "cFocusControl", DbType = "NVarChar(50)")] string cFocusControl, [Parameter(Name = "nOrder", DbType = "Int")] System.Nullable<int> nOrder, [Parameter(Name = "cMessage", DbType = "NVarChar(MAX)")] string cMessage, [Parameter(Name = "cCode", DbType = "NVarChar(MAX)")] string cCode, [Parameter(Name = "cMode", DbType = "NVarChar(50)")] string cMode, [Parameter(Name = "lPromptType", DbType = "Int")] System.Nullable<int> lPromptType, [Parameter(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [Parameter(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [Parameter(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [Parameter(Name = "nAddFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name = "nAddUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name = "nValidationUID", DbType = "Decimal(18,0)")] ref System.Nullable<decimal> nValidationUID)
		{
            // The argument order here has to match the parameter list exactly, with nValidationUID
            // last. Inserting a new parameter anywhere before it shifts the output index read on
            // the next line.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nValidationUID);
            // Counting from zero, cFormName is 0 and nImportUID is 16, so 17 is nValidationUID.
            // This index must be kept in step with the parameter list whenever parameters are
            // added or removed.
            nValidationUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Returns validation rows mapped to the Validation type. The includeInactive Int is passed
		/// straight through, and any filtering is done by the procedure.
		/// </summary>
		[Function(Name="spl_Validations_LIST")]
		public ISingleResult<Validation> spl_Validations_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
            // There is only one argument, so position 0 maps to includeInactive.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The ISingleResult comes from a single stored procedure result set and, in LINQ to
            // SQL, can be enumerated only once. Callers that need several passes should copy it
            // into a list first.
            return ((ISingleResult<Validation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches validation rows for one UID as an ISingleResult. If no row matches, the sequence
		/// is empty rather than null.
		/// </summary>
		[Function(Name="spl_Validations_RETRIEVE")]
		public ISingleResult<Validation> spl_Validations_RETRIEVE([Parameter(Name="nValidationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nValidationUID)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID);
            return ((ISingleResult<Validation>)(result.ReturnValue));
		}

		/// <summary>
		/// Updates a validation by UID, using the same field set as the insert except that update
		/// user and facility replace the add ones. It has no output parameter, so the caller sees
		/// only the return value.
		/// </summary>
		[Function(Name="spl_Validations_UPDATE")]
        public System.Nullable<int> spl_Validations_UPDATE([Parameter(Name = "nValidationUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nValidationUID, [Parameter(Name = "cFormName", DbType = "NVarChar(50)")] string cFormName, [Parameter(Name = "cControlName", DbType = "NVarChar(50)")] string cControlName, [Parameter(Name = "cProperty", DbType = "NVarChar(50)")] string cProperty, [Parameter(Name = "cFunctionName", DbType = "NVarChar(50)")] string cFunctionName, [Parameter(Name = "cFocusControl", DbType = "NVarChar(50)")] string cFocusControl, [Parameter(Name = "nOrder", DbType = "Int")] System.Nullable<int> nOrder, [Parameter(Name = "cMessage", DbType = "NVarChar(MAX)")] string cMessage, [Parameter(Name = "cCode", DbType = "NVarChar(MAX)")] string cCode, [Parameter(Name = "cMode", DbType = "NVarChar(50)")] string cMode, [Parameter(Name = "lPromptType", DbType = "Int")] System.Nullable<int> lPromptType, [Parameter(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [Parameter(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [Parameter(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [Parameter(Name = "nUpdateFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name = "nUpdateUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
            // nValidationUID goes first here, while the insert sends it last, so the two lists are
            // not interchangeable. Each must follow its own method's parameter order.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID, cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Deletes one category. It has the same shape as the other DELETE wrappers, with retMsg
		/// fourth, so index 3 below reads it back.
		/// </summary>
		[Function(Name="spl_Category_DELETE")]
		public System.Nullable<int> spl_Category_DELETE([Parameter(Name="nCategoryUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCategoryUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
		}

		/// <summary>
		/// Deletes one translation by UID. retMsg returns the status code, and the integer result
		/// is the procedure's return value.
		/// </summary>
		[Function(Name="spl_Translations_DELETE")]
		public System.Nullable<int> spl_Translations_DELETE([Parameter(Name="nTranslationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTranslationUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
            // The order is the UID, then the update user and facility, then retMsg. Updates to the
            // user and facility arguments are reversed relative to the parameter names in the
            // UPDATE methods, so match them by the method signature.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a translation identified by locale and key, with its text sent as NText. The new
		/// UID comes back through the ref nTranslationUID parameter.
		/// </summary>
		[Function(Name="spl_Translations_INSERT")]
		public System.Nullable<int> spl_Translations_INSERT([Parameter(Name="cLocale", DbType="NVarChar(20)")] string cLocale, [Parameter(Name="cKey", DbType="NVarChar(100)")] string cKey, [Parameter(Name="mValue", DbType="NText")] string mValue, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nTranslationUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nTranslationUID)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTranslationUID);
            // Counting from zero gives cLocale 0 through nImportUID 9, so index 10 is
            // nTranslationUID. Adding a parameter before it means this index has to change.
            nTranslationUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists translations as Translation rows. This result can also be enumerated only once.
		/// </summary>
		[Function(Name="spl_Translations_LIST")]
		public ISingleResult<Translation> spl_Translations_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<Translation>)(result.ReturnValue));
		}

		/// <summary>
		/// Retrieves the translation rows for one UID. An unmatched UID yields an empty sequence.
		/// </summary>
		[Function(Name="spl_Translations_RETRIEVE")]
		public ISingleResult<Translation> spl_Translations_RETRIEVE([Parameter(Name="nTranslationUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTranslationUID)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID);
            return ((ISingleResult<Translation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a translation's locale, key, value and flags by UID and returns only the
		/// procedure's return value, because the method has no output parameters.
		/// </summary>
		[Function(Name="spl_Translations_UPDATE")]
        public System.Nullable<int> spl_Translations_UPDATE([Parameter(Name = "nTranslationUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nTranslationUID, [Parameter(Name = "cLocale", DbType = "NVarChar(20)")] string cLocale, [Parameter(Name = "cKey", DbType = "NVarChar(100)")] string cKey, [Parameter(Name = "mValue", DbType = "NText")] string mValue, [Parameter(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [Parameter(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [Parameter(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [Parameter(Name = "nUpdateFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name = "nUpdateUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one file record by UID. retMsg is at index 3 as in the other deletes.
		/// </summary>
		[Function(Name="spl_Files_DELETE")]
		public System.Nullable<int> spl_Files_DELETE([Parameter(Name="nFileUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFileUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a file record, including its binary content sent as VarBinary(MAX) through
		/// System.Data.Linq.Binary. The file content is sent with each update, so large files make
		/// this call heavy.
		/// </summary>
		[Function(Name="spl_Files_UPDATE")]
        public System.Nullable<int> spl_Files_UPDATE([Parameter(Name = "nFileUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nFileUID, [Parameter(Name = "nManualTemplateUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [Parameter(Name = "cFileType", DbType = "NVarChar(50)")] string cFileType, [Parameter(Name = "cFileName", DbType = "NVarChar(150)")] string cFileName, [Parameter(Name = "cFilePath", DbType = "NVarChar(4000)")] string cFilePath, [Parameter(Name = "cAuthority", DbType = "NVarChar(50)")] string cAuthority, [Parameter(Name = "nAccessLevel", DbType = "TinyInt")] System.Nullable<byte> nAccessLevel, [Parameter(Name = "iFile", DbType = "VarBinary(MAX)")] System.Data.Linq.Binary iFile, [Parameter(Name = "mNotes", DbType = "NVarChar(MAX)")] string mNotes, [Parameter(Name = "lCheckedOut", DbType = "Int")] System.Nullable<int> lCheckedOut, [Parameter(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [Parameter(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [Parameter(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [Parameter(Name = "nUpdateFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name = "nUpdateUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
            // The seventeen arguments follow the signature order, with iFile at position 7. Only
            // the return value is read back.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, nManualTemplateUID, cFileType, cFileName, cFilePath, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a file record with its metadata, access level, binary content and flags. The UID
		/// comes back through the final ref parameter.
		/// </summary>
		[Function(Name="spl_Files_INSERT")]
        public System.Nullable<int> spl_Files_INSERT([Parameter(Name = "nManualTemplateUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nManualTemplateUID, [Parameter(Name = "cFileType", DbType = "NVarChar(50)")] string cFileType, [Parameter(Name = "cFileName", DbType = "NVarChar(150)")] string cFileName, [Parameter(Name = "cFilePath", DbType = "NVarChar(4000)")] string cFilePath, [Parameter(Name = "cAuthority", DbType = "NVarChar(50)")] string cAuthority, [Parameter(Name = "nAccessLevel", DbType = "TinyInt")] System.Nullable<byte> nAccessLevel, [Parameter(Name = "iFile", DbType = "VarBinary(MAX)")] System.Data.Linq.Binary iFile, [Parameter(Name = "mNotes", DbType = "NVarChar(MAX)")] string mNotes, [Parameter(Name = "lCheckedOut", DbType = "Int")] System.Nullable<int> lCheckedOut, [Parameter(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [Parameter(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [Parameter(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [Parameter(Name = "nAddFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name = "nAddUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name = "nFileUID", DbType = "Decimal(18,0)")] ref System.Nullable<decimal> nFileUID)
		{
            // nFileUID is passed last as an input as well, so its incoming value also reaches the
            // procedure.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, cFileType, cFileName, cFilePath, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFileUID);
            // Counting from zero gives nManualTemplateUID 0, iFile 6 and nImportUID 15, so 16 is
            // nFileUID.
            nFileUID = ((System.Nullable<decimal>)(result.GetParameterValue(16)));
            return ((System.Nullable<int>)(result.ReturnValue));
		}
		
        /// <summary>
        /// Lists file records as File rows. That File is the mapped entity type used in this
        /// namespace, and the rows can be enumerated once.
        /// </summary>
        [Function(Name = "spl_Files_LIST")]
        public ISingleResult<File> spl_Files_LIST([Parameter(Name = "includeInactive", DbType = "Int")] System.Nullable<int> includeInactive)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<File>)(result.ReturnValue));
		}
		
        /// <summary>
        /// Retrieves the file rows for one UID, with no output parameters.
        /// </summary>
        [Function(Name = "spl_Files_RETRIEVE")]
        public ISingleResult<File> spl_Files_RETRIEVE([Parameter(Name = "nFileUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nFileUID)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID);
            return ((ISingleResult<File>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates one invoice item detail, including cost and extended amount as Decimal(12,2) and
		/// quantity as Decimal(18,2). The extended amount is passed in as given, and this wrapper
		/// does not compute it from cost and quantity.
		/// </summary>
		[Function(Name="spl_InvoiceItemDetails_UPDATE")]
		public System.Nullable<int> spl_InvoiceItemDetails_UPDATE([Parameter(Name="nInvoiceItemDetailUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemDetailUID, [Parameter(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [Parameter(Name="nInvoiceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [Parameter(Name="nCallSheetPartLinkUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetPartLinkUID, [Parameter(Name="nAdjustedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAdjustedByUID, [Parameter(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [Parameter(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [Parameter(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [Parameter(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [Parameter(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
            // The arguments follow the signature order, starting with nInvoiceItemDetailUID. Only
            // the procedure's return value comes back.
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID, nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one invoice item detail and records the updating user and facility.
		/// </summary>
		[Function(Name="spl_InvoiceItemDetails_DELETE")]
		public System.Nullable<int> spl_InvoiceItemDetails_DELETE([Parameter(Name="nInvoiceItemDetailUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemDetailUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
            IExecuteResult result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 is retMsg, the fourth parameter, matching every other DELETE wrapper in this
            // class.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
