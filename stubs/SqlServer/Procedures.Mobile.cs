// Part of the SQL Server stand-in (see Tds.cs): the procedures the mobile jobs call (Remote/GetBulkPointUids,
// the calibration software's points (Remote/InsertPointsWithUids), the check-out's and check-in's backup clean-up),
// written in C# where SQL Server has them built in or in T-SQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    partial class Engine
    {
        /// <summary>splt_getBulkUIDS @cTableName, @nIterationCount: that many next keys of the table, one row each, as spl_NextUID counts them.</summary>
        static readonly int getBulkUids = Written("splt_getBulkUIDS", (db, ps) =>
        {
            var res = new Result { Columns = new List<Column> { new Column { Name = "nUID", Type = ColType.Decimal(18, 0) } } };
            int n = Convert.ToInt32(ps[1].Value);
            for (int i = 0; i < n; i++) res.Rows.Add(new object[] { db.NextUid(Convert.ToString(ps[0].Value), "") });
            res.Count = res.Rows.Count;
            return new List<Result> { res };
        });

        /// <summary>
        /// splt_Points_INSERT @UID, @nCallSheetResultUID, @nUUTUnitUID, … @lHeader, lActive, lDeleted, lApproved, lAdded,
        /// @nAddFacilityUID, @nAddUserUID, @nImportUID (MetCalPoint): a point with its key given, its values in the order of
        /// the Points table's columns from nPointUID on (nManualTemplateRowUID, which the calibration software does not send,
        /// left out), its update stamps as its add stamps.
        /// </summary>
        static readonly int insertPoint = Written("splt_Points_INSERT", (db, ps) =>
        {
            var columns = db.TableInfo("Points").Select(c => c[0]).Where(c => c != "nManualTemplateRowUID").ToList();
            int added = columns.IndexOf("nAddUserUID") + 1;
            var names = columns.Take(added).Append("nImportUID").ToList();
            var values = names.Select((n, i) => ("@" + n, i < ps.Count ? ps[i].Value : null)).ToList();
            names.AddRange(new[] { "nUpdateFacilityUID", "nUpdateUserUID" });
            values.Add(("@nUpdateFacilityUID", values.First(v => v.Item1 == "@nAddFacilityUID").Item2));
            values.Add(("@nUpdateUserUID", values.First(v => v.Item1 == "@nAddUserUID").Item2));
            db.Query($"INSERT INTO [Points] ({string.Join(", ", names.Select(n => "[" + n + "]"))}) VALUES ({string.Join(", ", names.Select(n => "@" + n))})", values.ToArray());
            return new List<Result> { new Result { Count = 1 } };
        });

        /// <summary>xp_delete_file 0, @file, 'bak': deletes that backup file.</summary>
        static readonly int deleteFile = Written("xp_delete_file", (db, ps) =>
        {
            string file = Convert.ToString(ps[1].Value).Replace('\\', '/');
            if (File.Exists(file)) File.Delete(file);
            return new List<Result> { new Result() };
        });
    }
}
