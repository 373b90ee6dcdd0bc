/*
 * Resolves the database table name for a mapped entity type, as an extension method on Type.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;

namespace System.Linq.Dynamic
{
    public static class ObjectHelperMethods
    {
        #region IQueryable with Dynamic Queries
        public static string GetTableName(this Type tableType)
        {
            var tableAttribute = (TableAttribute)tableType.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();
            // A TableAttribute named "dbo.Orders" yields "Orders". With no attribute, or a null
            // Name, the type's own name is returned instead.
            if (tableAttribute != null && tableAttribute.Name != null)
                return tableAttribute.Name.Replace("dbo.", "");
            else
                return tableType.Name;
        }
        #endregion

    }
}
