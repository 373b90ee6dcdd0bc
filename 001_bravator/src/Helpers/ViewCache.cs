/*
 * Serves per-field screen configuration to views and caches each model's configuration rows in the
 * current request's Items, so the stored procedure runs at most once per model per request.
 * GetFieldConfig picks the field's row or a default one and fills in missing visibility,
 * enablement, render type and label. It then passes the label through L.__. When no render type is
 * set, one is chosen from the first letter of the field name.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;

#endregion

namespace bravator.Helpers
{
    public class ViewCache
    {
        /// <summary>
        /// Both return whatever the current request's Items holds under these keys, or null if
        /// nothing was stored there.
        /// </summary>
        public static ViewDataDictionary ViewData { get { return ( ViewDataDictionary )HttpContext.Current.Items[ "ViewData" ]; } }
        public static object Model { get { return HttpContext.Current.Items[ "Model" ]; } }

        public static List<spl_GetScreenConfigResult> GetScreenConfig( string Model )
        {
            IDictionary items = HttpContext.Current.Items;

            string key = Model + "_Config";
            if ( !items.Contains( key ) )
            {
                using ( var db = new NorbetraWebDataContext() )
                    items[ key ] = db.spl_GetScreenConfig( Model, null, null, "", ( ApplicationMode.Current ).ToString() ).ToList();
            }
            return ( List<spl_GetScreenConfigResult> )items[ key ];
        }

        public static spl_GetScreenConfigResult GetFieldConfig( string Model, string Field, spl_GetScreenConfigResult defaults = null)
        {
            var retval = GetScreenConfig( Model ).Where( @record => @record.fieldName == Field ).FirstOrDefault();


            if ( retval == null)
            {
                retval = defaults ?? new spl_GetScreenConfigResult
                {
                    fieldLabel = Field.ToDefaultLabel(),
                    fieldName = Field,
                    isVisible = true,
                    isEnabled = true,
                    renderType = getDefaultRenderType(Field)
                };
            }

            // retval may be an element of the cached list, so these assignments and the label
            // translation below change the cached record for the rest of the request.
            retval.isVisible = retval.isVisible ?? true;
            retval.isEnabled = retval.isEnabled ?? true;

            if ( string.IsNullOrEmpty( retval.renderType ) )
                retval.renderType = getDefaultRenderType( Field );

            if ( string.IsNullOrEmpty( retval.fieldLabel ) )
                retval.fieldLabel = retval.fieldName.ToDefaultLabel();

            retval.fieldLabel = L.__( retval.fieldLabel );

            return retval;
        }

        static string getDefaultRenderType( string fieldName )
        {
            // fieldName must be non-empty; for example "lActive" gives Checkbox, "mnuFile" Menu,
            // "mNotes" Memo, "tStart" DatePicker and "cName" Textbox.
            switch ( fieldName[ 0 ] )
            {
                case 'l':
                    return "Checkbox";
                case 'm':
                    if ( fieldName.StartsWith( "mnu" ) )
                        return "Menu";
                    return "Memo";
                case 'n':
                    if ( fieldName.Contains( "UID" ) )
                        return "Number";
                    return "Number";
                case 't':
                    return "DatePicker";
                default:
                    return "Textbox";
            }
        }
    }
}
