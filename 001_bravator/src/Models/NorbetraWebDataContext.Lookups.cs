using System;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace bravator.Models
{
    public partial class NorbetraWebDataContext : System.Data.Linq.DataContext
    {
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();

        public NorbetraWebDataContext() : base(System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// The key of a dropdown's translated text, or null; see LocaleHelper.GetDropdownKey.
        /// </summary>
        public string GetDropdownKey(string model, string field, string lookUpValue)
        {
            return bravator.Helpers.LocaleHelper.GetDropdownKey(this, model, field, lookUpValue);
        }

        /// <summary>
        /// Allows dyanmically looking up objects by id and table name
        /// </summary>
        /// <param name="Table">Name of the table in the database, case sensitive</param>
        /// <param name="UID">UID of the item</param> 
        /// <returns>an object of type bravator.Models.%s with primary key = UID</returns>
        public static object Retrieve(string Table, decimal UID)
        {
            // get type from table name
            System.Type objType = System.Type.GetType("bravator.Models."+Table, false, true);
            // Type.GetType is called with ignoreCase true, so the table name here matches the
            // class name case-insensitively, even though the summary says case sensitive. A table
            // whose class lives outside bravator.Models is never found.
            if (objType == null)
            {
                throw new Exception(bravator.Helpers.L.__("COULD_NOT_FIND_TABLE_MSG") + Table);
            }

			// get the retrieve static method
			MethodInfo retrieveMethod = objType.GetMethod("Retrieve", BindingFlags.Static | BindingFlags.Public);
			// Only a public static method named Retrieve is accepted. If the type has overloads
			// with that name, GetMethod throws an ambiguous match exception instead of returning
			// null.
			if (retrieveMethod == null)
			{
                throw new Exception(bravator.Helpers.L.__("COULD_NOT_FIND_RETRIEVE_METHOD_FOR_TABLE_MSG") + Table);
			}

			// The target Retrieve must take a single decimal argument; a different signature makes
			// Invoke throw. The result may be null when no row has that key.
			return retrieveMethod.Invoke(null, new object[] { UID });
        }
    }
}
