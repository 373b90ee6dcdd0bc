// Part of the SQL Server stand-in (see Tds.cs): the catalog procedures the shared list screens read
// (NorbetraWebHtmlExtensions.GetGridColumns and GetTableIdField), answered from the table as schema.sql declares it,
// where SQL Server reads its own catalog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    partial class Engine
    {
        // SQL Server's system type ids; decimal and numeric are one type, which the catalog names numeric.
        static readonly Dictionary<string, (byte Id, string Name)> catalogTypes = new Dictionary<string, (byte, string)>(StringComparer.OrdinalIgnoreCase)
        {
            ["decimal"] = (108, "numeric"), ["numeric"] = (108, "numeric"), ["money"] = (60, "money"), ["int"] = (56, "int"),
            ["bigint"] = (127, "bigint"), ["smallint"] = (52, "smallint"), ["tinyint"] = (48, "tinyint"), ["bit"] = (104, "bit"),
            ["float"] = (62, "float"), ["real"] = (59, "real"), ["datetime"] = (61, "datetime"), ["date"] = (40, "date"),
            ["datetime2"] = (42, "datetime2"), ["nvarchar"] = (231, "nvarchar"), ["varchar"] = (167, "varchar"), ["nchar"] = (239, "nchar"),
            ["char"] = (175, "char"), ["ntext"] = (99, "ntext"), ["text"] = (35, "text"), ["uniqueidentifier"] = (36, "uniqueidentifier"),
            ["varbinary"] = (165, "varbinary"), ["image"] = (34, "image"),
        };

        /// <summary>
        /// GetTableColumnInfo @Table: one row per column in table order: [key] (its name), xtype and type (its system
        /// type), length (bytes, -1 for max), prec (digits, or characters), label (the name without its type letter,
        /// words spaced: cUnitSymbol is "Unit Symbol").
        /// </summary>
        static readonly int getTableColumnInfo = Written("GetTableColumnInfo", (db, ps) =>
        {
            var res = new Result { Columns = new List<Column> {
                new Column { Name = "key", Type = ColType.NVarCharMax }, new Column { Name = "xtype", Type = new ColType { Tds = 0x26, Len = 1 } },
                new Column { Name = "type", Type = ColType.NVarCharMax }, new Column { Name = "length", Type = new ColType { Tds = 0x26, Len = 2 } },
                new Column { Name = "prec", Type = new ColType { Tds = 0x26, Len = 2 } }, new Column { Name = "label", Type = ColType.NVarCharMax } } };
            foreach (var col in db.TableInfo(Convert.ToString(ps.FirstOrDefault()?.Value)))
            {
                var m = Regex.Match(col[2], @"^\s*(\w+)\s*(\(\s*(\d+|max)\s*(,\s*\d+\s*)?\))?", RegexOptions.IgnoreCase);
                var type = catalogTypes.TryGetValue(m.Groups[1].Value, out var t) ? t : ((byte)0, m.Groups[1].Value.ToLowerInvariant());
                string size = m.Groups[3].Value;
                bool text = type.Item2.EndsWith("char"), wide = type.Item2.StartsWith("n");
                short chars = size == "" ? (short)0 : size.Equals("max", StringComparison.OrdinalIgnoreCase) ? (short)-1 : short.Parse(size);
                short length = text ? (chars < 0 ? (short)-1 : (short)(chars * (wide ? 2 : 1))) : ByteLength(type.Item2);
                object prec = text ? chars : type.Item2 == "numeric" ? (size == "" ? (short)18 : chars) : (object)null;
                res.Rows.Add(new object[] { col[0], (long)type.Item1, type.Item2, (long)length, prec == null ? null : (object)Convert.ToInt64(prec), Label(col[0]) });
            }
            res.Count = res.Rows.Count;
            return new List<Result> { res };
        });

        /// <summary>GetTableIdField @Table: the name of the table's key column.</summary>
        static readonly int getTableIdField = Written("GetTableIdField", (db, ps) =>
        {
            var res = new Result { Columns = new List<Column> { new Column { Name = "name", Type = ColType.NVarCharMax } } };
            foreach (var col in db.TableInfo(Convert.ToString(ps.FirstOrDefault()?.Value)).Where(c => c[1] == "1")) res.Rows.Add(new object[] { col[0] });
            res.Count = res.Rows.Count;
            return new List<Result> { res };
        });

        static short ByteLength(string type)
        {
            switch (type)
            {
                case "numeric": return 9;
                case "bigint": case "float": case "datetime": case "datetime2": case "money": return 8;
                case "int": case "real": return 4;
                case "date": return 3;
                case "smallint": return 2;
                case "uniqueidentifier": return 16;
                default: return 1;
            }
        }

        /// <summary>A column's label: cSerialNumber is "Serial Number", nCustomerUID is "Customer".</summary>
        static string Label(string column)
        {
            string s = column.Length > 1 && char.IsLower(column[0]) && char.IsUpper(column[1]) ? column.Substring(1) : column;
            if (column.StartsWith("n") && s.EndsWith("UID") && s.Length > 3) s = s.Substring(0, s.Length - 3);
            return Regex.Replace(s.Replace('_', ' '), @"(?<=[a-z0-9])(?=[A-Z])", " ").Trim();
        }
    }
}
