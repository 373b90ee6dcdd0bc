/*
 * Builds SQL parameters whose null values become DBNull.Value, since ADO.NET treats a parameter
 * holding plain null as not supplied.
 */
using System;
using System.Data.SqlClient;

namespace bravator.Models
{
    public class MetCalHelper
    {
        public static SqlParameter SafeParameter(string name, object value)
        {
            if (value == null)
            {
                return new SqlParameter(name, DBNull.Value);
            }
            else
            {
                return new SqlParameter(name, value);
            }
        }
    }
}
