using System;
using System.Collections;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using bravator.Helpers;

namespace bravator.Json
{
    /// <summary>
    /// Writes the value's text as it is, without quotes, so script (a store constructor, a
    /// renderer function, a template) reaches the screen configuration as code.
    /// </summary>
    public class JsonUnquotedStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteRawValue(value.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Writes a config object (listeners, plugins, validator): text is script and goes out
    /// unquoted, an object or dictionary becomes an object literal and a list an array whose
    /// members are written by the same rule, and any other value (a JsonLiteral through its own
    /// converter) is serialized as usual.
    /// </summary>
    public class JsonConfigConverter : JsonUnquotedStringConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            if (value is string)
            {
                writer.WriteRawValue((string)value);
                return;
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is decimal || value is DateTime || type.IsDefined(typeof(JsonConverterAttribute), true))
            {
                serializer.Serialize(writer, value);
                return;
            }
            if (value is IDictionary)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WritePropertyName(entry.Key.ToString());
                    WriteJson(writer, entry.Value, serializer);
                }
                writer.WriteEndObject();
                return;
            }
            if (value is IEnumerable)
            {
                writer.WriteStartArray();
                foreach (object item in (IEnumerable)value)
                    WriteJson(writer, item, serializer);
                writer.WriteEndArray();
                return;
            }
            writer.WriteStartObject();
            foreach (PropertyInfo property in type.GetProperties())
            {
                object member = property.GetValue(value, null);
                if (member == null)
                    continue;
                writer.WritePropertyName(property.Name);
                WriteJson(writer, member, serializer);
            }
            writer.WriteEndObject();
        }
    }

    /// <summary>
    /// Dates as plain JSON numbers of milliseconds since 1970 UTC, the ticks the grid renderers and
    /// Helper.ParseTicksUTC read.
    /// </summary>
    public class JsonDateConverter : DateTimeConverterBase
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((long)((DateTime)value).GetJavaScriptTicks());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            if (reader.TokenType == JsonToken.Date)
                return (DateTime)reader.Value;
            if (reader.TokenType == JsonToken.StartConstructor)
            {
                // "new Date(ticks)", as ExtJsonDateConverter writes it (AssetHelper clones an asset through it)
                reader.Read();
                var ticks = Convert.ToDouble(reader.Value);
                reader.Read();
                return ticks.ParseTicksUTC();
            }
            return Convert.ToDouble(reader.Value).ParseTicksUTC();
        }
    }

    /// <summary>
    /// Dates as the ExtJS client decodes them: "new Date(ticks)", which the client's
    /// script-evaluating decoder turns into a Date object for the grid and form.
    /// </summary>
    public class ExtJsonDateConverter : JsonDateConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteRawValue("new Date(" + (long)((DateTime)value).GetJavaScriptTicks() + ")");
        }
    }
}
