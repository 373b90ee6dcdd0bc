/*
 * Maps stored procedures for data-check SQL records, alert recipients, alert parameter sheets,
 * alert parameters and alert events onto methods of the LINQ to SQL data context, so callers can
 * run each procedure as an ordinary method call. Each wrapper passes its own MethodInfo and its
 * arguments to ExecuteMethodCall, which reads the Function and Parameter attributes to build the
 * command. Because of this, the attribute names, the parameter order and the argument order must
 * stay in step. Insert wrappers hand the new key back through a ref parameter that is read by
 * position, delete wrappers hand back a status byte the same way, and list and retrieve wrappers
 * return typed row sets.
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
        #region 'DataCheckSQL' properties

        /// <summary>
        /// Runs spl_DataCheckSQL_INSERT with the record's fields plus the adding facility, user and
        /// import keys. Each DbType string sets the SQL type of its parameter, so a change to a
        /// column type in the database needs the matching attribute changed here too.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataCheckSQL_INSERT")]
        public System.Nullable<int> spl_DataCheckSQL_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(100)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mSQL", DbType="NVarChar(MAX)")] string mSQL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nDataCheckSQLUID)
        {
            // GetCurrentMethod returns this very method, so ExecuteMethodCall can read its
            // attributes. The arguments are matched to parameters by position, not by name, so
            // they must appear in exactly the declared order, ending with the ref key.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckUID, cFunctionName, mSQL, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nDataCheckSQLUID);
            // The new key comes back as parameter 11, counting from zero: the twelve parameters
            // run from nDataCheckUID at 0 to nDataCheckSQLUID at 11. Adding, removing or moving a
            // parameter means changing this index as well.
            nDataCheckSQLUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
            // ReturnValue holds whatever the procedure returns, cast to the nullable int the
            // caller receives. What the number means is decided by the procedure, not here.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Returns the rows of spl_DataCheckSQL_LIST mapped to DataCheckSQL objects.
        /// includeInactive is passed through unchanged, so how it filters rows is decided entirely
        /// inside the procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataCheckSQL_LIST")]
        public ISingleResult<DataCheckSQL> spl_DataCheckSQL_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // An ISingleResult reads its rows as it is enumerated and can be enumerated only once.
            // Callers that need the rows more than once should first copy them into a list.
            return ((ISingleResult<DataCheckSQL>)(result.ReturnValue));
        }

        /// <summary>
        /// Fetches the rows for one nDataCheckSQLUID. The result is a sequence rather than a single
        /// object, so the caller must take the first element itself and handle the case of no rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataCheckSQL_RETRIEVE")]
        public ISingleResult<DataCheckSQL> spl_DataCheckSQL_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckSQLUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID);
            return ((ISingleResult<DataCheckSQL>)(result.ReturnValue));
        }

        /// <summary>
        /// Takes the key first, then the same fields as the insert, with update facility and user
        /// keys in place of the add keys. No value comes back through a parameter, only the
        /// procedure's return value.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_DataCheckSQL_UPDATE")]
        public System.Nullable<int> spl_DataCheckSQL_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckSQLUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(100)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mSQL", DbType="NVarChar(MAX)")] string mSQL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            // All twelve arguments are boxed as objects. An argument placed in the wrong slot is
            // sent to the wrong procedure parameter with no compile-time error, so this list must
            // mirror the declaration exactly.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID, nDataCheckUID, cFunctionName, mSQL, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        #endregion

        #region 'AlertRecipients' properties

        /// <summary>
        /// Adds a recipient that links a contact to an alert with an email type. cEmailType is
        /// declared as NVarChar(50). nAlertRecipientUID is the last parameter, and its ref value
        /// receives the new key.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertRecipients_INSERT")]
        public System.Nullable<int> spl_AlertRecipients_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailType", DbType="NVarChar(50)")] string cEmailType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAlertRecipientUID)
        {
            // The current value of nAlertRecipientUID is also included in the arguments, so it
            // must hold some value before the call, even though only the returned value matters
            // afterwards.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertRecipientUID);
            // There are eleven parameters, from nContactUID at index 0 to nAlertRecipientUID at
            // index 10, so the new key is read from index 10.
            nAlertRecipientUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Lists recipients as AlertRecipient objects. Like the other list wrappers, it leaves the
        /// meaning of includeInactive to the procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertRecipients_LIST")]
        public ISingleResult<AlertRecipient> spl_AlertRecipients_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<AlertRecipient>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Fetches the recipient rows for one key. The returned sequence has the same read-once
        /// rule as every ISingleResult in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertRecipients_RETRIEVE")]
        public ISingleResult<AlertRecipient> spl_AlertRecipients_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertRecipientUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertRecipientUID);
            return ((ISingleResult<AlertRecipient>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Updates a recipient by key. The arguments are the key, the contact, the alert, the email
        /// type, the four int flags, then update facility, update user and import keys, in that
        /// order.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertRecipients_UPDATE")]
        public System.Nullable<int> spl_AlertRecipients_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailType", DbType="NVarChar(50)")] string cEmailType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertRecipientUID, nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Deletes a recipient by key and records who made the change. Here the user key comes
        /// before the facility key, the reverse of the update wrappers, and the argument list below
        /// keeps that order.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertRecipients_DELETE")]
        public System.Nullable<int> spl_AlertRecipients_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // retMsg is passed last, so it matches the fourth declared parameter and also sends
            // its current value in.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertRecipientUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // retMsg is the fourth parameter, index 3. It is declared TinyInt and read back as a
            // nullable byte, and the procedure defines what its values mean.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        #endregion


        /// <summary>
        /// Has the same shape as the recipient delete. It uses the short Function and Parameter
        /// names, which refer to the same attribute types as the fully qualified names above
        /// because System.Data.Linq.Mapping is imported.
        /// </summary>
        [Function(Name = "spl_AlertParameterSheet_DELETE")]
        public Nullable<int> spl_AlertParameterSheet_DELETE([Parameter(Name = "nAlertParameterSheetUID", DbType = "Decimal(18,0)")] Nullable<decimal> nAlertParameterSheetUID, [Parameter(Name = "nUpdateUserUID", DbType = "Decimal(18,0)")] Nullable<decimal> nUpdateUserUID, [Parameter(Name = "nUpdateFacilityUID", DbType = "Decimal(18,0)")] Nullable<decimal> nUpdateFacilityUID, [Parameter(Name = "retMsg", DbType = "TinyInt")] ref Nullable<byte> retMsg)
        {
            // The sheet key, user, facility and retMsg are passed in declared order, so retMsg
            // again sits at index 3.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterSheetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Inserts a parameter sheet that holds only a description, the four int flags and the
        /// adding facility, user and import keys. The new key comes back through the final ref
        /// parameter.
        /// </summary>
        [Function(Name = "spl_AlertParameterSheet_INSERT")]
        public Nullable<int> spl_AlertParameterSheet_INSERT(
            [Parameter(Name="cDescription", DbType="NVarChar(MAX)")] string cDescription,
            [Parameter(Name="lActive", DbType="Int")] Nullable<int> lActive,
            [Parameter(Name="lDeleted", DbType="Int")] Nullable<int> lDeleted,
            [Parameter(Name="lApproved", DbType="Int")] Nullable<int> lApproved,
            [Parameter(Name="lAdded", DbType="Int")] Nullable<int> lAdded,
            [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] Nullable<decimal> nAddFacilityUID,
            [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] Nullable<decimal> nAddUserUID,
            [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] Nullable<decimal> nImportUID,
            [Parameter(Name="nAlertParameterSheetUID", DbType="Decimal(18,0)")] ref Nullable<decimal> nAlertParameterSheetUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertParameterSheetUID);
            // There are nine parameters, from cDescription at index 0 to nAlertParameterSheetUID
            // at index 8, so the key is read from index 8.
            nAlertParameterSheetUID = ((System.Nullable<decimal>)(result.GetParameterValue(8)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Lists parameter sheets as AlertParameterSheet objects, with includeInactive passed
        /// through as it is.
        /// </summary>
        [Function(Name = "spl_AlertParameterSheet_LIST")]
        public ISingleResult<AlertParameterSheet> spl_AlertParameterSheet_LIST([Parameter(Name = "includeInactive", DbType = "Int")] Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<AlertParameterSheet>)(result.ReturnValue));
        }

        /// <summary>
        /// Fetches the rows for one sheet key. Callers take the first row, if any, from the
        /// read-once sequence.
        /// </summary>
        [Function(Name = "spl_AlertParameterSheet_RETRIEVE")]
        public ISingleResult<AlertParameterSheet> spl_AlertParameterSheet_RETRIEVE([Parameter(Name = "nAlertParameterSheetUID", DbType = "Decimal(18,0)")] Nullable<decimal> nAlertParameterSheetUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterSheetUID);
            return ((ISingleResult<AlertParameterSheet>)(result.ReturnValue));
        }

        /// <summary>
        /// Updates a sheet by key. The order is key, description, the four flags, then update
        /// facility, update user and import keys, matching the argument list below.
        /// </summary>
        [Function(Name = "spl_AlertParameterSheet_UPDATE")]
        public Nullable<int> spl_AlertParameterSheet_UPDATE(
            [Parameter(Name = "nAlertParameterSheetUID", DbType="Decimal(18,0)")] Nullable<decimal> nAlertParameterSheetUID,
            [Parameter(Name="cDescription", DbType="NVarChar(MAX)")] string cDescription,
            [Parameter(Name="lActive", DbType="Int")] Nullable<int> lActive,
            [Parameter(Name="lDeleted", DbType="Int")] Nullable<int> lDeleted,
            [Parameter(Name="lApproved", DbType="Int")] Nullable<int> lApproved,
            [Parameter(Name="lAdded", DbType="Int")] Nullable<int> lAdded,
            [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] Nullable<decimal> nUpdateFacilityUID,
            [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] Nullable<decimal> nUpdateUserUID,
            [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] Nullable<decimal> nImportUID)
        {
            // Nine arguments in declared order. Nothing is read back apart from the return value.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterSheetUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        #region 'AlertParameter' properties

        /// <summary>
        /// Updates an alert parameter, which ties a name, value and type to an alert, a recipient
        /// and a parameter sheet, along with an lAcceptsMultipleValues int flag. cName, cValue and
        /// cType are each declared as NVarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertParameters_UPDATE")]
        public System.Nullable<int> spl_AlertParameters_UPDATE(
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertParameterUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertRecipientUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="Decimal(18,1)")] System.Nullable<decimal> nAlertParameterSheetUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cName", DbType="NVarChar(50)")] string cName,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(50)")] string cValue,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAcceptsMultipleValues", DbType="Int")] System.Nullable<int> lAcceptsMultipleValues,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            // All fifteen arguments run in declared order, from nAlertParameterUID through
            // nImportUID.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterUID, nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, cName, cValue, cType, lAcceptsMultipleValues, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Deletes an alert parameter by key. It uses the same user-then-facility order as the
        /// other deletes, with retMsg read back from index 3.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertParameters_DELETE")]
        public System.Nullable<int> spl_AlertParameters_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertParameterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Inserts an alert parameter with the same fields as the update, using add keys instead of
        /// update keys. The new key is placed last as a ref parameter.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertParameters_INSERT")]
        public System.Nullable<int> spl_AlertParameters_INSERT(
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertRecipientUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="Decimal(18,1)")] System.Nullable<decimal> nAlertParameterSheetUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cName", DbType="NVarChar(50)")] string cName,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(50)")] string cValue,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAcceptsMultipleValues", DbType="Int")] System.Nullable<int> lAcceptsMultipleValues,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID,
          [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAlertParameterUID)
        {

            // The ref key is passed last, after nImportUID, to match its position in the
            // declaration.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, cName, cValue, cType, lAcceptsMultipleValues, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertParameterUID);
            // There are fifteen parameters, from nAlertUID at index 0 to nAlertParameterUID at
            // index 14, so the new key is read from index 14. This is the largest index in the
            // class, so it is the easiest one to leave out of step when parameters are added.
            nAlertParameterUID = ((System.Nullable<decimal>)(result.GetParameterValue(14)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Lists alert parameters as AlertParameter objects. includeInactive is an int handed to
        /// the procedure without any checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertParameters_LIST")]
        public ISingleResult<AlertParameter> spl_AlertParameters_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<AlertParameter>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Fetches the rows for one alert parameter key, returned as a read-once sequence.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertParameters_RETRIEVE")]
        public ISingleResult<AlertParameter> spl_AlertParameters_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertParameterUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterUID);
            return ((ISingleResult<AlertParameter>)(result.ReturnValue));
        }
        #endregion
       
        
        /// <summary>
        /// Deletes an alert event by key, passing the user key before the facility key. The status
        /// byte comes back through retMsg.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertEvents_DELETE")]
        public System.Nullable<int> spl_AlertEvents_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertEventUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertEventUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // The four arguments follow the declared order, so retMsg ends up at index 3 for the
            // read that follows.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // The byte read here overwrites whatever value the caller passed in through retMsg.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Lists alert events as AlertEvent objects. Alert events have only list, retrieve and
        /// delete wrappers here.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertEvents_LIST")]
        public ISingleResult<AlertEvent> spl_AlertEvents_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<AlertEvent>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Fetches the rows for one alert event key. As with the other retrieve wrappers, an
        /// unknown key shows up only as however many rows the procedure returns.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AlertEvents_RETRIEVE")]
        public ISingleResult<AlertEvent> spl_AlertEvents_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertEventUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertEventUID)
        {
            // Only the key is passed. The attribute on nAlertEventUID gives it the Decimal(18,0)
            // type used by the other keys.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID);
            return ((ISingleResult<AlertEvent>)(result.ReturnValue));
        }
    }
}
#pragma warning restore 1591
