/*
 * Groups call sheet identifiers with one master call sheet and procedure identifier.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class BatchCallSheetModel
    {
        public List<decimal> nCallSheetUIDS { get; set; }
        public decimal nMasterCallSheetUID { get; set; }
        public decimal nProcedureUID { get; set; }

        /// <summary>
        /// Starts the list empty, not null.
        /// </summary>
        public BatchCallSheetModel() { nCallSheetUIDS = new List<decimal>(); }
    }
}
