using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace bravator.Helpers
{
    /// <summary>
    /// Adds what the screen helpers read from AdditionalValues: TableName (the model's name, as
    /// screen configuration keys it) and ColumnName, ForeignKey when the property has one, and
    /// MaxLength from StringLength or from the column's declared (n)char/(n)varchar size.
    /// </summary>
    public class CustomModelMetadataProvider : DataAnnotationsModelMetadataProvider
    {
        protected override ModelMetadata CreateMetadata(IEnumerable<Attribute> attributes, Type containerType, Func<object> modelAccessor, Type modelType, string propertyName)
        {
            var metadata = base.CreateMetadata(attributes, containerType, modelAccessor, modelType, propertyName);
            if (containerType == null || propertyName == null)
                return metadata;

            metadata.AdditionalValues["TableName"] = containerType.Name;
            metadata.AdditionalValues["ColumnName"] = propertyName;

            var foreignKey = attributes.OfType<ForeignKeyAttribute>().FirstOrDefault();
            if (foreignKey != null)
                metadata.AdditionalValues["ForeignKey"] = foreignKey;

            var stringLength = attributes.OfType<StringLengthAttribute>().FirstOrDefault();
            var column = attributes.OfType<ColumnAttribute>().FirstOrDefault();
            Match size = column == null || column.DbType == null ? Match.Empty : Regex.Match(column.DbType, @"char\((\d+|max)\)", RegexOptions.IgnoreCase);
            if (stringLength != null)
                metadata.AdditionalValues["MaxLength"] = stringLength.MaximumLength;
            else if (size.Success)
                metadata.AdditionalValues["MaxLength"] = size.Groups[1].Value.ToLower() == "max" ? int.MaxValue : int.Parse(size.Groups[1].Value);

            return metadata;
        }
    }
}
