/*
 * Decides which fields are combo (drop-down) fields and builds their option lists. Table and
 * column names first go through UpdateReference, which strips "vw_", shortens "cTy" prefixes and
 * may redirect the pair through an active ComboDataLink row. GetComboItems then picks a source in
 * a fixed order: service types, a built-in list of file types, Yes/No for boolean fields, or the
 * spl_GetComboDataValues procedure. Every option's text is also passed through L.__ for a
 * localized label. Each lookup opens and disposes its own NorbetraWebDataContext.
 */
using System.Collections.Generic;
using System.Linq;
using bravator.Controllers;
using bravator.Models;

namespace bravator.Helpers
{
    public class UCIHelper
    {
        /// <summary>
        /// Columns found here are treated as combos for any table, with no database check, and
        /// GetComboItems fills them from ServiceTypes.
        /// </summary>
        static string[] known_serviceTypeFields = { "cServiceType", "cServiceName", "cCallSheetType", "cNextMaintType", "cProcedureType", "cMaintenanceType" };

        /// <summary>
        /// Table names that all count as asset data: their cDisposition column is a combo, and
        /// GetComboItems reads their values from "Assets".
        /// </summary>
        static string[] known_assetDispositionReferences = { "AllAssets", "Assets", "AssetsWithEx", "AssetsWithServices", "AssetWithOpenCallsheets", "CustomerAssets", "OpenCallSheets" };

