/*
 * Supplies the shared request pipeline for the controllers, plus the accreditation controller
 * itself. Before each action it sets the default culture, stops Edit posts whose ModelState is
 * already invalid, and redirects to an alternate view for the current application mode. It then
 * refuses actions that the mode or the user's group membership does not allow, and logs off a
 * signed-in user whose license is no longer reserved. After each action it records license access
 * and keeps ViewData and the model in HttpContext.Items; on an exception it logs with the model
 * attached. UpdateModel binds forms in the user's culture, while AddFile and TakeFile pass exports
 * between requests through application state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using System.Security.Principal;
using System.Security.Cryptography;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;
using bravator.Models;
using bravator.Utility;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    /// <summary>
    /// Controllers deriving from this get the checks in OnActionExecuting, and a Table attribute on
    /// the derived class decides whether the permission and Edit-post checks apply.
    /// </summary>
    public class ControllerBase : Controller
    {
        protected void LockScreen()
        {
            // The flag goes into both ViewData and the request's Items, so code that has no access
            // to this controller's ViewData can still see it during the same request.
            ViewData["locked"] = true;
            System.Web.HttpContext.Current.Items[ "locked" ] = true;
        }

        /// <summary>
        /// "descending" for a sort direction that starts with "desc", else "ascending", for a dynamic LINQ OrderBy.
        /// </summary>
        protected static string SafeSortDirection(string sortDirection)
        {
            // For example " Desc" and "DESCENDING" give "descending", while "asc", "up" or an
            // empty string give "ascending"; only these two words ever reach the OrderBy text.
            return sortDirection.Trim().StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "descending" : "ascending";
        }

        /// <summary>
        /// Keeps an export in application state, which every user and request shares, under a random id and
        /// the user who made it, until TakeFile collects it.
        /// </summary>
        protected int AddFile(byte[] file)
        {
            byte[] idBytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(idBytes);
            // Masking with int.MaxValue clears the sign bit so the id is never negative; bytes
            // that read as -1 become 2147483647.
            int fileId = BitConverter.ToInt32(idBytes, 0) & int.MaxValue;

            // Application state is shared by all requests, so the lock keeps the create-if-absent
            // step and the add from interleaving with another request's.
            HttpContext.Application.Lock();
            try
            {
                if (HttpContext.Application["files"] == null)
                {
                    // Both dictionaries are created together, so when "files" exists TakeFile can
                    // expect "fileOwners" too.
                    HttpContext.Application["files"] = new Dictionary<int, byte[]>();
                    HttpContext.Application["fileOwners"] = new Dictionary<int, string>();
                }
                var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;

                // A taken id moves on to the next free one.
                while (files.ContainsKey(fileId)) fileId++;
                files.Add(fileId, file);
                (HttpContext.Application["fileOwners"] as Dictionary<int, string>)[fileId] = User.Identity.Name;
            }
            finally
            {
                HttpContext.Application.UnLock();
            }
            // The client sends this id back later, and TakeFile returns the bytes only to the same
            // user name.
            return fileId;
        }

        /// <summary>
        /// The export stored under fileId, removed so that it is downloaded once only; null when there is none
        /// or another user made it.
        /// </summary>
        protected byte[] TakeFile(int fileId)
        {
            HttpContext.Application.Lock();
            try
            {
                var files = HttpContext.Application["files"] as Dictionary<int, byte[]>;
                var owners = HttpContext.Application["fileOwners"] as Dictionary<int, string>;
                // Null covers three cases: nothing has been stored yet, the id is unknown or
                // already taken, or the stored owner name differs from the caller's.
                if (files == null || !files.ContainsKey(fileId) || owners[fileId] != User.Identity.Name)
                {
                    return null;
                }
                byte[] file = files[fileId];
                // Both entries are removed under the same lock, so a second request for this id
                // gets null.
                files.Remove(fileId);
                owners.Remove(fileId);
                return file;
            }
            finally
            {
                HttpContext.Application.UnLock();
            }
        }

        /// <summary>
        /// Unlike Controller.UpdateModel, this never throws: any exception is swallowed, and the
        /// caller goes on to validate whatever was bound. Both cultures are set first so numbers
        /// and dates parse in the user's format.
        /// </summary>
        protected void UpdateModel<TModel>( TModel model, IValueProvider submitted = null ) where TModel : class {
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
            Thread.CurrentThread.CurrentUICulture = LocalizationService.GetUserCulture();
            try {
                // Clearing drops errors left over from binding the action's own parameters, which
                // FormSubmitFailsSecurityCheck has already examined.
                this.ModelState.Clear();
                if ( submitted != null ) {
                    base.TryUpdateModel( model, submitted );
                }
                else {
                    base.TryUpdateModel( model );
                }
                // The fill-in pass reads the controller's ValueProvider, not the submitted
                // collection.
                this.updateModelState( model, this.ValueProvider );
            }
            catch ( Exception ) {
            }

        }

        protected override void OnActionExecuted( ActionExecutedContext filterContext )
        {
            // Every completed action refreshes the license access time for the current mode and
            // the user's token.
            var accessToken = NorbetraUser.CurrentUser.GetAccessToken();
            Licensing.UpdateAccessTime(ApplicationMode.Current,accessToken);

            // Stored so that code running later in the same request can reach the view data and
            // model without this controller.
            filterContext.HttpContext.Items[ "ViewData" ] = ViewData;
            filterContext.HttpContext.Items[ "Model" ] = ViewData.Model;
            base.OnActionExecuted( filterContext );
        }

        protected override void OnActionExecuting( ActionExecutingContext filterContext )
        {
            // Only CurrentCulture is set here; Edit posts switch to the user's culture in
            // FormSubmitFailsSecurityCheck, and UpdateModel switches both cultures.
            CultureInfo culture = LocalizationService.GetDefaultCulture(); 
            Thread.CurrentThread.CurrentCulture = culture;

            if (FormSubmitFailsSecurityCheck(filterContext) )
            {
                filterContext.Result = Json( new ExtValidationError( ModelState ) );
            }
            else
            {
                var alternateViews = ( AlternateViewAttribute[] )filterContext.ActionDescriptor.GetCustomAttributes( typeof( AlternateViewAttribute ), true );

                // The first attribute whose mode matches the current one wins, and the redirect
                // carries the current route values.
                if ( alternateViews.Length > 0 ) {
                    foreach ( var alternateView in alternateViews ) {
                        if ( alternateView.Mode == ApplicationMode.Current ) {
                            filterContext.Result = RedirectToAction( alternateView.AlternateView, filterContext.RouteData.Values );
                            return;
                        }
                    }
                }

                if ( false == this.UserCanExecuteAction( filterContext ) ) {

                    // For AJAX calls the JSON holds the group error added by UserCanExecuteAction;
                    // a refusal from the mode check adds no error of its own.
                    if ( filterContext.HttpContext.Request.IsAjaxRequest() ) {
                        filterContext.Result = Json( new ExtValidationError( ModelState ) );
                    } else {

                        filterContext.Result = new RedirectResult("~/Error/Unauthorized");
                    }
                    return;
                }

                // A user id above zero means someone is signed in. When their license is no longer
                // reserved they are logged off, but no Result is set, so the action still runs.
                if ( NorbetraUser.CurrentUser.nUserUID > 0 ) {

                    var accessToken = NorbetraUser.CurrentUser.GetAccessToken();

                    if ( !Licensing.IsLicenseReserved( ApplicationMode.CurrentOrMetCal, accessToken ) ) {
                        // Log off if license lost
                        new AuthenticationController() { ControllerContext = filterContext }.LogOff();
                    }
                }

                if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal) {
                    // In customer portal mode the security cache is invalidated on every request,
                    // so permission lookups are made afresh each time.
                    UCIData.InvalidateSecurityCache();
                }

                base.OnActionExecuting( filterContext );
            }
        }

        private bool UserCanExecuteAction( ActionExecutingContext filterContext ) {
            var actionDescriptor = filterContext.ActionDescriptor;

            // In portal mode an action is allowed when the controller's AllowedModes lists ALL or
            // the portal, or the action's own list does. AccreditationController lists neither,
            // and its actions have none, so all of them are refused.
            if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal){
                var ctlAttr = (AllowedModesAttribute)this.GetType().GetCustomAttributes(typeof(AllowedModesAttribute), true).FirstOrDefault();
                if (ctlAttr == null || !ctlAttr.AllowedModes.Contains(ModuleType.ALL)) {
                    if (ctlAttr == null || !ctlAttr.AllowedModes.Contains(ModuleType.METTeamCustomerPortal)) {
                        var actAttr = (AllowedModesAttribute)filterContext.ActionDescriptor.GetCustomAttributes(typeof(AllowedModesAttribute), true).FirstOrDefault();
                        if (actAttr == null || !actAttr.AllowedModes.Contains(ModuleType.METTeamCustomerPortal)) {
                            if (actAttr == null || !actAttr.AllowedModes.Contains(ModuleType.ALL))
                            return false;
                        }
                    }
                }
            }
        
            // A controller without a Table attribute skips the permission lookup and is allowed.
            var tableAttr = ( TableAttribute )this.GetType().GetCustomAttributes( typeof( TableAttribute ), true ).FirstOrDefault();

            if ( tableAttr == null ) {
                return true;
            }

            string table = tableAttr.Name;

            // The lookup key is the table name plus the action name, for example "Addresses" and
            // "Delete"; when no Enabled property is found, the action is allowed.
            var band = UCIData.GetFieldProperty(table, actionDescriptor.ActionName,"Enabled","");

            if ( band == null ) {
                return true;
            }

            bool satisfied = FormHelper.IsUsersGroupMembershipSatisfied( band );

            if ( !satisfied ) {
                var validationStates = this.ViewData.ModelState;
                // The error is stored under a general key so the ExtValidationError returned by
                // OnActionExecuting carries a message.
                validationStates.AddModelError( "GENERAL_VALIDATION_ERROR", L.__("AN_ERROR_SAVING_THE_DAT_MSG") );
            }

            return satisfied;
        }

        private bool FormSubmitFailsSecurityCheck( ActionExecutingContext filterContext )
        {
            ActionDescriptor actionDescriptor = filterContext.ActionDescriptor;
            // Only POSTs to actions named Edit, on controllers with a Table attribute, are
            // checked; everything else passes.
            if ( actionDescriptor.ActionName != "Edit" || Request.HttpMethod != "POST" )
            {
                return false;
            }
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();
            TableAttribute tableAttr = ( TableAttribute )this.GetType().GetCustomAttributes( typeof( TableAttribute ), true ).FirstOrDefault();

            if ( tableAttr == null )
            {
                return false;
            }

            var validationStates = this.ViewData.ModelState;

            // At this point ModelState holds only the results of binding the action's parameters,
            // since the action itself has not run yet.
            if ( false == validationStates.IsValid )
            {
                filterContext.Result = Json( new ExtValidationError( ModelState ) );
                return true;
            }
            return false;
        }
        /// <summary>
        /// This code will handle any errors thrown within an Action method within a controller that extends ControllerBase.
        /// The current model, if any, is attached to the exception as JSON before it is logged. For AJAX requests
        /// the error message is returned as a JSON result.
        /// </summary>
        /// <param name="context"></param>
        protected override void OnException( ExceptionContext context ) {
            object model = null;
            
            if (context.Controller != null && context.Controller.ViewData != null && context.Controller.ViewData.Model != null) {
                model = context.Controller.ViewData.Model;
            }

            if (model != null) {
                // Double quotes are swapped for single ones before the JSON is added to the
                // exception's Data that goes to the logger.
                context.Exception.Data.Add("Model State", model.ToJSON().Replace("\"", "'"));
            }

            LogError( context.Exception, "");

            // Only AJAX requests get the exception message as a failure result and are marked
            // handled; other requests keep the exception for the normal error handling.
            if ( context.HttpContext.Request.IsAjaxRequest() ) {
                context.Result = base.Json( new SimpleAjaxResult( false, context.Exception.Message ) );
                context.ExceptionHandled = true;
            } 
        }

        /// <summary>
        /// Virtual so a derived controller can change where errors and messages go; both pass the
        /// current HTTP context and route data to Logger.
        /// </summary>
        protected virtual void LogError( Exception err, String additional = "" ) {
            Logger.Log( err, System.Web.HttpContext.Current, this.RouteData, additional );
        }

        protected virtual void LogMessage( Logger.Severity severity, Logger.LogType type, String message) {
            Logger.Log( severity, type, System.Web.HttpContext.Current, this.RouteData, message );
        }

        /// <summary>
        /// Walks each writable property of the model that has a posted value. It records the posted
        /// value in ModelState when binding left none, so a form sent back with errors still shows
        /// what the user typed. String properties that are still null get the raw posted text.
        /// </summary>
        private void updateModelState(object model, IValueProvider submitted)
        {
            var type = model.GetType();
            var properties = TypeDescriptor.GetProvider(type).GetTypeDescriptor(model).GetProperties().Cast<PropertyDescriptor>().ToList();
            var meta = new CustomModelMetadataProvider();
            foreach (var prop in properties)
            {
                if (!prop.IsReadOnly)
                {
                    var pname = prop.Name;
                    var value = submitted.GetValue(pname);

                    if (value != null)
                    {
                        if (!ModelState.ContainsKey(pname))
                        {
                            ModelState.Add(pname, new ModelState { Value = value });
                            if (prop.PropertyType == typeof(String))
                            {
                                var tmp = prop.GetValue(model);
                                if (tmp == null && value.AttemptedValue != null)
                                {
                                    prop.SetValue(model, value.AttemptedValue);
                                }
                            }
                        }
                        else if (ModelState[pname].Value == null)
                        {
                            // a field the binder already marked invalid still shows what was posted
                            ModelState[pname].Value = value;
                        }

                        // Dates may arrive as tick counts: a value such as "638000000000000000"
                        // parses as a long, is converted with ParseTicksUTC and set on the model.
                        // Binder errors whose message contains those digits are then removed.
                        if (prop.PropertyType == typeof(DateTime) || prop.PropertyType == typeof(DateTime?))
                        {
                            long ticks = 0;
                            if (long.TryParse(value.AttemptedValue, out ticks))
                            {
                                prop.SetValue(model, Helper.ParseTicksUTC(ticks));
                                if (ModelState != null && ModelState[pname] != null && ModelState[pname].Errors != null && ModelState[pname].Errors.Count > 0)
                                {
                                    for(int i = 0; i < ModelState[pname].Errors.Count; i++) {
                                        if(ModelState[pname].Errors[i].ErrorMessage.Contains(ticks.ToString())) {
                                            ModelState[pname].Errors.RemoveAt(i);
                                            // Stepping back after RemoveAt keeps the loop on the
                                            // element that moved into the removed slot.
                                            i--;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Permissions are looked up under the table name "Accreditations", and this mode list lets the
    /// controller run in the three listed modes.
    /// </summary>
    [Table(Name="Accreditations")]
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamMobile, ModuleType.METTeamExpress)]
    public class AccreditationController : ControllerBase
    {
        public ActionResult Index() {
            return RedirectToActionPermanent( "List" );
        }

        public ActionResult Test() {
            return new RedirectResult( "/" );
        }

        public ActionResult Create()
        {
            var model = new Accreditation();
            // A new accreditation starts with lActive set to -1 and shares the Edit view, with
            // ViewData["Action"] telling the view it is an insert.
            model.lActive = -1;
            ViewData[ "Action" ] = "Insert";
            return View( "Edit", model );
        }

        [HttpPost]
        public JsonResult Create( FormCollection submitted )
        {
            try
            {
                var record = new Accreditation();
                this.UpdateModel( record, submitted );

                record.Validate( this.ModelState );

                if ( false == this.ModelState.IsValid )
                {
                    return Json( new ExtValidationError( this.ModelState ) );
                }
                else
                {

                    decimal uid = record.Insert();
                    if (uid > 0)
                    {
                        // Success answers with an anonymous object carrying the new id, not with
                        // SimpleAjaxResult, so the client reads nAccreditationUID.
                        return Json(new {success = true, nAccreditationUID = uid});
                    }
                    return Json( new SimpleAjaxResult( false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") ) );
                }
            }
            catch
            {
                return Json( new SimpleAjaxResult( false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") ) );
            }
        }

        public ActionResult Edit( decimal id )
        {
            var model = Accreditation.Retrieve( id );
            ViewData[ "Action" ] = "Edit";
            return View( "Edit", model );
        }

        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit( decimal id, FormCollection submitted )
        {
            // Being named Edit, this post is also pre-checked by FormSubmitFailsSecurityCheck
            // before it runs.
            var accreditation = Accreditation.Retrieve( id );
            this.UpdateModel( accreditation, submitted );
            accreditation.Validate( this.ModelState );

            if( false == this.ModelState.IsValid )
            {
                return Json( new ExtValidationError( this.ModelState ) );
            }

            try
            {
                accreditation.Update();
            }
            catch( Exception e )
            {
                LogError(e);
                return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_SAVING_THE_DAT_MSG") ) );
            }

            return Json( new SimpleAjaxResult( true, L.__("ACCREDITATION_SAVED") ) );
        }

        [HttpPost]
        public ActionResult Delete( long id )
        {
            var department = Accreditation.Retrieve( id );
            var result = department == null ? ( byte )DDT.ExceptionReturns.ExceptionReturnNotFound : department.Delete();

            switch( result )
            {
                case ( byte )DDT.ExceptionReturns.ExceptionReturnSuccess:
                    return Json( new SimpleAjaxResult( true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG") ) );
                case ( byte )DDT.ExceptionReturns.ExceptionReturnCannotDelete:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_CANNOT_BE_DELETED_MSG") ) );
                case ( byte )DDT.ExceptionReturns.ExceptionReturnNotFound:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_NOT_LOCATED_MSG") ) );
                default:
                    return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_OCCURED_MSG") ) );
            }
        }

        public ActionResult Find()
        {
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs( HttpVerbs.Post )]
        public ActionResult ListData( int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            var users = Accreditation.GetList( includeInactive );
            if( false == string.IsNullOrEmpty( filterColumn ) && false == string.IsNullOrEmpty( filterValue ) )
            {
                // The column name passes through AsDbIdentifier before it goes into the dynamic
                // expression, and the filter text is bound as parameter @0. The filter applies
                // only when both column and value are non-empty.
                users = users.Where( "{0}.Contains( @0 )".Frmt( filterColumn.AsDbIdentifier() ), filterValue );
            }

            if( false == string.IsNullOrEmpty( sortColumn ) && false == string.IsNullOrEmpty( sortDirection ) )
            {
                // Dynamic LINQ accepts "asc" and "desc" as well as the longer words from
                // SafeSortDirection; sorting needs both a column and a direction.
                var direction = sortDirection.Trim().StartsWith( "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc";
                users = users.OrderBy( "{0} {1}".Frmt( sortColumn.AsDbIdentifier(), direction ) );
            }

            // The total is counted after filtering and before Paginate, so the client sees the
            // full match count, for example 60, while data holds one page of up to recordCount
            // rows.
            var results = new { total = users.Count(), data = users.Paginate( recordStart, recordCount ) };
            var jsonResult = Json( results );
            return jsonResult;
        }
    }
}
