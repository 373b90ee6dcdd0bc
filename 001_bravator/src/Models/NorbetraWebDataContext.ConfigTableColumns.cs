/*
 * Exposes database stored procedures as typed methods on the LINQ to SQL data context, so callers
 * run them like ordinary C# calls. Each method hands its own arguments to ExecuteMethodCall
 * together with its own MethodInfo. LINQ to SQL reads the Function and Parameter attributes from
 * that MethodInfo to get the procedure name and each parameter's SQL name and type. Three result
 * shapes appear: an int? return code; an int? return code plus a ref parameter copied back from
 * the result after the call; and an ISingleResult of mapped entity rows. All calls go through the
 * connection held by this context.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;


namespace bravator.Models
{
    public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Sends one asset's columns to the update procedure in a single call. Every argument is
        /// nullable, so a caller may pass null for any field, which reaches the procedure as a
        /// database NULL. What that NULL means is decided by the procedure, not here. The C#
        /// parameter list and the argument list below must keep the same order. LINQ to SQL pairs
        /// each argument with the method parameter at the same position and takes the SQL name and
        /// DbType from that parameter's attribute.
        /// </summary>
        [Function(Name = "spl_Assets_UPDATE")]
        public int? spl_Assets_UPDATE([Parameter(Name = "nAssetUID", DbType = "Decimal(18,0)")] decimal? nAssetUID, [Parameter(Name = "nFacilityUID", DbType = "Decimal(18,0)")] decimal? nFacilityUID, [Parameter(Name = "nDepartmentUID", DbType = "Decimal(18,0)")] decimal? nDepartmentUID, [Parameter(Name = "nTypeUID", DbType = "Decimal(18,0)")] decimal? nTypeUID, [Parameter(Name = "nManufacturerUID", DbType = "Decimal(18,0)")] decimal? nManufacturerUID, [Parameter(Name = "nCategoryUID", DbType = "Decimal(18,0)")] decimal? nCategoryUID, [Parameter(Name = "nSubCategoryUID", DbType = "Decimal(18,0)")] decimal? nSubCategoryUID, [Parameter(Name = "nInventoryByUID", DbType = "Decimal(18,0)")] decimal? nInventoryByUID, [Parameter(Name = "nParentUID", DbType = "Decimal(18,0)")] decimal? nParentUID, [Parameter(Name = "nMaintenanceFacUID", DbType = "Decimal(18,0)")] decimal? nMaintenanceFacUID, [Parameter(Name = "nAssignedFacUID", DbType = "Decimal(18,0)")] decimal? nAssignedFacUID, [Parameter(Name = "nAuthorizedFacUID", DbType = "Decimal(18,0)")] decimal? nAuthorizedFacUID, [Parameter(Name = "cBarcode", DbType = "NVarChar(100)")] string cBarcode, [Parameter(Name = "cID", DbType = "NVarChar(100)")] string cID, [Parameter(Name = "cSerialNumber", DbType = "NVarChar(50)")] string cSerialNumber, [Parameter(Name = "cModelNumber", DbType = "NVarChar(50)")] string cModelNumber, [Parameter(Name = "cPartNumber", DbType = "NVarChar(50)")] string cPartNumber, [Parameter(Name = "cStockNumber", DbType = "NVarChar(50)")] string cStockNumber, [Parameter(Name = "cStatus", DbType = "NVarChar(50)")] string cStatus, [Parameter(Name = "cDisposition", DbType = "NVarChar(50)")] string cDisposition, [Parameter(Name = "cAssignedGroup", DbType = "NVarChar(50)")] string cAssignedGroup, [Parameter(Name = "cClass", DbType = "NVarChar(50)")] string cClass, [Parameter(Name = "cGroup", DbType = "NVarChar(50)")] string cGroup, [Parameter(Name = "cFamily", DbType = "NVarChar(50)")] string cFamily, [Parameter(Name = "cStandardType", DbType = "NVarChar(50)")] string cStandardType, [Parameter(Name = "cDescription", DbType = "NVarChar(100)")] string cDescription, [Parameter(Name = "cPhysicalLocation", DbType = "NVarChar(50)")] string cPhysicalLocation, [Parameter(Name = "cWeightUOM", DbType = "NVarChar(50)")] string cWeightUOM, [Parameter(Name = "cWeight", DbType = "NVarChar(50)")] string cWeight, [Parameter(Name = "cDimension", DbType = "NVarChar(50)")] string cDimension, [Parameter(Name = "nReplacementCost", DbType = "Decimal(18,2)")] decimal? nReplacementCost, [Parameter(Name = "nItemCost", DbType = "Decimal(18,2)")] decimal? nItemCost, [Parameter(Name = "tInventoryDate", DbType = "DateTime")] System.DateTime? tInventoryDate, [Parameter(Name = "tInServiceDate", DbType = "DateTime")] System.DateTime? tInServiceDate, [Parameter(Name = "tStatusDate", DbType = "DateTime")] System.DateTime? tStatusDate, [Parameter(Name = "tPurchaseDate", DbType = "DateTime")] System.DateTime? tPurchaseDate, [Parameter(Name = "tAssignedGroupDate", DbType = "DateTime")] System.DateTime? tAssignedGroupDate, [Parameter(Name = "tWarrantyDate", DbType = "DateTime")] System.DateTime? tWarrantyDate, [Parameter(Name = "mWarrantyInfo", DbType = "NVarChar(MAX)")] string mWarrantyInfo, [Parameter(Name = "mAccuracy", DbType = "NVarChar(MAX)")] string mAccuracy, [Parameter(Name = "mUncertaintyNotes", DbType = "NVarChar(MAX)")] string mUncertaintyNotes, [Parameter(Name = "mNotes", DbType = "NVarChar(MAX)")] string mNotes, [Parameter(Name = "lStandard", DbType = "Int")] int? lStandard, [Parameter(Name = "lRecallMaintenanceType", DbType = "Int")] int? lRecallMaintenanceType, [Parameter(Name = "lInAbeyance", DbType = "Int")] int? lInAbeyance, [Parameter(Name = "nAbeyanceInterval", DbType = "Int")] int? nAbeyanceInterval, [Parameter(Name = "nUseCount", DbType = "Int")] int? nUseCount, [Parameter(Name = "nQuantity", DbType = "Int")] int? nQuantity, [Parameter(Name = "lOnSite", DbType = "Int")] int? lOnSite, [Parameter(Name = "lNonTracked", DbType = "Int")] int? lNonTracked, [Parameter(Name = "lActive", DbType = "Int")] int? lActive, [Parameter(Name = "lDeleted", DbType = "Int")] int? lDeleted, [Parameter(Name = "lApproved", DbType = "Int")] int? lApproved, [Parameter(Name = "lAdded", DbType = "Int")] int? lAdded, [Parameter(Name = "nUpdateFacilityUID", DbType = "Decimal(18,0)")] decimal? nUpdateFacilityUID, [Parameter(Name = "nUpdateUserUID", DbType = "Decimal(18,0)")] decimal? nUpdateUserUID, [Parameter(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID)
        {
            // There are 57 arguments, and ExecuteMethodCall takes them as a params object array,
            // so the compiler does not check the pairing. Swapping two arguments of the same type
            // would compile and silently bind each value to the other's procedure parameter. For
            // example, swapping nReplacementCost and nItemCost would store each cost under the
            // other name.
            var result = ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // For a method declared to return int?, ReturnValue holds the procedure's RETURN
            // status. It is not a row count or a column value.
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Takes no arguments, so the call carries only the procedure name from the Function
        /// attribute. Whatever the procedure does happens on the server, and only its return code
        /// comes back.
        /// </summary>
        [Function(Name="spl_Find_Duplicates")]
        public int? spl_Find_Duplicates()
        {
            // Passing the current method's MethodInfo is how each wrapper tells LINQ to SQL which
            // attributes to use. Copying a wrapper to make a new one works only if its Function
            // and Parameter attributes are edited to match the new procedure.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Takes the row UID plus the user and facility recorded against the change. retMsg is a
        /// ref parameter, which LINQ to SQL sends as an input-output parameter. The caller reads
        /// the procedure's message code from it after the call returns.
        /// </summary>
        [Function(Name="spl_AvailableConfigTableColumns_DELETE")]
        public int? spl_AvailableConfigTableColumns_DELETE([Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableConfigTableColumnUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // GetParameterValue is zero-based over the arguments passed above: UID 0,
            // nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3. Without this copy the caller's
            // variable would keep its old value. The ref argument was boxed into the object array,
            // so the procedure's output lands only in the result.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Inserts a row and hands the new key back through the ref parameter
        /// nAvailableConfigTableColumnUID. That parameter sits last, at argument index 10.
        /// </summary>
        [Function(Name="spl_AvailableConfigTableColumns_INSERT")]
        public int? spl_AvailableConfigTableColumns_INSERT([Parameter(Name="nConfigTableUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nConfigTableUID, [Parameter(Name="nUCIDataUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUCIDataUID, [Parameter(Name="cTableColumnName", DbType="NVarChar(128)")] string cTableColumnName, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAvailableConfigTableColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAvailableConfigTableColumnUID);
            // Trace of index 10: nConfigTableUID 0, nUCIDataUID 1, cTableColumnName 2, lActive 3,
            // lDeleted 4, lApproved 5, lAdded 6, nAddFacilityUID 7, nAddUserUID 8, nImportUID 9,
            // nAvailableConfigTableColumnUID 10. Adding or moving a parameter ahead of the key
            // means this index must change too. Otherwise the cast reads a different argument's
            // value or fails.
            nAvailableConfigTableColumnUID = ((System.Nullable<decimal>)(result.GetParameterValue(10)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Returns rows mapped to AvailableConfigTableColumn. The includeInactive flag is sent as
        /// given, and null becomes a database NULL. The ISingleResult can be enumerated only once,
        /// so a caller that needs the rows twice should copy them first, for example with ToList.
        /// </summary>
        [Function(Name="spl_AvailableConfigTableColumns_LIST")]
        public ISingleResult<AvailableConfigTableColumn> spl_AvailableConfigTableColumns_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The cast is valid because the method's declared return type tells LINQ to SQL to
            // materialise the procedure's result set as AvailableConfigTableColumn objects.
            return ((ISingleResult<AvailableConfigTableColumn>)(result.ReturnValue));
        }

        /// <summary>
        /// Looks up one row by UID, but the result is still a sequence, so the caller picks out the
        /// row itself. How many rows come back for a given UID is up to the procedure.
        /// </summary>
        [Function(Name="spl_AvailableConfigTableColumns_RETRIEVE")]
        public ISingleResult<AvailableConfigTableColumn> spl_AvailableConfigTableColumns_RETRIEVE([Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableConfigTableColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID);
            return ((ISingleResult<AvailableConfigTableColumn>)(result.ReturnValue));
        }

        /// <summary>
        /// Here the key is the first parameter and is input only, so nothing is copied back. The
        /// audit pair is ordered nUpdateFacilityUID then nUpdateUserUID, the reverse of the delete
        /// methods. A caller filling arguments by position must mind that difference.
        /// </summary>
        [Function(Name="spl_AvailableConfigTableColumns_UPDATE")]
        public int? spl_AvailableConfigTableColumns_UPDATE([Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableConfigTableColumnUID, [Parameter(Name="nConfigTableUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nConfigTableUID, [Parameter(Name="nUCIDataUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUCIDataUID, [Parameter(Name="cTableColumnName", DbType="NVarChar(128)")] string cTableColumnName, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Same shape as the other delete wrappers: the row UID, then user, then facility, with
        /// retMsg as the input-output message code.
        /// </summary>
        [Function(Name="spl_ConfigTableColumns_DELETE")]
        public int? spl_ConfigTableColumns_DELETE([Parameter(Name="nConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nConfigTableColumnUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // retMsg is the fourth argument passed, so its zero-based index is 3.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Links a new row to an AvailableConfigTableColumn by that row's UID and stores its nOrder
        /// value. The new key returns through the ref parameter nConfigTableColumnUID.
        /// </summary>
        [Function(Name="spl_ConfigTableColumns_INSERT")]
        public int? spl_ConfigTableColumns_INSERT([Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableConfigTableColumnUID, [Parameter(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nConfigTableColumnUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nConfigTableColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nConfigTableColumnUID);
            // Trace of index 9: nAvailableConfigTableColumnUID 0, nOrder 1, lActive 2, lDeleted 3,
            // lApproved 4, lAdded 5, nAddFacilityUID 6, nAddUserUID 7, nImportUID 8,
            // nConfigTableColumnUID 9.
            nConfigTableColumnUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Lists rows mapped to ConfigTableColumn under the same includeInactive flag as the other
        /// list calls. The result can be read only once.
        /// </summary>
        [Function(Name="spl_ConfigTableColumns_LIST")]
        public ISingleResult<ConfigTableColumn> spl_ConfigTableColumns_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<ConfigTableColumn>)(result.ReturnValue));
        }

        /// <summary>
        /// Returns a sequence for one UID. The caller selects the row, and an empty sequence must
        /// be handled by the caller.
        /// </summary>
        [Function(Name="spl_ConfigTableColumns_RETRIEVE")]
        public ISingleResult<ConfigTableColumn> spl_ConfigTableColumns_RETRIEVE([Parameter(Name="nConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nConfigTableColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID);
            return ((ISingleResult<ConfigTableColumn>)(result.ReturnValue));
        }

        /// <summary>
        /// Updates by key, with nOrder passed alongside the link to the AvailableConfigTableColumn
        /// row. The return is only the procedure's status code; no output parameter is read.
        /// </summary>
        [Function(Name="spl_ConfigTableColumns_UPDATE")]
        public int? spl_ConfigTableColumns_UPDATE([Parameter(Name="nConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nConfigTableColumnUID, [Parameter(Name="nAvailableConfigTableColumnUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAvailableConfigTableColumnUID, [Parameter(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID, nAvailableConfigTableColumnUID, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// The C# parameter is endDate, but the Parameter attribute names it EndDate. The attribute
        /// name is what reaches the database, so renaming the C# parameter alone does not change
        /// the call.
        /// </summary>
        [Function(Name="spl_Find_Deleted")]
        public int? spl_Find_Deleted([Parameter(Name="EndDate", DbType="DateTime")] System.Nullable<System.DateTime> endDate)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), endDate);
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// tableName is declared NVarChar(128), the width SQL Server uses for identifiers, and md5
        /// is declared NVarChar(32). These DbType sizes are what LINQ to SQL declares for the
        /// parameters it sends.
        /// </summary>
        [Function(Name="spl_DataTool_SetSelected")]
        public int? spl_DataTool_SetSelected([Parameter(Name="tableName", DbType="NVarChar(128)")] string tableName, [Parameter(Name="md5", DbType="NVarChar(32)")] string md5, [Parameter(Name="uid", DbType="Decimal(18,0)")] System.Nullable<decimal> uid)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableName, md5, uid);
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Deletes a log row by UID using the same argument layout as the other delete wrappers,
        /// with retMsg last.
        /// </summary>
        [Function(Name="spl_DataToolLogs_DELETE")]
        public int? spl_DataToolLogs_DELETE([Parameter(Name="nDataToolLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataToolLogUID, [Parameter(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 again: nDataToolLogUID 0, nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// cLog is declared NText, so log text is not held to the 50-character width declared for
        /// cType. The new key returns through nDataToolLogUID.
        /// </summary>
        [Function(Name="spl_DataToolLogs_INSERT")]
        public int? spl_DataToolLogs_INSERT([Parameter(Name="cType", DbType="NVarChar(50)")] string cType, [Parameter(Name="cLog", DbType="NText")] string cLog, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [Parameter(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [Parameter(Name="nDataToolLogUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nDataToolLogUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cType, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nDataToolLogUID);
            // Trace of index 9: cType 0, cLog 1, lActive 2, lDeleted 3, lApproved 4, lAdded 5,
            // nAddFacilityUID 6, nAddUserUID 7, nImportUID 8, nDataToolLogUID 9.
            nDataToolLogUID = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
            return ((int?)(result.ReturnValue));
        }

        /// <summary>
        /// Lists rows mapped to DataToolLog. Like the other ISingleResult calls, the sequence can
        /// be enumerated only once.
        /// </summary>
        [Function(Name="spl_DataToolLogs_LIST")]
        public ISingleResult<DataToolLog> spl_DataToolLogs_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<DataToolLog>)(result.ReturnValue));
        }

        /// <summary>
        /// Returns the log rows for one UID as a sequence. The caller chooses how to treat zero or
        /// several rows.
        /// </summary>
        [Function(Name="spl_DataToolLogs_RETRIEVE")]
        public ISingleResult<DataToolLog> spl_DataToolLogs_RETRIEVE([Parameter(Name="nDataToolLogUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataToolLogUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID);
            return ((ISingleResult<DataToolLog>)(result.ReturnValue));
        }
    }
}