        internal static List<ComboItem> GetComboItems(string table, string column)
        {
            if (!string.IsNullOrEmpty(table) || table != null)
            {
                // Runs for any non-null table, including an empty one. From here on, table and
                // column are the normalized or link-redirected names, so "vw_Files" reaches the
                // "files" check below as "Files".
                UCIHelper.UpdateReference(ref table, ref column);
            }

            List<ComboItem> items = new List<ComboItem>();
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                // Tested against the column only, so a service-type column takes this branch
                // whatever the table is.
                if (known_serviceTypeFields.Contains(column))
                {
                    // Only the pair ServiceTypes/cServiceType lists type codes. Any other
                    // service-type column lists cServiceName values instead.
                    if (table == "ServiceTypes" && column == "cServiceType")
                    {
                        var serviceTypes = from st in dc.ServiceTypes where st.lDeleted == 0 && st.lActive != 0 orderby st.tUpdateTime descending select st.cServiceType;
                        foreach (var item in serviceTypes)
                        {
                            // Rows arrive newest update first, so a repeated text keeps the
                            // position of its most recently updated row.
                            if (!items.Any(w => w.cText == item))
                            {
                                items.Add(new ComboItem() { cText = item, cTextLocalized = L.__(item) });
                            }
                        }
                    }
                    else
                    {
                        var serviceTypes = from st in dc.ServiceTypes where st.lDeleted == 0 && st.lActive != 0 orderby st.tUpdateTime descending select st.cServiceName;
                        foreach (var item in serviceTypes)
                        {
                            if (!items.Any(w => w.cText == item))
                            {
                                items.Add(new ComboItem() { cText = item, cTextLocalized = L.__(item) });
                            }
                        }

                    }
                }
                else if (table != null && table.ToLower() == "files" && column == "cFileType")
                {
                    items.Add(new ComboItem() { cText = "Accreditation", cTextLocalized = L.__("Accreditation") });
                    items.Add(new ComboItem() { cText = "Work Order", cTextLocalized = L.__("Work Order") });
                    items.Add(new ComboItem() { cText = "Checklist", cTextLocalized = L.__("Checklist") });
                    items.Add(new ComboItem() { cText = "Image", cTextLocalized = L.__("Image") });
                    items.Add(new ComboItem() { cText = "Manual Template", cTextLocalized = L.__("Manual Template") });
                    items.Add(new ComboItem() { cText = "Problem Report", cTextLocalized = L.__("Problem Report") });
                    items.Add(new ComboItem() { cText = "Procedure", cTextLocalized = L.__("Procedure") });
                    items.Add(new ComboItem() { cText = "Project", cTextLocalized = L.__("Project") });
                    items.Add(new ComboItem() { cText = "Tool Assignment", cTextLocalized = L.__("Tool Assignment") });
                    items.Add(new ComboItem() { cText = "Type", cTextLocalized = L.__("Type") });
                    items.Add(new ComboItem() { cText = "Part", cTextLocalized = L.__("Part") });
                    items.Add(new ComboItem() { cText = "Facility", cTextLocalized = L.__("Facility") });
                }
                else if (UCIHelper.IsBooleanField(table, column))
                {
                    items.Add(new ComboItem() { cText = "Yes", cTextLocalized = L.__("Yes") });
                    items.Add(new ComboItem() { cText = "No", cTextLocalized = L.__("No") });
                }
                else
                {
                    if(known_assetDispositionReferences.Contains(table))
                    {
                        // For example, "AssetsWithServices" is queried as "Assets".
                        table = "Assets";
                    }
                    var results = dc.spl_GetComboDataValues(table, column, null);
                    foreach (spl_GetComboDataValuesResult r in results)
                    {
                        items.Add(new ComboItem() { cText = r.cText, cTextLocalized = L.__(r.cText) });
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// The first three checks use the names as passed in, before UpdateReference runs.
        /// "vw_Files" therefore misses the files check and goes on to the UCIData query after
        /// normalization.
        /// </summary>
        internal static bool IsComboField(string table, string column)
        {
            if (known_serviceTypeFields.Contains(column))
            {
                return true;
            }

             if (table.ToLower() == "files" && column == "cFileType")
            {
                return true;
            }

            if (known_assetDispositionReferences.Contains(table) && column == "cDisposition")
            {
                return true;
            }

            UCIHelper.UpdateReference(ref table, ref column);
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                // Model and field are compared case-insensitively. The row must have cValue
                // "combo" and be active and not deleted.
                return (dc.UCIData
                    .Where(cmb => cmb.cModel.ToLower() == table.ToLower() 
                        && cmb.cValue=="combo" && cmb.cField.ToLower() == column.ToLower() 
                    && cmb.lDeleted == 0 && cmb.lActive != 0).ToList().Count > 0);
            }
        }

        internal static bool IsBooleanField(string table, string column)
        {
            UCIHelper.UpdateReference(ref table, ref column);

            // Any column that, after normalization and trimming, starts with a lowercase "l"
            // counts as boolean: "lActive" is true and "cName" is false.
            if (column.Trim().StartsWith("l"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Normalizes a table and column name in place. "vw_" is removed anywhere in the table
        /// name, e.g. "vw_Assets" becomes "Assets". A leading "cTy" before a capital becomes "c", e.g.
        /// "cTyServiceType" becomes "cServiceType" (cType stays).
        /// </summary>
        internal static void UpdateReference(ref string table, ref string column)
        {
            table = table != null ? table.Replace("vw_", "") : null;

            if(column.StartsWith("cTy") && column.Length > 3 && char.IsUpper(column[3]))
            {
                column = "c" + column.Substring(3);
            }

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                string theTable = table;
                string theColumn = column;
                // Only the first matching link is used, and the linked pair is not looked up
                // again. A link from A to B followed by one from B to C therefore stops at B.
                var cmb = dc.ComboDataLink.Where(cdl => cdl.cModel == theTable && cdl.cField == theColumn && cdl.lDeleted==0 && cdl.lActive!=0).FirstOrDefault();
                if(cmb!=null)
                {
                    table = cmb.cLinkModel;
                    column = cmb.cLinkField;
                }
            }
        }

        /// <summary>
        /// Looks at the field name alone, so unlike IsComboField, "cFileType" counts here for any
        /// table.
        /// </summary>
        internal static bool IsKnownField(string field)
        {
            if (known_serviceTypeFields.Contains(field))
            {
                return true;
            }

            if(field=="cFileType")
            {
                return true;
            }

            return false;
        }
    }
}
