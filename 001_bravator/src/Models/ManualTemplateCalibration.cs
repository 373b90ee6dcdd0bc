/*
 * Groups a call-sheet identifier, an optional result identifier, condition and notes text with a
 * list of designer rows.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class ManualTemplateCalibration
    {
        public decimal nCallSheetUID { get; set; }
        public decimal? nCallSheetResultUID { get; set; }
        public string cDataCondition { get; set; }
        public string mDataNotes { get; set; }
        public List<ManualTemplateDesignerRow> Rows { get; set; }

        /// <summary>
        /// Rows starts as an empty list, so callers can add rows without a null check.
        /// </summary>
        public ManualTemplateCalibration()
        {
            Rows = new List<ManualTemplateDesignerRow>();
        }

    }
}
