namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Reflection;
    
    
    public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
    {
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_EstimateItems_LIST")]
        public ISingleResult<EstimateItem> spl_EstimateItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<EstimateItem>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_EstimateItems_RETRIEVE")]
        public ISingleResult<EstimateItem> spl_EstimateItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateItemUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateItemUID);
            return ((ISingleResult<EstimateItem>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_EstimateItems_UPDATE")]
        public System.Nullable<int> spl_EstimateItems_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContractUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nContractUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReference", DbType="NVarChar(50)")] string cReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotal", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(1000)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lEstISOCert", DbType="Int")] System.Nullable<int> lEstISOCert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateItemUID, nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_DELETE")]
        public System.Nullable<int> spl_ExDef_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nExDefUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_GetExtendedDataDefinitions")]
        public ISingleResult<ExDef> spl_ExDef_GetExtendedDataDefinitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Type", DbType="NVarChar(128)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IncludeHidden", DbType="Int")] System.Nullable<int> includeHidden)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, includeHidden);
            return ((ISingleResult<ExDef>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_INSERT")]
        public System.Nullable<int> spl_ExDef_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExType", DbType="NVarChar(50)")] string cExType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExName", DbType="NVarChar(50)")] string cExName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisplayName", DbType="NVarChar(50)")] string cDisplayName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataType", DbType="NVarChar(50)")] string cDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataType", DbType="Int")] System.Nullable<int> nDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lVisible", DbType="Int")] System.Nullable<int> lVisible, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nExDefUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nExDefUID);
            nExDefUID = ((System.Nullable<decimal>)(result.GetParameterValue(15)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_LIST")]
        public ISingleResult<ExDef> spl_ExDef_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<ExDef>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_RETRIEVE")]
        public ISingleResult<ExDef> spl_ExDef_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nExDefUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID);
            return ((ISingleResult<ExDef>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ExDef_UPDATE")]
        public System.Nullable<int> spl_ExDef_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nExDefUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExType", DbType="NVarChar(50)")] string cExType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExName", DbType="NVarChar(50)")] string cExName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisplayName", DbType="NVarChar(50)")] string cDisplayName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataType", DbType="NVarChar(50)")] string cDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataType", DbType="Int")] System.Nullable<int> nDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lVisible", DbType="Int")] System.Nullable<int> lVisible, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID, cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItems_DELETE")]
        public System.Nullable<int> spl_InvoiceItems_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItems_INSERT")]
        public System.Nullable<int> spl_InvoiceItems_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLaborUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] System.Nullable<decimal> nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nInvoiceItemUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceItemUID);
            nInvoiceItemUID = ((System.Nullable<decimal>)(result.GetParameterValue(21)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItems_LIST")]
        public ISingleResult<InvoiceItem> spl_InvoiceItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<InvoiceItem>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItems_RETRIEVE")]
        public ISingleResult<InvoiceItem> spl_InvoiceItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID);
            return ((ISingleResult<InvoiceItem>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_InvoiceItems_UPDATE")]
        public System.Nullable<int> spl_InvoiceItems_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nLaborUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] System.Nullable<decimal> nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID, nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_PartEx_DELETE")]
        public System.Nullable<int> spl_PartEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartExUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
    }
}
#pragma warning restore 1591
