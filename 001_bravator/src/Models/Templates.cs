/*
 * ManualTemplateDesignerPacket carries one manual template's header fields and its list of
 * designer rows. ManualTemplate_MetaData has no members.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class ManualTemplateDesignerPacket
    {
        public decimal nManualTemplateUID { get; set; }
        public decimal nInstructionsFileUID { get; set; }
        public string cTemplateName { get; set; }
        public int nTemplateType { get; set; }
        public string mNotes { get; set; }
        public int lActive { get; set; }
        public int lAllowActual { get; set; }
        public List<ManualTemplateDesignerRow> Records { get; set; }

        public int lIsTransducer { get; set; }

        /// <summary>
        /// Records starts as an empty list, so callers can add rows without a null check. A setter
        /// can still replace the list with another.
        /// </summary>
        public ManualTemplateDesignerPacket()
        {
            Records = new List<ManualTemplateDesignerRow>();
        }
    }

    public class ManualTemplate_MetaData
    {
    }
}
