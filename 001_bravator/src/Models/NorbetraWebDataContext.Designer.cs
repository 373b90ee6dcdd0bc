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
		public System.Data.Linq.Table<Help> Help
		{
			get
			{
				return this.GetTable<Help>();
			}
		}
	
		public System.Data.Linq.Table<HelpNode> HelpNode
		{
			get
			{
				return this.GetTable<HelpNode>();
			}
		}
		
		public System.Data.Linq.Table<FacilityJobLink> FacilityJobLink
		{
			get
			{
				return this.GetTable<FacilityJobLink>();
			}
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_CallSheetFiles_UPDATE")]
        public int? spl_CallSheetFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nCallSheetFileUID", DbType = "Decimal(18,2)")] decimal? nCallSheetFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nCallSheetUID", DbType = "Decimal(18,2)")] decimal? nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFileUID", DbType = "Decimal(18,2)")] decimal? nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lPrivate", DbType = "Int")] int? lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetFileUID, nCallSheetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Facility_Relationship_List")]
        public ISingleResult<spl_Facility_Relationship_ListResult> spl_Facility_Relationship_List([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityUID", DbType = "decimal(18,1)")] decimal? nFacilityUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID);
            return ((ISingleResult<spl_Facility_Relationship_ListResult>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_FacilityJobLink_DELETE")]
        public int? spl_FacilityJobLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityJobLinkUID", DbType = "Decimal(18,2)")] decimal? nFacilityJobLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref byte? retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((byte?)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_FacilityJobLink_INSERT")]
        public int? spl_FacilityJobLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityUID", DbType = "Decimal(18,2)")] decimal? nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nJobNumberUID", DbType = "Decimal(18,2)")] decimal? nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nWorkingFacilityUID", DbType = "Decimal(18,2)")] decimal? nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDefault", DbType = "Int")] int? lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "Decimal(18,2)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "Decimal(18,2)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityJobLinkUID", DbType = "Decimal(18,2)")] ref decimal? nFacilityJobLinkUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityJobLinkUID);
            nFacilityJobLinkUID = ((decimal?)(result.GetParameterValue(11)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_FacilityJobLink_LIST")]
        public ISingleResult<FacilityJobLink> spl_FacilityJobLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<FacilityJobLink>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_FacilityJobLink_RETRIEVE")]
        public ISingleResult<FacilityJobLink> spl_FacilityJobLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityJobLinkUID", DbType = "Decimal(18,2)")] decimal? nFacilityJobLinkUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID);
            return ((ISingleResult<FacilityJobLink>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_FacilityJobLink_UPDATE")]
        public int? spl_FacilityJobLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityJobLinkUID", DbType = "Decimal(18,2)")] decimal? nFacilityJobLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityUID", DbType = "Decimal(18,2)")] decimal? nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nJobNumberUID", DbType = "Decimal(18,2)")] decimal? nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nWorkingFacilityUID", DbType = "Decimal(18,2)")] decimal? nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDefault", DbType = "Int")] int? lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID, nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_GetComboDataValues")]
        public ISingleResult<spl_GetComboDataValuesResult> spl_GetComboDataValues([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Table", DbType = "NVarChar(250)")] string Table, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Column", DbType = "NVarChar(250)")] string Column, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FacilityUID", DbType = "Decimal(18,2)")] decimal? FacilityUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table, Column, FacilityUID);
            return ((ISingleResult<spl_GetComboDataValuesResult>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_GetFindScreenSettings")]
        public ISingleResult<spl_GetFindScreenSettingsResult> spl_GetFindScreenSettings([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUserUID", DbType = "decimal(18,1)")] decimal? nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cContext", DbType = "nvarchar(200)")] string cContext)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, cContext);
            return ((ISingleResult<spl_GetFindScreenSettingsResult>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_GetSecurityGroupsForUser")]
        public ISingleResult<spl_GetSecurityGroupsForUserResult> spl_GetSecurityGroupsForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUserUID", DbType = "Decimal(18,2)")] decimal? nUserUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
            return ((ISingleResult<spl_GetSecurityGroupsForUserResult>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Help_DELETE")]
        public int? spl_Help_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpUID", DbType = "Decimal(18,2)")] decimal? nHelpUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref byte? retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((byte?)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Help_INSERT")]
        public int? spl_Help_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpParentUID", DbType = "Decimal(18,2)")] decimal? nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cTitle", DbType = "NVarChar(250)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "Decimal(18,2)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "Decimal(18,2)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpUID", DbType = "Decimal(18,2)")] ref decimal? nHelpUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpParentUID, cTitle, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nHelpUID);
            nHelpUID = ((decimal?)(result.GetParameterValue(9)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Help_LIST")]
        public ISingleResult<Help> spl_Help_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<Help>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Help_RETRIEVE")]
        public ISingleResult<Help> spl_Help_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpUID", DbType = "Decimal(18,2)")] decimal? nHelpUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID);
            return ((ISingleResult<Help>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_Help_UPDATE")]
        public int? spl_Help_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpUID", DbType = "Decimal(18,2)")] decimal? nHelpUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpParentUID", DbType = "Decimal(18,2)")] decimal? nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cTitle", DbType = "NVarChar(250)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID, nHelpParentUID, cTitle, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_HelpNode_DELETE")]
        public int? spl_HelpNode_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpNodeUID", DbType = "Decimal(18,2)")] decimal? nHelpNodeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref byte? retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((byte?)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_HelpNode_INSERT")]
        public int? spl_HelpNode_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpParentUID", DbType = "Decimal(18,2)")] decimal? nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cModel", DbType = "NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cView", DbType = "NVarChar(150)")] string cView, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cTitle", DbType = "NVarChar(150)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cContent", DbType = "NVarChar(MAX)")] string cContent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "Decimal(18,2)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "Decimal(18,2)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpNodeUID", DbType = "Decimal(18,2)")] ref decimal? nHelpNodeUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpParentUID, cModel, cView, cTitle, cContent, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nHelpNodeUID);
            nHelpNodeUID = ((decimal?)(result.GetParameterValue(12)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_HelpNode_LIST")]
        public ISingleResult<HelpNode> spl_HelpNode_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<HelpNode>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_HelpNode_RETRIEVE")]
        public ISingleResult<HelpNode> spl_HelpNode_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpNodeUID", DbType = "Decimal(18,2)")] decimal? nHelpNodeUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID);
            return ((ISingleResult<HelpNode>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_HelpNode_UPDATE")]
        public int? spl_HelpNode_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpNodeUID", DbType = "Decimal(18,2)")] decimal? nHelpNodeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nHelpParentUID", DbType = "Decimal(18,2)")] decimal? nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cModel", DbType = "NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cView", DbType = "NVarChar(150)")] string cView, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cTitle", DbType = "NVarChar(150)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cContent", DbType = "NVarChar(MAX)")] string cContent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID, nHelpParentUID, cModel, cView, cTitle, cContent, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((int?)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_NextUID")]
        public int? spl_NextUID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TableName", DbType="VarChar(50)")] string TableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LocationID", DbType="VarChar(50)")] string LocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShortNumber", DbType="Bit")] System.Nullable<bool> ShortNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetUID", DbType="VarChar(50)")] ref string RetUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), TableName, LocationID, ShortNumber, RetUID);
            RetUID = ((string)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_ProcedurePartDefaults_DELETE")]
        public int? spl_ProcedurePartDefaults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nProcedurePartDefaultUID", DbType = "Decimal(18,2)")] decimal? nProcedurePartDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "Decimal(18,2)")] decimal? nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "Decimal(18,2)")] decimal? nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref byte? retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedurePartDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((byte?)(result.GetParameterValue(3)));
            return ((int?)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "spl_ProcedurePartDefaults_INSERT")]
        public int? spl_ProcedurePartDefaults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nProcedureUID", DbType = "Decimal(18,2)")] decimal? nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nPartUID", DbType = "Decimal(18,2)")] decimal? nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nQuantity", DbType = "decimal(18,2)")] decimal? nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "Decimal(18,2)")] decimal? nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "Decimal(18,2)")] decimal? nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "Decimal(18,0)")] decimal? nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nProcedurePartDefaultUID", DbType = "Decimal(18,2)")] ref decimal? nProcedurePartDefaultUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedurePartDefaultUID);
            nProcedurePartDefaultUID = ((decimal?)(result.GetParameterValue(10)));
            return ((int?)(result.ReturnValue));
        }
	}
}
#pragma warning restore 1591
