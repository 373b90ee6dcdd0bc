/*
 * Turns a text stream of serialized records into IInsertable objects of type T and, when asked,
 * stamps each with a database identifier. The text is split into records on "~||~", and each
 * record into "Object.Property=value" pairs on '&'. Each value is URL-decoded and parsed into the
 * matching public property by reflection. Within one record, a change of object prefix closes the
 * current instance and starts a new one, so one record can yield several items. When getUIDs is
 * true, SqlHelper.GetBulkUIDS supplies one identifier per item, in list order.
 */
using bravator.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

namespace bravator.Models
{
    public class MetCalDeserializer
    {
        /// <summary>
        /// TableName is used only to request identifiers. T needs a parameterless constructor
        /// because instances come from Activator.CreateInstance. A value that fails to parse, such
        /// as "abc" for an int property, throws and abandons the whole call.
        /// </summary>
        public static IList<IInsertable> Deserialize<T>(string TableName, Stream stream, bool getUIDs = true) where T : IInsertable
        {
            List<IInsertable> Items = new List<IInsertable>();
            StreamReader stm = new StreamReader(stream);
            string streamString = stm.ReadToEnd();
            // Empty entries are dropped, so a doubled or trailing separator adds no record:
            // "A.x=1~||~~||~B.x=2" yields two records.
            string[] items = streamString.Split(new string[] { "~||~" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in items)
            {
                string[] properties = item.Split('&');
                var instance = (T)System.Activator.CreateInstance(typeof(T));
                System.Type type = instance.GetType();

                foreach (var prop in type.GetProperties())
                {
                    //initialize values to non-nullable types to avoid validation errors.
                    if (prop.PropertyType == typeof(DateTime))
                    {
                        // Every DateTime property starts at 1 January 1950 and every nullable
                        // decimal at null before any pair is applied.
                        prop.SetValue(instance, DateTime.Parse("1/1/1950"), null);
                    }

                    if (prop.PropertyType == typeof(Nullable<decimal>))
                    {
                        prop.SetValue(instance, null, null);
                    }
                }

                // counter only marks whether the first prefixed pair has been seen; name holds the
                // object prefix of the instance being filled.
                int counter = 0;
                string name = "";

                foreach (string prop in properties)
                {
                    // Tokens without both '=' and '.' are skipped, so "x=1" or a bare word adds
                    // nothing to the instance.
                    if (prop.Contains('=') && prop.Contains('.'))
                    {
                        //separate out the Object from the property.
                        string[] pair = prop.Split('=');
                        // Only the text before the first '.' counts as the object and the next
                        // segment as the property: "Pt.nUUT=5" gives obj "Pt" and key "nUUT".
                        string obj = pair[0].Split('.')[0];
                        string key = pair[0].Split('.')[1];

                        //Set the object name equal to the first property found, and increment.
                        if (counter == 0)
                        {
                            counter++;
                            name = obj;
                        }

                        //if the object name doesn't match, add the item to the list and create a new one
                        if (name != obj)
                        {
                            // The finished instance is stored before its replacement is created,
                            // so items keep the order in which their prefixes appear. The
                            // replacement only gets the 1950 DateTime default.
                            Items.Add(instance as IInsertable);
                            name = obj;
                            instance = (T)System.Activator.CreateInstance(typeof(T));
                            foreach (var p in type.GetProperties())
                            {
                                if (p.PropertyType == typeof(DateTime))
                                {
                                    p.SetValue(instance, DateTime.Parse("1/1/1950"), null);
                                }
                            }
                        }

                        //assign value to the variable
                        string val = HttpUtility.UrlDecode(pair[1].ToString());

                        // Keys that match no public property of T are ignored silently, and the
                        // lookup is case-sensitive.
                        PropertyInfo propInfo = type.GetProperty(key);

                        if (propInfo != null)
                        {
                            System.Type propType = propInfo.PropertyType;

                            // An empty value gives null for nullable numeric types. String
                            // properties get an empty string; other types keep their value.
                            if (string.IsNullOrEmpty(val))
                            {
                                if (propType == typeof(long?) || propType == typeof(double?) || propType == typeof(int?) || propType == typeof(float?) || propType == typeof(decimal?))
                                {
                                    propInfo.SetValue(instance, null, null);
                                }
                                else if (propType == typeof(string))
                                {
                                    propInfo.SetValue(instance, "", null);
                                }
                            }
                            else
                            {
                                // Non-empty values are parsed strictly. long and int use the
                                // current culture, while decimal, float and double use the
                                // invariant culture, so "1.5" always means one and a half.
                                // bool.Parse accepts only "true" or "false" in any letter case, so
                                // "1" throws.
                                if (propType == typeof(long) || propType == typeof(long?))
                                {
                                    propInfo.SetValue(instance, long.Parse(val), null);
                                }

                                else if (propType == typeof(int) || propType == typeof(int?))
                                {
                                    propInfo.SetValue(instance, int.Parse(val), null);
                                }
                                else if (propType == typeof(DateTime) || propType == typeof(DateTime?))
                                {
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        string d = val ?? DateTime.UtcNow.ToShortDateString();

                                        DateTime? dateVal = ConfigHelper.ConvertDateTime(d);

                                        // A converted date equal to DateTime.MinValue is replaced
                                        // with the current UTC time.
                                        if (dateVal == DateTime.MinValue)
                                        {
                                            dateVal = DateTime.UtcNow;
                                        }

                                        propInfo.SetValue(instance, dateVal, null);
                                    }
                                }

                                else if (propType == typeof(string))
                                {
                                    propInfo.SetValue(instance, val, null);
                                }

                                else if (propType == typeof(decimal) || propType == typeof(decimal?))
                                {
                                    propInfo.SetValue(instance, decimal.Parse(val, CultureInfo.InvariantCulture), null);
                                }

                                else if (propType == typeof(bool) || propType == typeof(bool?))
                                {
                                    propInfo.SetValue(instance, bool.Parse(val), null);
                                }

                                else if (propType == typeof(float) || propType == typeof(float?))
                                {
                                    propInfo.SetValue(instance, float.Parse(val, CultureInfo.InvariantCulture), null);
                                }

                                else if (propType == typeof(double) || propType == typeof(double?))
                                {
                                    propInfo.SetValue(instance, double.Parse(val, CultureInfo.InvariantCulture), null);
                                }
                            }
                        }
                    }
                }

                // The last open instance of each record is added here, so a record with A pairs
                // followed by B pairs yields two items. A record with no usable pairs still adds
                // one default instance.
                Items.Add(instance as IInsertable);
            }
            if (getUIDs)
            {
                // Identifiers are requested in one batch sized to the item count and taken from
                // the front of the queue, one per item in list order.
                var uidList = SqlHelper.GetBulkUIDS(TableName, Items.Count);
                // If the number of identifiers returned differs, none are assigned and an
                // exception is thrown, so a caller never gets a partly numbered list.
                if (uidList.Count == Items.Count)
                {
                    foreach (var i in Items)
                    {
                        decimal uid = uidList.Dequeue();
                        i.nTableUID = uid;
                    }
                }
                else
                {
                    throw new Exception("Incorrect qty of UIDS generated.");
                }
            }


            return Items;
        }
    }
}
