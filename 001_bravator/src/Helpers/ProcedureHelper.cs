/*
 * Reads procedure records and packages a procedure with its related rows as one delimited text so
 * they can be copied to a new procedure. GetCloneInfo builds five sections joined by ")::(": the
 * procedure, its extension row, type defaults, standards and part defaults, with list items joined
 * by "|". Each Add method takes the text of one list section, splits it on "|", deserializes every
 * item, attaches it to a new procedure ID and inserts it. The caller splits the package and
 * creates the new procedure before calling the Add methods, because they need its ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Models;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using bravator.Json;

namespace bravator.Helpers
{
    public class ProcedureHelper
    {
        /// <summary>
        /// Returns an empty string when Procedure.Retrieve finds no row for the id; otherwise it
        /// returns the stored cProcedureType.
        /// </summary>
        public static string GetProcedureType(decimal id)
        {
            Procedure procedure = Procedure.Retrieve(id);

            if(procedure == null)
            {
                return string.Empty;
            }
            return procedure.cProcedureType;
        }

        /// <summary>
        /// Public access to the private standards query below. Entries are nullable, so the array
        /// can hold nulls.
        /// </summary>
        public static decimal?[] GetProcedureStandardTypes(decimal id)
        {
            return GetProcedureStandardUIDs(id);
        }

        public static bool HasProcedureStandardTypes(decimal id)
        {
            decimal?[] standardTypeUIDs = GetProcedureStandardUIDs(id);
            // True when at least one non-deleted, active standard row exists for the procedure.
            return standardTypeUIDs.Count() > 0;
        }

        private static decimal?[] GetProcedureStandardUIDs(decimal id)
        {
            // The array is built inside the using block because the query runs on ToArray, before
            // the context is disposed.
            using (NorbetraWebDataContext conn = new NorbetraWebDataContext())
            {
                // Keeps only rows with lDeleted equal to 0 and a nonzero lActive, and projects
                // each row to its type UID.
                var procedureStandardTypesQuery =
                    from pst in conn.ProcedureStandards
                    where pst.nProcedureUID == id &&
                          pst.lDeleted == 0 &&
                          pst.lActive != 0
                    select pst.nTypeUID;

                return procedureStandardTypesQuery.ToArray();
            }
        }

        /// <summary>
        /// Always returns true. For example, with type defaults A and B, no standards and part
        /// default C, the output is "P)::(X)::(A|B)::()::(C". Here P and X are the procedure and
        /// extension JSON. The outer ends carry no parentheses.
        /// </summary>
        public static bool GetCloneInfo(decimal id, double utcOffset, out string jsonProcedureCloneInfo)
        {
            // Starts with empty objects so that ToFullJSON still has an instance to serialize when
            // no matching row is found.
            Procedure procedureToClone = new Procedure();
            ProcedureEx procedureExToClone = new ProcedureEx();
            List<TypeProcedureDefault> typeProcedureDefaultsToClone = new List<TypeProcedureDefault>();
            List<ProcedureStandard> procedureStandardsToClone = new List<ProcedureStandard>();
            List<ProcedurePartDefault> procedurePartDefaultsToClone = new List<ProcedurePartDefault>();

            using (NorbetraWebDataContext conn = new NorbetraWebDataContext())
            {
                var procedureQuery =
                        from pr in conn.Procedures
                        where pr.nProcedureUID == id &&
                              pr.lDeleted == 0 &&
                              pr.lActive != 0
                        select pr;
                // Takes the first non-deleted, active match. Any and First each run their own
                // query.
                if (procedureQuery.Any())
                    procedureToClone = procedureQuery.First();

                // Unlike the other queries, the extension row is not filtered on deleted or active
                // flags.
                var procedureExQuery =
                    from xt in conn.ProcedureEx
                    where xt.nProcedureUID == id
                    select xt;
                if (procedureExQuery.Any())
                    procedureExToClone = procedureExQuery.First();

                var procedureStandardTypesQuery =
                    from ps in conn.ProcedureStandards
                    where ps.nProcedureUID == id &&
                          ps.lDeleted == 0 &&
                          ps.lActive != 0
                    select ps;
                if (procedureStandardTypesQuery.Any())
                    procedureStandardsToClone = procedureStandardTypesQuery.ToList();

                var proceduePartDefaultQuery =
                    from ppd in conn.ProcedurePartDefaults
                    where ppd.nProcedureUID == id &&
                          ppd.lDeleted == 0 &&
                          ppd.lActive != 0
                    select ppd;
                if (proceduePartDefaultQuery.Any())
                    procedurePartDefaultsToClone = proceduePartDefaultQuery.ToList();

                var typeProcedureDefaultQuery =
                    from tpd in conn.TypeProcedureDefaults
                    where tpd.nProcedureUID == id &&
                          tpd.lDeleted == 0 &&
                          tpd.lActive != 0
                    select tpd;
                if (typeProcedureDefaultQuery.Any())
                    typeProcedureDefaultsToClone = typeProcedureDefaultQuery.ToList();
            }

            if (procedureToClone != null)
            {
                // Clears the template and file references on the copied procedure.
                procedureToClone.nAttTemplateUID = null;
                procedureToClone.nProcedureFileUID = null;
            }

            if (procedureExToClone != null)
            {
                // Sets -1 on the extension row's own UID and its procedure link, so the serialized
                // copy is tied to no existing records.
                procedureExToClone.nProcedureExUID = -1;
                procedureExToClone.nProcedureUID = -1;
            }

            // Standards are not reset here. AddProcedureStandards sets their UID to -1 when
            // inserting.
            foreach (TypeProcedureDefault tpd in typeProcedureDefaultsToClone)
            {
                tpd.nTypeProcedureDefaultUID = -1;
                tpd.nProcedureUID = -1;
            }

            foreach (ProcedurePartDefault ppd in procedurePartDefaultsToClone)
            {
                ppd.nProcedurePartDefaultUID = -1;
                ppd.nProcedureUID = -1;
            }

            foreach (ProcedurePartDefault ppd in procedurePartDefaultsToClone)
            {
                ppd.nProcedurePartDefaultUID = -1;
                ppd.nProcedureUID = -1;
            }

            StringBuilder jsonOut = new StringBuilder();
            jsonOut.Append(procedureToClone.ToFullJSON());
            jsonOut.Append(")::(");
            jsonOut.Append(procedureExToClone.ToFullJSON());
            jsonOut.Append(")::(");
            // Every item except the last gets a trailing "|". The last is appended after the loop,
            // so no separator trails the section. For a count of 3, the loop writes items 0 and 1
            // with separators, and item 2 follows alone.
            for (int i = 0; i < typeProcedureDefaultsToClone.Count - 1; i++)
            {
                jsonOut.Append(typeProcedureDefaultsToClone[i].ToPackedJSON());
                jsonOut.Append("|");
            }
            // An empty list leaves the section empty between its delimiters.
            if (typeProcedureDefaultsToClone.Count > 0)
                jsonOut.Append(typeProcedureDefaultsToClone[typeProcedureDefaultsToClone.Count - 1].ToPackedJSON());
            jsonOut.Append(")::(");
            for (int i = 0; i < procedureStandardsToClone.Count - 1; i++)
            {
                jsonOut.Append(procedureStandardsToClone[i].ToPackedJSON());
                jsonOut.Append("|");
            }
            if (procedureStandardsToClone.Count > 0)
                jsonOut.Append(procedureStandardsToClone[procedureStandardsToClone.Count - 1].ToPackedJSON());
            jsonOut.Append(")::(");
            for (int i = 0; i < procedurePartDefaultsToClone.Count - 1; i++)
            {
                jsonOut.Append(procedurePartDefaultsToClone[i].ToPackedJSON());
                jsonOut.Append("|");
            }
            if (procedurePartDefaultsToClone.Count > 0)
                jsonOut.Append(procedurePartDefaultsToClone[procedurePartDefaultsToClone.Count - 1].ToPackedJSON());

            // Returns the package text through the out parameter.
            jsonProcedureCloneInfo = jsonOut.ToString();
            return true;
        }

        /// <summary>
        /// Expects one list section from GetCloneInfo. RemoveEmptyEntries means an empty section
        /// inserts nothing. Always returns true.
        /// </summary>
        public static bool AddTypeProcedureDefaults(decimal newID, string typeProcedureDefaultsToClone)
        {
            string[] jsonCloneAccountArray = typeProcedureDefaultsToClone.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            // Dates are read with ExtJsonDateConverter. Null JSON values are skipped, so those
            // properties keep their default values.
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;
            foreach (string jsonTypeProcedureDefaultToClone in jsonCloneAccountArray)
            {
                using (StringReader sr = new StringReader(jsonTypeProcedureDefaultToClone))
                {
                    JsonTextReader jr = new JsonTextReader(sr);
                    TypeProcedureDefault tpdNew = new TypeProcedureDefault();
                    tpdNew = serializer.Deserialize<TypeProcedureDefault>(jr);
                    // Ties the copy to the new procedure and sets its own UID to -1 before Insert.
                    tpdNew.nProcedureUID = newID;
                    tpdNew.nTypeProcedureDefaultUID = -1;
                    tpdNew.Insert();
                    // Records an audit reason against the current user for each inserted type
                    // default.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults");
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow as AddTypeProcedureDefaults for standard rows, without the audit call. It
        /// returns true unless deserialization or Insert throws.
        /// </summary>
        public static bool AddProcedureStandards(decimal newID, string procedureStandardsToClone)
        {
            string[] jsonCloneAccountArray = procedureStandardsToClone.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;
            foreach (string jsonProcedureStandardToClone in jsonCloneAccountArray)
            {
                using (StringReader sr = new StringReader(jsonProcedureStandardToClone))
                {
                    JsonTextReader jr = new JsonTextReader(sr);
                    ProcedureStandard psNew = new ProcedureStandard();
                    psNew = serializer.Deserialize<ProcedureStandard>(jr);
                    // Both the procedure link and the row's own UID are replaced, so the values
                    // carried in the JSON are not used for them.
                    psNew.nProcedureUID = newID;
                    psNew.nProcedureStandardUID = -1;
                    psNew.Insert();
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow for part default rows: split on "|", deserialize each item, set the new
        /// procedure ID and a UID of -1, then insert.
        /// </summary>
        public static bool AddProcedurePartDefaults(decimal newID, string procedurePartDefaultsToClone)
        {
            string[] jsonCloneAccountArray = procedurePartDefaultsToClone.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;
            foreach (string jsonProcedurePartDefaultToClone in jsonCloneAccountArray)
            {
                using (StringReader sr = new StringReader(jsonProcedurePartDefaultToClone))
                {
                    JsonTextReader jr = new JsonTextReader(sr);
                    ProcedurePartDefault ppdNew = new ProcedurePartDefault();
                    ppdNew = serializer.Deserialize<ProcedurePartDefault>(jr);
                    ppdNew.nProcedureUID = newID;
                    ppdNew.nProcedurePartDefaultUID = -1;
                    ppdNew.Insert();
                }
            }
            return true;
        }

    }
}
