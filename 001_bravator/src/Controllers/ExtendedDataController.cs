/*
 * Serves the screens and AJAX calls for defining and showing extended data fields: the ExDef rows
 * that name the properties of a model type such as AssetEx. A numeric type index from the client
 * is mapped by getTypeNameFromIndex to a base type name, and each action appends "Ex" to reach the
 * extended table name. Definitions are created, updated, deleted and renumbered through ExDef
 * methods. Reflection is used both to read a record's values by field name and to list model
 * properties not yet defined. When a definition is saved, matching context elements are pointed at
 * the saved ExDef ID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Reflection;

using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;



namespace bravator.Controllers
{
	/// <summary>
	/// The ExtendedDataController is primarily oriented towards displaying and editing the 
	/// data fields defined in the ExDef (Extended Data Definition) table.
	/// </summary>
    public class ExtendedDataController : Controller
    {        
		#region UI
		
		[ConfigurationPermissionRequired]
        public ActionResult Edit()
        {
			return View();
		}
		
		#endregion
		
		#region ExtendedData

        /// <summary>
        /// Builds the JSON for one record of extended data. It loads the visible definitions, then
        /// the stored record, or a blank one when none exists, so a record without saved data still
        /// lists every field. Each defined field's value is read by its property name.
        /// </summary>
        public string GetExtendedData(string Type, long ID)
        {

            List<ExDef> defs = ExtendedData.GetDefinitionsForType(Type, false);

            MetTrackModel instance = ExtendedData.GetExtendedData( Type, ID ) ?? ExtendedData.NewExtendedData( Type );

            List<object> ex = new List<object>();

            foreach( ExDef def in defs )
            {
                PropertyInfo info = instance.GetType().GetProperty( def.cExName );
                object val = ConfigHelper.GetPropertyValueByName( instance, def.cExName );
                ex.Add( new {
                    ID = def.nExDefUID,
                    Name = def.cExName,
                    DisplayName = def.cDisplayName,
                    Value = val == null ? "" : ((def.nDataType ?? 0) == 8 ? toYesOrNo( val ) : val ),
                    def.nDataType
                });
            }

            // The custom date converter formats DateTime values, and null members are left out of
            // the output.
            JsonSerializerSettings jss = new JsonSerializerSettings();
            jss.Converters.Add( new JsonDateConverter() );
            jss.NullValueHandling = NullValueHandling.Ignore;

            // Response is null when the controller runs without an HTTP context, so the content
            // type is set only when there is one.
            if(this.Response != null)
                this.Response.ContentType = "application/json";

            return Newtonsoft.Json.JsonConvert.SerializeObject( 
                 new { 
                    totalRecords = ex.Count, 
                    records = ex
                }, Newtonsoft.Json.Formatting.Indented, jss );
        }
		
        private string getExtendedDataTableName(string Type)
        {
            if (Type.StartsWith("Type"))
			    return "TypesEx";
			else if (! Type.EndsWith("Ex")) 
				return Type + "Ex";
			else 
			   return Type;
        }
		
		/// <summary>
		/// A nonzero int gives "Yes" and zero gives "No". For example, -1 (the value lVisible uses
		/// for true) gives "Yes".
		/// </summary>
		private static string toYesOrNo( object value )
        {
            if( value is int )
            {
                bool v = ((int)value != 0);
                if ( v ) 
					 return "Yes";
                else
                    return "No";
            }
			else		       
				return "No";
        }

		#endregion

		#region AJAX
		
		[HttpPost]
        public JsonResult GetTypeNameFromIndex( int typeIndex )
        {
            string strType = getTypeNameFromIndex( typeIndex );

            return Json( new SimpleAjaxResult( true, strType ) );
        }
		
        /// <summary>
        /// The array position is the client's type index: 0 gives "Asset" and 4 gives "Types". An
        /// out-of-range or negative index is caught and returns "", so callers that append the
        /// suffix then work with the bare name "Ex".
        /// </summary>
        private string getTypeNameFromIndex( int typeIndex )
        {
            string[] accessKeys = { "Asset", "CallSheet", "Facility", "Part", "Types", "ProblemReport", "Procedure", "ToolAssignment" };

            try
            {
                return accessKeys[typeIndex];
            }
            catch
            {
                return "";
            }
        }
		
        /// <summary>
        /// Retrieves the field definitions for a specific data table
        /// </summary>
        /// <param name="Type">The data source</param>
        /// <returns></returns>
		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
        public ActionResult GetDefinedFields( string Type, bool IncludeHidden = false )
        {
            // With no Type, the action returns null and not a JSON result.
            if (Type == null) return null;
			
            // The suffix check ignores case, so "assetex" is not changed while "Asset" becomes
            // "AssetEx".
            if (! Type.EndsWith("Ex", StringComparison.OrdinalIgnoreCase)) 
                Type = Type + "Ex";

            using( NorbetraWebDataContext dc = new NorbetraWebDataContext() )
            {
                List<ExDef> definitions = ExtendedData.GetDefinitionsForType( Type, IncludeHidden );

                var result = new
                {
                    totalRecords = definitions.Count(),
                    records = definitions
                };

                return Json( result, JsonRequestBehavior.AllowGet );
            }
        }
		
        /// <summary>
        /// Lists the properties of the extended model class that could still become defined fields,
        /// as plain names in JSON.
        /// </summary>
        public ActionResult GetAvailableFields( int typeIndex )
        {
            string strType = getTypeNameFromIndex( typeIndex );

            if(! strType.EndsWith("Ex", StringComparison.OrdinalIgnoreCase)) 
                strType = strType + "Ex";

            // The class is found by its full name in the same assembly. For example, index 0
            // resolves "bravator.Models.AssetEx".
            System.Type extendedDataType = System.Type.GetType( "bravator.Models." + strType );

            if ( extendedDataType == null )
            {
                throw new InvalidOperationException( string.Format( L.__("COULD_NOT_FIND_DATA_DEFINITION_FOR_MSG"), strType ) );
            }

            // DeclaredOnly limits the list to properties declared on the extended class itself,
            // not on any base class.
            var properties = extendedDataType.GetProperties( BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly );

            if ( properties == null || properties.Length == 0 )
            {
                throw new InvalidOperationException( string.Format( L.__("COULD_NOT_RETRIEVE_METADATA_FOR_MSG"), strType ) );
            }

            // Hidden definitions are included here, so a field that is defined but hidden is not
            // offered again.
            List<ExDef> available = ExtendedData.GetDefinitionsForType(strType, true);
            List<string> output = new List<string>();

            foreach( PropertyInfo property in properties )
            {
                // Decimal properties named like "n...ID" are skipped as identifier columns.
                if( property.Name.StartsWith( "n" ) && property.Name.EndsWith( "ID" ) && ( property.PropertyType == typeof( decimal ) || property.PropertyType == typeof( decimal? ) ) )
                    continue;

                if( available.Find( f => f.cExName == property.Name ) != null )
                    continue;

                // Only simple column types qualify. The "Nullable" name test catches Nullable<T>
                // types, whose type name is "Nullable`1".
                if( property.PropertyType.IsPrimitive ||
                    property.PropertyType == typeof( string ) ||
                    property.PropertyType == typeof( decimal ) ||
                    property.PropertyType == typeof( DateTime ) ||
                    property.PropertyType.Name.Contains( "Nullable" ) )
                {
                    MethodInfo mi = property.GetGetMethod();

                    // A getter that overrides a base member has a different base definition, so
                    // only non-overriding properties are added.
                    if( mi == mi.GetBaseDefinition() )
                    {
                        output.Add( property.Name );
                    }
                }
            }

            return Json( output );
        }
		
		[ConfigurationPermissionRequired]
		[HttpPost]
        public ActionResult UpdateFieldDefinition(
            long ID,
            int typeIndex,
            string FieldName,
            string DisplayName,
            bool Visible,
            int DataType,
            string Mode)
        {
            // Saves one field definition. An ID of -1 means a new record, and the real ID from the
            // insert is returned to the client.
            string strType = getTypeNameFromIndex(typeIndex);
			
			// The position in this array is the numeric DataType code, and its text is stored
			// alongside the code in cDataType.
			string[] dataTypes = {
				"NONE",
				"Numeric",
				"Text",
				"Combo",
				"Date",
				"Time",
				"Currency",
				"Memo",
                "Boolean"
			};
			
            if (! strType.EndsWith("Ex", StringComparison.OrdinalIgnoreCase) ) strType = strType + "Ex";

            // additional validation for date and time fields
            if ( ! ExtendedData.IsValidDisplayType( FieldName, DataType ) )
            {
                return Json( new SimpleAjaxResult( false, L.__("EX_DEF_INVALID_DATA_TYPE") ) );
            }

            ExDef def = ( ID == -1 ) ? new ExDef() : ExDef.Retrieve( ID );

            //-----------------------------------------------------------------
            // Update values
            // - nOrder isn't specified
            //-----------------------------------------------------------------
            def.cExType      = strType;
            def.cExName      = FieldName;
            def.cDisplayName = DisplayName;
            def.nDataType    = DataType;
            def.cDataType    = dataTypes[DataType];
            def.cMode        = Mode;
            // Visibility is stored as -1 for true and 0 for false.
            def.lVisible     = Visible ? -1 : 0;

            //-----------------------------------------------------------------
            // Insert or update record
            //-----------------------------------------------------------------
            if(ID == -1)
            {
                // ID is replaced before the context elements are updated, so they receive the new
                // record's ID and not -1.
                ID = (long)def.Insert();
            }
            else
            {
                def.Update();
            }

            //-----------------------------------------------------------------
            // Only provide the newly defined field to extended data-enabled 
            // views
            //-----------------------------------------------------------------

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext()) 
            {
                // Context elements are matched by the label "<Type>Ex.<FieldName>". For example,
                // type index 0 with field cColor matches "AssetEx.cColor", and only active,
                // undeleted elements are updated.
                var contextElements = (from ce in dc.ContextElements 
                                       where ce.cDefaultLabel == strType+"."+FieldName
                                       && ce.lActive != 0
                                       && ce.lDeleted == 0
                                       select ce);
                
                foreach(ContextElement ce in contextElements)
                {
                    ce.cControl = ID.ToString();
                    ce.Update();
                }
            }
            
            return Json(new { success = true, ID = ID });
        }
		
		[ConfigurationPermissionRequired]
		[HttpPost]
        public ActionResult DeleteConfiguredField( long ID )
        {
            ExDef exDef = ExDef.Retrieve( ID );

            // A missing record is mapped to RecordNotLocated, so every outcome goes through the
            // same message switch.
            switch( exDef == null ? ModelDeleteResult.RecordNotLocated : exDef.Delete() )
            {
                case ModelDeleteResult.Deleted:
                    return Json( new SimpleAjaxResult( true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG") ) );
                case ModelDeleteResult.ReferenceViolation:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_CANNOT_BE_DELETED_MSG") ) );
                case ModelDeleteResult.RecordNotLocated:
                    return Json( new SimpleAjaxResult( false, L.__("RECORD_NOT_LOCATED_MSG") ) );
                default:
                    return Json( new SimpleAjaxResult( false, L.__("AN_ERROR_OCCURED_MSG") ) );
            }
        }

		[ConfigurationPermissionRequired]
		[HttpPost]
		public ActionResult ChangeFieldOrder( int typeIndex, decimal ID, int Order )
        {
			
			string strType = getTypeNameFromIndex( typeIndex );
			
			if (! strType.EndsWith("Ex", StringComparison.OrdinalIgnoreCase) ) {
				strType = strType + "Ex";
			}
			
            using( NorbetraWebDataContext dc = new NorbetraWebDataContext() )
            {
                // The full list, hidden fields included, is reordered, so Order is a position
                // among all definitions of the type.
                var defs = ExtendedData.GetDefinitionsForType( strType, true ).ToList();

                if( Order < 0 || Order >= defs.Count )
                    throw new ArgumentException( L.__("INVALID_ORDER_VALUE_MSG"), "Order" );

                // If no definition has this ID, First throws.
                var targetItem = defs.First( r => r.nExDefUID == ID );

                defs.Remove( targetItem );

                // After the removal the list is one shorter, so moving to the last slot appends.
                // For example, with 4 definitions and Order 3, 3 items remain and the target is
                // added at the end.
                if( Order < defs.Count )
                {
                    defs.Insert( Order, targetItem );
                }
                else
                {
                    defs.Add( targetItem );
                }

                // Positions are renumbered from 0 upward, and only rows whose nOrder changed are
                // written back.
                for( int i = 0; i < defs.Count; i++ )
                {
                    if( defs[i].nOrder != i )
                    {
                        defs[i].nOrder = i;
                        defs[i].Update();
                    }
                }
            }
			

            return Json( new { success = true } );
        }
		
		#endregion
    }
}
