using System.Linq;
using System.Security;
using System.Text;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Customised combo box lists. A field linked through ComboDataLink (cModel.cField, the
    /// child) takes its list from the field it links to (cLinkModel.cLinkField, the parent). The
    /// lists go out as XML in the shape of UCIController.GetComboMetaData: TheRecord with one A
    /// element per row.
    /// </summary>
    public static class Customization
    {
        public static bool CheckIsParent(string table, string column)
        {
            return ComboDataLink.GetList(w => w.cLinkModel == table && w.cLinkField == column).Any();
        }

        public static bool CheckIsChild(string table, string column)
        {
            return ComboDataLink.GetList(w => w.cModel == table && w.cField == column).Any();
        }

        /// <summary>
        /// Points model and field at the parent field when the field is linked to one.
        /// </summary>
        public static void ResolveComboBoxRoute(ref string model, ref string field)
        {
            string m = model, f = field;
            var link = ComboDataLink.GetList(w => w.cModel == m && w.cField == f).FirstOrDefault();
            if (link != null)
            {
                model = link.cLinkModel;
                field = link.cLinkField;
            }
        }

        public static string GetAvailableComboData()
        {
            var sb = new StringBuilder("<TheRecord>");
            foreach (var d in AvailableComboData.GetList().OrderBy(w => w.cText))
                Row(sb, "nAvailableComboDataUID", d.nAvailableComboDataUID, "cText", d.cText, "cItemData", d.cItemData);
            return sb.Append("</TheRecord>").ToString();
        }

        /// <summary>
        /// The field's list in order: the shared entries, or a facility's own when one is given.
        /// </summary>
        public static string GetExistingComboData(string table, string column, decimal? facilityUID)
        {
            ResolveComboBoxRoute(ref table, ref column);
            var texts = AvailableComboData.GetList().ToDictionary(w => w.nAvailableComboDataUID, w => w.cText);
            var sb = new StringBuilder("<TheRecord>");
            string text;
            foreach (var d in ComboData.GetList(w => w.cModel == table && w.cField == column && Equals(w.nFacilityUID, facilityUID)).OrderBy(w => w.nOrder))
                Row(sb, "nAvailableComboDataUID", d.nAvailableComboDataUID, "cText", texts.TryGetValue(d.nAvailableComboDataUID ?? 0, out text) ? text : "", "nOrder", d.nOrder);
            return sb.Append("</TheRecord>").ToString();
        }

        /// <summary>
        /// The fields linked to this one.
        /// </summary>
        public static string GetListOfComboLink(string table, string column)
        {
            var sb = new StringBuilder("<TheRecord>");
            foreach (var l in ComboDataLink.GetList(w => w.cLinkModel == table && w.cLinkField == column))
                Row(sb, "AModel", l.cModel, "AField", l.cField);
            return sb.Append("</TheRecord>").ToString();
        }

        private static void Row(StringBuilder sb, params object[] nameValues)
        {
            sb.Append("<A>");
            for (int i = 0; i < nameValues.Length; i += 2)
                sb.AppendFormat("<{0}>{1}</{0}>", nameValues[i], SecurityElement.Escape(System.Convert.ToString(nameValues[i + 1])));
            sb.Append("</A>");
        }
    }
}
