#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.Reflection;
	
	
	public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// The FunctionAttribute Name, not the C# method name, decides which database procedure
		/// runs, so renaming the method is harmless but editing the Name string retargets the call.
		/// Each ParameterAttribute Name and DbType sets the SQL parameter name and type.
		/// Decimal(18,0) keys arrive as decimal?, and the l-prefixed flags go over as Int. This
		/// update takes nUpdateFacilityUID before nUpdateUserUID, which is the reverse of the
		/// DELETE methods below, so positional callers must follow each method's own order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Formats_UPDATE")]
		public System.Nullable<int> spl_Formats_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormatUI", DbType="NVarChar(50)")] string cFormatUI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Int")] System.Nullable<int> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// GetCurrentMethod returns a MethodBase, and the cast to MethodInfo is what
			// ExecuteMethodCall needs. It uses that metadata to pair each argument with its
			// attribute by position. A null nullable argument is sent as a database NULL. Adding,
			// removing or reordering a parameter means changing both the signature and this
			// argument list in step.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID, cFormatUI, nScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// For a procedure mapped to a scalar result, ReturnValue holds the procedure's RETURN
			// code, boxed. The cast to int? lets a missing value come back as null instead of
			// throwing.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The final ref parameter is both an input and an output. Whatever the caller puts in it
		/// is sent in, and after execution it is overwritten with the value the procedure wrote.
		/// Callers usually pass null and read the new link key afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_CallSheetPartsLink_INSERT")]
		public System.Nullable<int> spl_CallSheetPartsLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tUsedDate", DbType="DateTime")] System.Nullable<System.DateTime> tUsedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nCallSheetPartLinkUID)
		{
			// nCallSheetPartLinkUID is the fourteenth argument, so its zero-based position here is
			// 13. The read-back line below depends on that position staying put.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetPartLinkUID);
			// GetParameterValue indexes by the zero-based position in the method signature: 14
			// parameters give 0 to 13, and 13 is the ref key. If a parameter is inserted before it
			// without bumping this index, the wrong value is cast to decimal?, which either throws
			// or returns a wrong key.
			nCallSheetPartLinkUID = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			// Read after the output parameter has been copied. Both come from the same
			// IExecuteResult, so the order of these two lines does not matter for correctness.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This procedure follows the same insert shape as the call-sheet link: data fields, four
		/// flags, the adding facility and user, an import key, and a trailing ref key. The interval
		/// and its unit are passed as strings, not numbers, so any parsing happens in the database
		/// or in callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_AssetServices_INSERT")]
		public System.Nullable<int> spl_AssetServices_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInterval", DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIntervalUOM", DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetServiceUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAssetServiceUID)
		{
			// There are 14 arguments, and nAssetServiceUID is the last, at zero-based position 13.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetServiceUID);
			// This copies the procedure's output key into the caller's ref variable. Without this
			// assignment, the caller would keep the value it passed in, because ExecuteMethodCall
			// does not write back to C# ref parameters by itself.
			nAssetServiceUID = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// A delete takes only the key and the acting user and facility, then reports through
		/// retMsg, a TinyInt output mapped to byte?. This method and the other two DELETE methods
		/// share this four-parameter layout with the user before the facility.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Alerts_DELETE")]
		public System.Nullable<int> spl_Alerts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in as well as read back. Its incoming value reaches the procedure
			// as an input, and any NULL is sent as a database NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth of four parameters, so its zero-based position is 3. The cast
			// to byte? matches the TinyInt DbType; changing one without the other would make this
			// cast fail at run time.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This is the widest insert here, with 18 parameters. The NVarChar(MAX) mappings on the
		/// email body and query text let those values be sent without a fixed length. The shorter
		/// NVarChar sizes declare how the other strings are typed on the wire.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Alerts_INSERT")]
		public System.Nullable<int> spl_Alerts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertName", DbType="NVarChar(50)")] string cAlertName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertDescription", DbType="NVarChar(200)")] string cAlertDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertType", DbType="NVarChar(50)")] string cAlertType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReportName", DbType="NVarChar(50)")] string cReportName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailSubject", DbType="NVarChar(200)")] string cEmailSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailBody", DbType="NVarChar(MAX)")] string cEmailBody, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSQLQuery", DbType="NVarChar(MAX)")] string cSQLQuery, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSkipIfEmpty", DbType="Int")] System.Nullable<int> lSkipIfEmpty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nAlertUID)
		{
			// The argument order here mirrors the signature exactly, ending with nAlertUID at
			// zero-based position 17.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertUID);
			// 18 parameters give positions 0 to 17, so 17 picks out the ref nAlertUID that the
			// procedure fills with the new key.
			nAlertUID = ((System.Nullable<decimal>)(result.GetParameterValue(17)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is an Int flag sent as given. Which rows a given value selects is
		/// decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Alerts_LIST")]
		public ISingleResult<Alert> spl_Alerts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// When the method's return type is ISingleResult<T>, ExecuteMethodCall maps the
			// procedure's first result set onto T by column name instead of reading a return code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The ISingleResult is backed by a live reader and can be enumerated only once. A
			// second enumeration throws, so callers that need the rows twice should copy them to a
			// list first.
			return ((ISingleResult<Alert>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lookup by key returns the same Alert row shape as the list, so a caller expecting one
		/// row should take the first element and handle an empty result when the key does not
		/// exist.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Alerts_RETRIEVE")]
		public ISingleResult<Alert> spl_Alerts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID);
			// As with the list, these results stream from the database and can be iterated a
			// single time.
			return ((ISingleResult<Alert>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The update repeats every insert field, led by the key, and carries no output parameter,
		/// so its only feedback is the return code. Unlike the insert, the trailing audit pair is
		/// the update facility and update user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_Alerts_UPDATE")]
		public System.Nullable<int> spl_Alerts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertName", DbType="NVarChar(50)")] string cAlertName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertDescription", DbType="NVarChar(200)")] string cAlertDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertType", DbType="NVarChar(50)")] string cAlertType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReportName", DbType="NVarChar(50)")] string cReportName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailSubject", DbType="NVarChar(200)")] string cEmailSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailBody", DbType="NVarChar(MAX)")] string cEmailBody, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSQLQuery", DbType="NVarChar(MAX)")] string cSQLQuery, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSkipIfEmpty", DbType="Int")] System.Nullable<int> lSkipIfEmpty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// There are 18 arguments in signature order. No GetParameterValue call follows,
			// because no parameter here is ref.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This has the same four-parameter delete shape as the alert delete, with the user before
		/// the facility and retMsg last as a TinyInt output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefaults_DELETE")]
		public System.Nullable<int> spl_ImportDefaults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg sits at position 3 of 0 to 3, so it is read back the same way as in the alert
			// delete.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Table and column names are typed NVarChar(128), which matches SQL Server's limit for
		/// identifier names. The new key comes back through the trailing ref nImportDefaultUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefaults_INSERT")]
		public System.Nullable<int> spl_ImportDefaults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDefaultRecordUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDefaultRecordUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefaultUID);
			// There are 12 parameters, numbered 0 to 11, and 11 is the ref nImportDefaultUID.
			nImportDefaultUID = ((System.Nullable<decimal>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This returns ImportDefault rows mapped from the procedure's result set, filtered by the
		/// includeInactive flag as the procedure decides.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefaults_LIST")]
		public ISingleResult<ImportDefault> spl_ImportDefaults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// This is a single-pass result, like the other LIST methods.
			return ((ISingleResult<ImportDefault>)(result.ReturnValue));
		}
		
		/// <summary>
		/// A key that does not exist yields an empty sequence, not null, because the result object
		/// itself is always returned.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefaults_RETRIEVE")]
		public ISingleResult<ImportDefault> spl_ImportDefaults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID);
			// This is the same single-pass, column-name-mapped result as the list.
			return ((ISingleResult<ImportDefault>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The update mirrors the insert's fields after the key, ending with the facility, user and
		/// import keys. It has no output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefaults_UPDATE")]
		public System.Nullable<int> spl_ImportDefaults_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDefaultRecordUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nDefaultRecordUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// There are 12 arguments in signature order, with nothing read back but the return
			// code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID, nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This has the same four-parameter delete layout as the other two DELETE methods, with
		/// retMsg reported back as byte?.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitions_DELETE")]
		public System.Nullable<int> spl_ImportDefinitions_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is at position 3, the last of four.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This is the smallest insert here, with one description field and the shared flag and
		/// audit parameters, then the ref key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitions_INSERT")]
		public System.Nullable<int> spl_ImportDefinitions_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] ref System.Nullable<decimal> nImportDefinitionUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefinitionUID);
			// There are 9 parameters, numbered 0 to 8, so 8 is the ref nImportDefinitionUID that
			// receives the generated key.
			nImportDefinitionUID = ((System.Nullable<decimal>)(result.GetParameterValue(8)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This lists ImportDefinition rows, subject to the includeInactive flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitions_LIST")]
		public ISingleResult<ImportDefinition> spl_ImportDefinitions_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast succeeds because the method's declared return type tells ExecuteMethodCall
			// to build an ISingleResult<ImportDefinition>.
			return ((ISingleResult<ImportDefinition>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This is a lookup by key that returns zero or more ImportDefinition rows, as the
		/// procedure yields them.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitions_RETRIEVE")]
		public ISingleResult<ImportDefinition> spl_ImportDefinitions_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID);
			return ((ISingleResult<ImportDefinition>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The update takes the key first, then the description, flags and update audit keys, in
		/// the same order as the argument list passed below.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="spl_ImportDefinitions_UPDATE")]
		public System.Nullable<int> spl_ImportDefinitions_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="Decimal(18,0)")] System.Nullable<decimal> nImportUID)
		{
			// There are 9 arguments in signature order. The result is only the procedure's return
			// code, cast to int?.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
