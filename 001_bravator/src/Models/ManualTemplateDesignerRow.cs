/*
 * Carries one row of a manual template in editable form: limits, nominal and reference text, units
 * and identifiers. A row is either built empty or copied from a ManualTemplateRow.
 */
namespace bravator.Models
{
    public class ManualTemplateDesignerRow
    {
        public string cReading { get; set; }
        public double nLowerLimit { get; set; }
        public double nUpperLimit { get; set; }
        public int? nOrdinal { get; set; }
        public int? nResolution { get; set; }
        public double nTur { get; set; }
        public double nUncertainty { get; set; }
        public int lUUTIsSource { get; set; }
        public int nRowType { get; set; }
        public string cUncertaintyNotes { get; set; }
        public string cDescription { get; set; }
        public string cLabel { get; set; }
        public string cNominal { get; set; }
        public string cStep { get; set; }
        public string cRefNominal { get; set; }
        public decimal nNominalUnitUID { get; set; }
        public decimal nRefUnitUID { get; set; }
        public decimal nManualTemplateUID { get; set; }
        public decimal nManualTemplateRowUID { get; set; }
        public decimal? nReference { get; set; } 

        /// <summary>
        /// The empty constructor sets both unit identifiers to 1; every other field keeps its type
        /// default.
        /// </summary>
        public ManualTemplateDesignerRow()
        {
            nNominalUnitUID = 1;
            nRefUnitUID = 1;
        }

        /// <summary>
        /// Copies a ManualTemplateRow field by field and turns missing limits, TUR and uncertainty
        /// into 0. For example, a source row with no upper limit gives nUpperLimit 0, not null;
        /// this constructor never sets nReference, so it stays null.
        /// </summary>
        public ManualTemplateDesignerRow(ManualTemplateRow row)
        {
            nLowerLimit = row.nLowerLimit ?? 0;
            nUpperLimit = row.nUpperLimit ?? 0;
            // nOrdinal stays nullable and is copied as it is.
            nOrdinal = row.nOrdinal;
            // nResolution is nullable here, yet a missing source value still becomes 0 rather than
            // null.
            nResolution = row.nResolution ?? 0;
            nTur = row.nTur ?? 0;
            nUncertainty = row.nUncertainty ?? 0;
            lUUTIsSource = row.lUUTIsSource;
            nRowType = row.nRowType;
            cUncertaintyNotes = row.cUncertaintyNotes;
            cDescription = row.cDescription;
            cLabel = row.cLabel;
            cNominal = row.cNominal;
            cStep = row.cStep;
            cRefNominal = row.cRefNominal;
            // The unit identifiers come from the source row; the default of 1 from the empty
            // constructor does not apply on this path.
            nNominalUnitUID = row.nNominalUnitUID;
            nRefUnitUID = row.nRefUnitUID;
            nManualTemplateRowUID = row.nManualTemplateRowUID;
            nManualTemplateUID = row.nManualTemplateUID;
        }
    }
}
