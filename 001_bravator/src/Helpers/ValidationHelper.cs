/*
 * Reads LINQ to SQL ColumnAttribute and TableAttribute metadata by reflection to get column sizes,
 * nullability and table names, and checks posted form values against them. ParseLength turns a
 * DbType such as "NVarChar(50) NOT NULL" into 50, and MaxLength applies it to one property.
 * ValidateStringLengths walks every submitted key that names a property of the object and collects
 * one localized error for each failing character field.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using bravator.Json;

namespace bravator.Helpers
{
    public static class ValidationHelper
    {
        public static int MaxLength(object obj, string property)
        {
            ColumnAttribute attr = (ColumnAttribute)obj.GetType().GetProperty(property).GetCustomAttributes(typeof(ColumnAttribute), false).FirstOrDefault();

            // A property without a Column attribute gets a default limit of 1024.
            if (attr == null)
                return 1024;

            return ParseLength(attr);
        }

        public static int ParseLength(ColumnAttribute attr)
        {
            string dbType = attr.DbType;

            // Non-character types, such as Int or DateTime, return 10 whatever their real size.
            if (dbType.IndexOf("char", StringComparison.InvariantCultureIgnoreCase) == -1)
                return 10;

            // For "NVarChar(50) NOT NULL", datatype is "NVarChar" and length is "50".
            // RegexOptions.ECMAScript limits \w and \d to ASCII characters.
            Regex regex = new Regex(@"^\s*(?<datatype>\w+)(?:\((?<length>\d+)\))?(?<nullable> (?:NOT )?NULL)?", RegexOptions.IgnoreCase | RegexOptions.ECMAScript);

            if (!regex.IsMatch(dbType))
                return 10;

            Match match = regex.Match(dbType);
            int length;
            if (!int.TryParse(match.Groups["length"].Value, out length))
                return int.MaxValue;
            return length;
        }

        public static bool CanBeNull(object obj, string property)
        {
            ColumnAttribute attr = (ColumnAttribute)obj.GetType().GetProperty(property).GetCustomAttributes(typeof(ColumnAttribute), false).FirstOrDefault();
            // A missing Column attribute counts as nullable.
            return attr == null || attr.CanBeNull;
        }

        internal static string GetTableName(object model)
        {
            TableAttribute attr = (TableAttribute)model.GetType().GetCustomAttributes(typeof(TableAttribute), false).First();
            // Every occurrence of "dbo." is removed, so "dbo.Assets" becomes "Assets".
            return attr.Name.Replace("dbo.", "");
        }

        public static List<ExtValidationFieldError> ValidateStringLengths(object obj, FormCollection submitted)
        {
            List<ExtValidationFieldError> returnValue = new List<ExtValidationFieldError>();

            System.Type type = obj.GetType();
            // This pattern matches case-sensitively, unlike the one in ParseLength, but the
            // datatype test below lowercases the type name first.
            Regex regexTypeListLength = new Regex(@"^\s*(?<datatype>\w+)(?:\((?<length>\d+)\))?(?<nullable> (?:NOT )?NULL)?", RegexOptions.ECMAScript);

            foreach (string key in submitted.AllKeys)
            {
                // GetProperty matches names case-sensitively, so a form key must equal the
                // property name exactly or it is skipped.
                var pi = type.GetProperty(key);

                if (pi == null)
                {
                    continue;
                }

                ColumnAttribute attr = (ColumnAttribute)pi.GetCustomAttributes(typeof(ColumnAttribute), false).FirstOrDefault();
                if (attr != null)
                {
                    Match match = regexTypeListLength.Match(attr.DbType);

                    if (match.Groups["datatype"].Value.ToLower().Contains("char"))
                    {
                        string value = submitted[key];

                        // Only a null value on a non-nullable column is reported here. An empty
                        // string is not null, so it passes this check.
                        if (value == null && attr.CanBeNull == false)
                        {
                            returnValue.Add(new ExtValidationFieldError() { id = key, msg = L.__("CANNOT_BE_EMPTY_MSG") });
                        }
                        else
                        {
                            int length;

                            // The value's length in chars is compared with the declared size. When
                            // the size is not a number, as with MAX, TryParse fails and no length
                            // error is added.
                            if (int.TryParse(match.Groups["length"].Value, out length) && value.Length > length)
                            {
                                returnValue.Add(new ExtValidationFieldError() { id = key, msg = string.Format(L.__("TOO_LONG_MAXIMUM_LENGTH_IS_MSG"), length) });
                            }
                        }
                    }
                }
            }

            return returnValue;
        }
    }
}
